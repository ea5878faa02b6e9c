/*
 * Builds the form's layout: quote grid, hidden filter panel, market tabs, news and IPO grids.
 */
using BaseLib;
using System;

namespace FenneLio
{
    public partial class FormStockHAList: DummyDoc
    {
        #region 组件设计生成的代码
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_T = new System.Windows.Forms.Panel();
            this.dataGrid_HangQing = new BaseLib.DoubleBufferDataGridView();
            this.pnlSearchCondition = new BaseLib.PanelWithCustomBorder();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnSearch = new BaseLib.ZDButton();
            this.btnResetSearch = new BaseLib.ZDButton();
            this.btnCloseSearch = new BaseLib.ZDButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTotalNumber = new System.Windows.Forms.Panel();
            this.txtTotalNumberEnd = new BaseLib.ZDTextBoxBack();
            this.lblTotalNumberTo = new System.Windows.Forms.Label();
            this.txtTotalNumberStart = new BaseLib.ZDTextBoxBack();
            this.lblTotalNumber = new System.Windows.Forms.Label();
            this.pnlReceivePrice = new System.Windows.Forms.Panel();
            this.txtReceivePriceEnd = new BaseLib.ZDTextBoxBack();
            this.lblReceivePriceTo = new System.Windows.Forms.Label();
            this.txtReceivePriceStart = new BaseLib.ZDTextBoxBack();
            this.lblReceivePrice = new System.Windows.Forms.Label();
            this.pnlStrikeRate = new System.Windows.Forms.Panel();
            this.txtStrikeRateEnd = new BaseLib.ZDTextBoxBack();
            this.lblStrikeRateTo = new System.Windows.Forms.Label();
            this.txtStrikeRateStart = new BaseLib.ZDTextBoxBack();
            this.lblStrikeRate = new System.Windows.Forms.Label();
            this.pnlStrikePrice = new System.Windows.Forms.Panel();
            this.txtStrikePriceEnd = new BaseLib.ZDTextBoxBack();
            this.lblStrikePriceTo = new System.Windows.Forms.Label();
            this.txtStrikePriceStart = new BaseLib.ZDTextBoxBack();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.pnlEndDate = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbEndDate = new BaseLib.ZDComboBoxBack();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.pnlPublisher = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbPublisher = new BaseLib.ZDComboBoxBack();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.pnlType = new System.Windows.Forms.Panel();
            this.chkType4 = new BaseLib.ZDCheckBoxEX();
            this.chkType3 = new BaseLib.ZDCheckBoxEX();
            this.chkType2 = new BaseLib.ZDCheckBoxEX();
            this.chkType1 = new BaseLib.ZDCheckBoxEX();
            this.pnlStockCode = new System.Windows.Forms.Panel();
            this.lblStockCodeAll = new System.Windows.Forms.Label();
            this.txtStockCode = new BaseLib.Input.ZDTextBox();
            this.lblSearchHint = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lblTotalCondition = new System.Windows.Forms.Label();
            this.btnShowCondition = new BaseLib.ZDButton();
            this.btn_registerMarket = new BaseLib.ZDButton();
            this.tabControl_Market = new BaseLib.TabControlEx();
            this.tabPage_Index = new System.Windows.Forms.TabPage();
            this.tabPage_stockHK = new System.Windows.Forms.TabPage();
            this.tabPage_NXZ = new System.Windows.Forms.TabPage();
            this.tabPage_StockSell = new System.Windows.Forms.TabPage();
            this.tabPage_stockKR = new System.Windows.Forms.TabPage();
            this.tabPage_StockGroup = new System.Windows.Forms.TabPage();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.splitContainer_stockHK = new System.Windows.Forms.SplitContainer();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlHold = new System.Windows.Forms.Panel();
            this.zdHoldInfoControl1 = new BaseLib.UITools.ZDHoldInfoControl();
            this.panelWithCustomBorder1 = new BaseLib.PanelWithCustomBorder();
            this.tabControlEx_NewsType = new BaseLib.TabControlEx();
            this.tabPage_News = new System.Windows.Forms.TabPage();
            this.tabControlEx_news = new BaseLib.TabControlEx();
            this.tabPage_NOW = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsNOWInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_RUM = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsRUMInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_TA = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsTAInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_HK = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsHKInfo = new BaseLib.DoubleBufferDataGridView();
            this.tabPage_REC = new System.Windows.Forms.TabPage();
            this.dataGrid_NewsRECInfo = new BaseLib.DoubleBufferDataGridView();
            this.panel_newsSearch = new System.Windows.Forms.Panel();
            this.txt_input = new BaseLib.ZDTextBoxBack();
            this.zdButton2 = new BaseLib.ZDButton();
            this.zdButton1 = new BaseLib.ZDButton();
            this.btn_search = new System.Windows.Forms.Button();
            this.lbl_input = new System.Windows.Forms.Label();
            this.tabPage_IPO = new System.Windows.Forms.TabPage();
            this.dataGrid_IPOInfoList = new BaseLib.DoubleBufferDataGridView();
            this.panel_T.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.pnlSearchCondition.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.pnlTotalNumber.SuspendLayout();
            this.pnlReceivePrice.SuspendLayout();
            this.pnlStrikeRate.SuspendLayout();
            this.pnlStrikePrice.SuspendLayout();
            this.pnlEndDate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlPublisher.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.pnlStockCode.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.tabControl_Market.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_stockHK)).BeginInit();
            this.splitContainer_stockHK.Panel1.SuspendLayout();
            this.splitContainer_stockHK.Panel2.SuspendLayout();
            this.splitContainer_stockHK.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlHold.SuspendLayout();
            this.panelWithCustomBorder1.SuspendLayout();
            this.tabControlEx_NewsType.SuspendLayout();
            this.tabPage_News.SuspendLayout();
            this.tabControlEx_news.SuspendLayout();
            this.tabPage_NOW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsNOWInfo)).BeginInit();
            this.tabPage_RUM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRUMInfo)).BeginInit();
            this.tabPage_TA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsTAInfo)).BeginInit();
            this.tabPage_HK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsHKInfo)).BeginInit();
            this.tabPage_REC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRECInfo)).BeginInit();
            this.panel_newsSearch.SuspendLayout();
            this.tabPage_IPO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_IPOInfoList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_T
            // 
            this.panel_T.Controls.Add(this.dataGrid_HangQing);
            this.panel_T.Controls.Add(this.pnlSearchCondition);
            this.panel_T.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_T.Location = new System.Drawing.Point(0, 46);
            this.panel_T.Margin = new System.Windows.Forms.Padding(0);
            this.panel_T.Name = "panel_T";
            this.panel_T.Size = new System.Drawing.Size(625, 289);
            this.panel_T.TabIndex = 38;
            // 
            // dataGrid_HangQing
            // 
            this.dataGrid_HangQing.BackgroundColor = System.Drawing.Color.Black;
            this.dataGrid_HangQing.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_HangQing.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HangQing.Location = new System.Drawing.Point(249, 0);
            this.dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.ShowCellErrors = false;
            this.dataGrid_HangQing.ShowCellToolTips = false;
            this.dataGrid_HangQing.ShowEditingIcon = false;
            this.dataGrid_HangQing.ShowRowErrors = false;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(376, 289);
            this.dataGrid_HangQing.TabIndex = 39;
            this.dataGrid_HangQing.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGrid_HangQing_ColumnDisplayIndexChanged);
            // 
            // pnlSearchCondition
            // 
            this.pnlSearchCondition.BorderColor = System.Drawing.Color.Silver;
            this.pnlSearchCondition.BorderWidth = 2;
            this.pnlSearchCondition.Controls.Add(this.pnlBtn);
            this.pnlSearchCondition.Controls.Add(this.panel1);
            this.pnlSearchCondition.Controls.Add(this.pnlTotalNumber);
            this.pnlSearchCondition.Controls.Add(this.pnlReceivePrice);
            this.pnlSearchCondition.Controls.Add(this.pnlStrikeRate);
            this.pnlSearchCondition.Controls.Add(this.pnlStrikePrice);
            this.pnlSearchCondition.Controls.Add(this.pnlEndDate);
            this.pnlSearchCondition.Controls.Add(this.pnlPublisher);
            this.pnlSearchCondition.Controls.Add(this.pnlType);
            this.pnlSearchCondition.Controls.Add(this.pnlStockCode);
            this.pnlSearchCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSearchCondition.DownBorderFlag = false;
            this.pnlSearchCondition.LeftBorderFlag = false;
            this.pnlSearchCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchCondition.Name = "pnlSearchCondition";
            this.pnlSearchCondition.Padding = new System.Windows.Forms.Padding(2);
            this.pnlSearchCondition.RightBorderFlag = true;
            this.pnlSearchCondition.Size = new System.Drawing.Size(249, 289);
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
            this.pnlBtn.Location = new System.Drawing.Point(2, 200);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(245, 23);
            this.pnlBtn.TabIndex = 33;
            // 
            // btnSearch
            // 
            this.btnSearch.alpha = 255;
            this.btnSearch.arc = 2;
            this.btnSearch.BorderColor = System.Drawing.Color.Silver;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(14, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.needDrawXuXian = false;
            this.btnSearch.Size = new System.Drawing.Size(61, 22);
            this.btnSearch.TabIndex = 38;
            this.btnSearch.Text = "搜寻";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnResetSearch
            // 
            this.btnResetSearch.alpha = 255;
            this.btnResetSearch.arc = 2;
            this.btnResetSearch.BorderColor = System.Drawing.Color.Silver;
            this.btnResetSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResetSearch.Location = new System.Drawing.Point(92, 0);
            this.btnResetSearch.Name = "btnResetSearch";
            this.btnResetSearch.needDrawXuXian = false;
            this.btnResetSearch.Size = new System.Drawing.Size(61, 22);
            this.btnResetSearch.TabIndex = 37;
            this.btnResetSearch.Text = "重设";
            this.btnResetSearch.UseVisualStyleBackColor = true;
            this.btnResetSearch.Click += new System.EventHandler(this.btnResetSearch_Click);
            // 
            // btnCloseSearch
            // 
            this.btnCloseSearch.alpha = 255;
            this.btnCloseSearch.arc = 2;
            this.btnCloseSearch.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseSearch.Location = new System.Drawing.Point(171, 0);
            this.btnCloseSearch.Name = "btnCloseSearch";
            this.btnCloseSearch.needDrawXuXian = false;
            this.btnCloseSearch.Size = new System.Drawing.Size(61, 22);
            this.btnCloseSearch.TabIndex = 35;
            this.btnCloseSearch.Text = "关闭";
            this.btnCloseSearch.UseVisualStyleBackColor = true;
            this.btnCloseSearch.Click += new System.EventHandler(this.btnCloseSearch_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 190);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 10);
            this.panel1.TabIndex = 34;
            // 
            // pnlTotalNumber
            // 
            this.pnlTotalNumber.Controls.Add(this.txtTotalNumberEnd);
            this.pnlTotalNumber.Controls.Add(this.lblTotalNumberTo);
            this.pnlTotalNumber.Controls.Add(this.txtTotalNumberStart);
            this.pnlTotalNumber.Controls.Add(this.lblTotalNumber);
            this.pnlTotalNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotalNumber.Location = new System.Drawing.Point(2, 168);
            this.pnlTotalNumber.Name = "pnlTotalNumber";
            this.pnlTotalNumber.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlTotalNumber.Size = new System.Drawing.Size(245, 22);
            this.pnlTotalNumber.TabIndex = 30;
            // 
            // txtTotalNumberEnd
            // 
            this.txtTotalNumberEnd.AutoSelectDigit = false;
            this.txtTotalNumberEnd.BackColor = System.Drawing.Color.Black;
            this.txtTotalNumberEnd.BorderColor = System.Drawing.Color.Silver;
            this.txtTotalNumberEnd.CanFuShu = false;
            this.txtTotalNumberEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTotalNumberEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTotalNumberEnd.isFocusedAutoTrimDot = false;
            this.txtTotalNumberEnd.IsIntData = true;
            this.txtTotalNumberEnd.IsLock = false;
            this.txtTotalNumberEnd.Location = new System.Drawing.Point(179, 1);
            this.txtTotalNumberEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalNumberEnd.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTotalNumberEnd.MouseWheelChangeValue = false;
            this.txtTotalNumberEnd.MultiLine = false;
            this.txtTotalNumberEnd.Name = "txtTotalNumberEnd";
            this.txtTotalNumberEnd.needSelectAll = false;
            this.txtTotalNumberEnd.PassworChar = '\0';
            this.txtTotalNumberEnd.ReadOnly = false;
            this.txtTotalNumberEnd.Size = new System.Drawing.Size(53, 20);
            this.txtTotalNumberEnd.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtTotalNumberEnd.TabIndex = 20;
            // 
            // lblTotalNumberTo
            // 
            this.lblTotalNumberTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalNumberTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTotalNumberTo.Location = new System.Drawing.Point(142, 1);
            this.lblTotalNumberTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNumberTo.Name = "lblTotalNumberTo";
            this.lblTotalNumberTo.Size = new System.Drawing.Size(37, 20);
            this.lblTotalNumberTo.TabIndex = 19;
            this.lblTotalNumberTo.Text = "至";
            this.lblTotalNumberTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTotalNumberStart
            // 
            this.txtTotalNumberStart.AutoSelectDigit = false;
            this.txtTotalNumberStart.BackColor = System.Drawing.Color.Black;
            this.txtTotalNumberStart.BorderColor = System.Drawing.Color.Silver;
            this.txtTotalNumberStart.CanFuShu = false;
            this.txtTotalNumberStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTotalNumberStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTotalNumberStart.isFocusedAutoTrimDot = false;
            this.txtTotalNumberStart.IsIntData = true;
            this.txtTotalNumberStart.IsLock = false;
            this.txtTotalNumberStart.Location = new System.Drawing.Point(89, 1);
            this.txtTotalNumberStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalNumberStart.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTotalNumberStart.MouseWheelChangeValue = false;
            this.txtTotalNumberStart.MultiLine = false;
            this.txtTotalNumberStart.Name = "txtTotalNumberStart";
            this.txtTotalNumberStart.needSelectAll = false;
            this.txtTotalNumberStart.PassworChar = '\0';
            this.txtTotalNumberStart.ReadOnly = false;
            this.txtTotalNumberStart.Size = new System.Drawing.Size(53, 20);
            this.txtTotalNumberStart.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtTotalNumberStart.TabIndex = 18;
            // 
            // lblTotalNumber
            // 
            this.lblTotalNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTotalNumber.Location = new System.Drawing.Point(0, 1);
            this.lblTotalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNumber.Name = "lblTotalNumber";
            this.lblTotalNumber.Size = new System.Drawing.Size(89, 20);
            this.lblTotalNumber.TabIndex = 17;
            this.lblTotalNumber.Text = "成交量：";
            this.lblTotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlReceivePrice
            // 
            this.pnlReceivePrice.Controls.Add(this.txtReceivePriceEnd);
            this.pnlReceivePrice.Controls.Add(this.lblReceivePriceTo);
            this.pnlReceivePrice.Controls.Add(this.txtReceivePriceStart);
            this.pnlReceivePrice.Controls.Add(this.lblReceivePrice);
            this.pnlReceivePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReceivePrice.Location = new System.Drawing.Point(2, 146);
            this.pnlReceivePrice.Name = "pnlReceivePrice";
            this.pnlReceivePrice.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlReceivePrice.Size = new System.Drawing.Size(245, 22);
            this.pnlReceivePrice.TabIndex = 29;
            // 
            // txtReceivePriceEnd
            // 
            this.txtReceivePriceEnd.AutoSelectDigit = false;
            this.txtReceivePriceEnd.BackColor = System.Drawing.Color.Black;
            this.txtReceivePriceEnd.BorderColor = System.Drawing.Color.Silver;
            this.txtReceivePriceEnd.CanFuShu = false;
            this.txtReceivePriceEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtReceivePriceEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtReceivePriceEnd.isFocusedAutoTrimDot = false;
            this.txtReceivePriceEnd.IsIntData = true;
            this.txtReceivePriceEnd.IsLock = false;
            this.txtReceivePriceEnd.Location = new System.Drawing.Point(179, 1);
            this.txtReceivePriceEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceivePriceEnd.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtReceivePriceEnd.MouseWheelChangeValue = false;
            this.txtReceivePriceEnd.MultiLine = false;
            this.txtReceivePriceEnd.Name = "txtReceivePriceEnd";
            this.txtReceivePriceEnd.needSelectAll = false;
            this.txtReceivePriceEnd.PassworChar = '\0';
            this.txtReceivePriceEnd.ReadOnly = false;
            this.txtReceivePriceEnd.Size = new System.Drawing.Size(53, 20);
            this.txtReceivePriceEnd.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtReceivePriceEnd.TabIndex = 20;
            // 
            // lblReceivePriceTo
            // 
            this.lblReceivePriceTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReceivePriceTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblReceivePriceTo.Location = new System.Drawing.Point(142, 1);
            this.lblReceivePriceTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceivePriceTo.Name = "lblReceivePriceTo";
            this.lblReceivePriceTo.Size = new System.Drawing.Size(37, 20);
            this.lblReceivePriceTo.TabIndex = 19;
            this.lblReceivePriceTo.Text = "至";
            this.lblReceivePriceTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReceivePriceStart
            // 
            this.txtReceivePriceStart.AutoSelectDigit = false;
            this.txtReceivePriceStart.BackColor = System.Drawing.Color.Black;
            this.txtReceivePriceStart.BorderColor = System.Drawing.Color.Silver;
            this.txtReceivePriceStart.CanFuShu = false;
            this.txtReceivePriceStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtReceivePriceStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtReceivePriceStart.isFocusedAutoTrimDot = false;
            this.txtReceivePriceStart.IsIntData = true;
            this.txtReceivePriceStart.IsLock = false;
            this.txtReceivePriceStart.Location = new System.Drawing.Point(89, 1);
            this.txtReceivePriceStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceivePriceStart.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtReceivePriceStart.MouseWheelChangeValue = false;
            this.txtReceivePriceStart.MultiLine = false;
            this.txtReceivePriceStart.Name = "txtReceivePriceStart";
            this.txtReceivePriceStart.needSelectAll = false;
            this.txtReceivePriceStart.PassworChar = '\0';
            this.txtReceivePriceStart.ReadOnly = false;
            this.txtReceivePriceStart.Size = new System.Drawing.Size(53, 20);
            this.txtReceivePriceStart.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtReceivePriceStart.TabIndex = 18;
            // 
            // lblReceivePrice
            // 
            this.lblReceivePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReceivePrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblReceivePrice.Location = new System.Drawing.Point(0, 1);
            this.lblReceivePrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceivePrice.Name = "lblReceivePrice";
            this.lblReceivePrice.Size = new System.Drawing.Size(89, 20);
            this.lblReceivePrice.TabIndex = 17;
            this.lblReceivePrice.Text = "收回价：";
            this.lblReceivePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStrikeRate
            // 
            this.pnlStrikeRate.Controls.Add(this.txtStrikeRateEnd);
            this.pnlStrikeRate.Controls.Add(this.lblStrikeRateTo);
            this.pnlStrikeRate.Controls.Add(this.txtStrikeRateStart);
            this.pnlStrikeRate.Controls.Add(this.lblStrikeRate);
            this.pnlStrikeRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStrikeRate.Location = new System.Drawing.Point(2, 124);
            this.pnlStrikeRate.Name = "pnlStrikeRate";
            this.pnlStrikeRate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlStrikeRate.Size = new System.Drawing.Size(245, 22);
            this.pnlStrikeRate.TabIndex = 28;
            // 
            // txtStrikeRateEnd
            // 
            this.txtStrikeRateEnd.AutoSelectDigit = false;
            this.txtStrikeRateEnd.BackColor = System.Drawing.Color.Black;
            this.txtStrikeRateEnd.BorderColor = System.Drawing.Color.Silver;
            this.txtStrikeRateEnd.CanFuShu = false;
            this.txtStrikeRateEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikeRateEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStrikeRateEnd.isFocusedAutoTrimDot = false;
            this.txtStrikeRateEnd.IsIntData = true;
            this.txtStrikeRateEnd.IsLock = false;
            this.txtStrikeRateEnd.Location = new System.Drawing.Point(179, 1);
            this.txtStrikeRateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikeRateEnd.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStrikeRateEnd.MouseWheelChangeValue = false;
            this.txtStrikeRateEnd.MultiLine = false;
            this.txtStrikeRateEnd.Name = "txtStrikeRateEnd";
            this.txtStrikeRateEnd.needSelectAll = false;
            this.txtStrikeRateEnd.PassworChar = '\0';
            this.txtStrikeRateEnd.ReadOnly = false;
            this.txtStrikeRateEnd.Size = new System.Drawing.Size(53, 20);
            this.txtStrikeRateEnd.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtStrikeRateEnd.TabIndex = 20;
            // 
            // lblStrikeRateTo
            // 
            this.lblStrikeRateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikeRateTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikeRateTo.Location = new System.Drawing.Point(142, 1);
            this.lblStrikeRateTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikeRateTo.Name = "lblStrikeRateTo";
            this.lblStrikeRateTo.Size = new System.Drawing.Size(37, 20);
            this.lblStrikeRateTo.TabIndex = 19;
            this.lblStrikeRateTo.Text = "至";
            this.lblStrikeRateTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStrikeRateStart
            // 
            this.txtStrikeRateStart.AutoSelectDigit = false;
            this.txtStrikeRateStart.BackColor = System.Drawing.Color.Black;
            this.txtStrikeRateStart.BorderColor = System.Drawing.Color.Silver;
            this.txtStrikeRateStart.CanFuShu = false;
            this.txtStrikeRateStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikeRateStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStrikeRateStart.isFocusedAutoTrimDot = false;
            this.txtStrikeRateStart.IsIntData = true;
            this.txtStrikeRateStart.IsLock = false;
            this.txtStrikeRateStart.Location = new System.Drawing.Point(89, 1);
            this.txtStrikeRateStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikeRateStart.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStrikeRateStart.MouseWheelChangeValue = false;
            this.txtStrikeRateStart.MultiLine = false;
            this.txtStrikeRateStart.Name = "txtStrikeRateStart";
            this.txtStrikeRateStart.needSelectAll = false;
            this.txtStrikeRateStart.PassworChar = '\0';
            this.txtStrikeRateStart.ReadOnly = false;
            this.txtStrikeRateStart.Size = new System.Drawing.Size(53, 20);
            this.txtStrikeRateStart.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtStrikeRateStart.TabIndex = 18;
            // 
            // lblStrikeRate
            // 
            this.lblStrikeRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikeRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikeRate.Location = new System.Drawing.Point(0, 1);
            this.lblStrikeRate.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikeRate.Name = "lblStrikeRate";
            this.lblStrikeRate.Size = new System.Drawing.Size(89, 20);
            this.lblStrikeRate.TabIndex = 17;
            this.lblStrikeRate.Text = "换股比率：";
            this.lblStrikeRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStrikePrice
            // 
            this.pnlStrikePrice.Controls.Add(this.txtStrikePriceEnd);
            this.pnlStrikePrice.Controls.Add(this.lblStrikePriceTo);
            this.pnlStrikePrice.Controls.Add(this.txtStrikePriceStart);
            this.pnlStrikePrice.Controls.Add(this.lblStrikePrice);
            this.pnlStrikePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStrikePrice.Location = new System.Drawing.Point(2, 102);
            this.pnlStrikePrice.Name = "pnlStrikePrice";
            this.pnlStrikePrice.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlStrikePrice.Size = new System.Drawing.Size(245, 22);
            this.pnlStrikePrice.TabIndex = 27;
            // 
            // txtStrikePriceEnd
            // 
            this.txtStrikePriceEnd.AutoSelectDigit = false;
            this.txtStrikePriceEnd.BackColor = System.Drawing.Color.Black;
            this.txtStrikePriceEnd.BorderColor = System.Drawing.Color.Silver;
            this.txtStrikePriceEnd.CanFuShu = false;
            this.txtStrikePriceEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikePriceEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStrikePriceEnd.isFocusedAutoTrimDot = false;
            this.txtStrikePriceEnd.IsIntData = true;
            this.txtStrikePriceEnd.IsLock = false;
            this.txtStrikePriceEnd.Location = new System.Drawing.Point(179, 1);
            this.txtStrikePriceEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikePriceEnd.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStrikePriceEnd.MouseWheelChangeValue = false;
            this.txtStrikePriceEnd.MultiLine = false;
            this.txtStrikePriceEnd.Name = "txtStrikePriceEnd";
            this.txtStrikePriceEnd.needSelectAll = false;
            this.txtStrikePriceEnd.PassworChar = '\0';
            this.txtStrikePriceEnd.ReadOnly = false;
            this.txtStrikePriceEnd.Size = new System.Drawing.Size(53, 20);
            this.txtStrikePriceEnd.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtStrikePriceEnd.TabIndex = 20;
            // 
            // lblStrikePriceTo
            // 
            this.lblStrikePriceTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikePriceTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikePriceTo.Location = new System.Drawing.Point(142, 1);
            this.lblStrikePriceTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikePriceTo.Name = "lblStrikePriceTo";
            this.lblStrikePriceTo.Size = new System.Drawing.Size(37, 20);
            this.lblStrikePriceTo.TabIndex = 19;
            this.lblStrikePriceTo.Text = "至";
            this.lblStrikePriceTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStrikePriceStart
            // 
            this.txtStrikePriceStart.AutoSelectDigit = false;
            this.txtStrikePriceStart.BackColor = System.Drawing.Color.Black;
            this.txtStrikePriceStart.BorderColor = System.Drawing.Color.Silver;
            this.txtStrikePriceStart.CanFuShu = false;
            this.txtStrikePriceStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikePriceStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStrikePriceStart.isFocusedAutoTrimDot = false;
            this.txtStrikePriceStart.IsIntData = true;
            this.txtStrikePriceStart.IsLock = false;
            this.txtStrikePriceStart.Location = new System.Drawing.Point(89, 1);
            this.txtStrikePriceStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikePriceStart.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStrikePriceStart.MouseWheelChangeValue = false;
            this.txtStrikePriceStart.MultiLine = false;
            this.txtStrikePriceStart.Name = "txtStrikePriceStart";
            this.txtStrikePriceStart.needSelectAll = false;
            this.txtStrikePriceStart.PassworChar = '\0';
            this.txtStrikePriceStart.ReadOnly = false;
            this.txtStrikePriceStart.Size = new System.Drawing.Size(53, 20);
            this.txtStrikePriceStart.stockInfo = ((BaseLib.StockInfo)(null));
            this.txtStrikePriceStart.TabIndex = 18;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikePrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikePrice.Location = new System.Drawing.Point(0, 1);
            this.lblStrikePrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(89, 20);
            this.lblStrikePrice.TabIndex = 17;
            this.lblStrikePrice.Text = "行使价：";
            this.lblStrikePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEndDate
            // 
            this.pnlEndDate.Controls.Add(this.panel3);
            this.pnlEndDate.Controls.Add(this.lblEndDate);
            this.pnlEndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEndDate.Location = new System.Drawing.Point(2, 74);
            this.pnlEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEndDate.Name = "pnlEndDate";
            this.pnlEndDate.Size = new System.Drawing.Size(245, 28);
            this.pnlEndDate.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbEndDate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(89, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(106, 28);
            this.panel3.TabIndex = 21;
            // 
            // cmbEndDate
            // 
            this.cmbEndDate.arc = 4;
            this.cmbEndDate.BackColor = System.Drawing.Color.White;
            this.cmbEndDate.Color1 = System.Drawing.Color.White;
            this.cmbEndDate.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbEndDate.Color3 = System.Drawing.Color.White;
            this.cmbEndDate.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbEndDate.ColorBorder = System.Drawing.Color.White;
            this.cmbEndDate.ColorDropButton = System.Drawing.Color.White;
            this.cmbEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEndDate.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbEndDate.DropDownHeight = 200;
            this.cmbEndDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndDate.DropDownWidth = 106;
            this.cmbEndDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbEndDate.IsDroppedDown = false;
            this.cmbEndDate.Location = new System.Drawing.Point(0, 0);
            this.cmbEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.cmbEndDate.MaxDropDownItems = 8;
            this.cmbEndDate.Name = "cmbEndDate";
            this.cmbEndDate.ReadOnly = false;
            this.cmbEndDate.SelectedIndex = -1;
            this.cmbEndDate.SelectedItem = null;
            this.cmbEndDate.Size = new System.Drawing.Size(106, 28);
            this.cmbEndDate.Soreted = false;
            this.cmbEndDate.TabIndex = 18;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEndDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblEndDate.Location = new System.Drawing.Point(0, 0);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(89, 28);
            this.lblEndDate.TabIndex = 17;
            this.lblEndDate.Text = "到期日：";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPublisher
            // 
            this.pnlPublisher.Controls.Add(this.panel2);
            this.pnlPublisher.Controls.Add(this.lblPublisher);
            this.pnlPublisher.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublisher.Location = new System.Drawing.Point(2, 46);
            this.pnlPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPublisher.Name = "pnlPublisher";
            this.pnlPublisher.Size = new System.Drawing.Size(245, 28);
            this.pnlPublisher.TabIndex = 25;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbPublisher);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(89, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(106, 28);
            this.panel2.TabIndex = 25;
            // 
            // cmbPublisher
            // 
            this.cmbPublisher.arc = 4;
            this.cmbPublisher.BackColor = System.Drawing.Color.White;
            this.cmbPublisher.Color1 = System.Drawing.Color.White;
            this.cmbPublisher.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbPublisher.Color3 = System.Drawing.Color.White;
            this.cmbPublisher.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbPublisher.ColorBorder = System.Drawing.Color.White;
            this.cmbPublisher.ColorDropButton = System.Drawing.Color.White;
            this.cmbPublisher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPublisher.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbPublisher.DropDownHeight = 200;
            this.cmbPublisher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPublisher.DropDownWidth = 106;
            this.cmbPublisher.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbPublisher.IsDroppedDown = false;
            this.cmbPublisher.Location = new System.Drawing.Point(0, 0);
            this.cmbPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPublisher.MaxDropDownItems = 8;
            this.cmbPublisher.Name = "cmbPublisher";
            this.cmbPublisher.ReadOnly = false;
            this.cmbPublisher.SelectedIndex = -1;
            this.cmbPublisher.SelectedItem = null;
            this.cmbPublisher.Size = new System.Drawing.Size(106, 28);
            this.cmbPublisher.Soreted = false;
            this.cmbPublisher.TabIndex = 19;
            // 
            // lblPublisher
            // 
            this.lblPublisher.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPublisher.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblPublisher.Location = new System.Drawing.Point(0, 0);
            this.lblPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.lblPublisher.Name = "lblPublisher";
            this.lblPublisher.Size = new System.Drawing.Size(89, 28);
            this.lblPublisher.TabIndex = 21;
            this.lblPublisher.Text = "发行人：";
            this.lblPublisher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.chkType4);
            this.pnlType.Controls.Add(this.chkType3);
            this.pnlType.Controls.Add(this.chkType2);
            this.pnlType.Controls.Add(this.chkType1);
            this.pnlType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlType.Location = new System.Drawing.Point(2, 24);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(245, 22);
            this.pnlType.TabIndex = 24;
            // 
            // chkType4
            // 
            this.chkType4.AutoSize = true;
            this.chkType4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkType4.Location = new System.Drawing.Point(168, 0);
            this.chkType4.Name = "chkType4";
            this.chkType4.ReadOnly = false;
            this.chkType4.Size = new System.Drawing.Size(56, 27);
            this.chkType4.TabIndex = 27;
            this.chkType4.Text = "熊证";
            this.chkType4.UseVisualStyleBackColor = true;
            // 
            // chkType3
            // 
            this.chkType3.AutoSize = true;
            this.chkType3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkType3.Location = new System.Drawing.Point(112, 0);
            this.chkType3.Name = "chkType3";
            this.chkType3.ReadOnly = false;
            this.chkType3.Size = new System.Drawing.Size(56, 27);
            this.chkType3.TabIndex = 26;
            this.chkType3.Text = "牛证";
            this.chkType3.UseVisualStyleBackColor = true;
            // 
            // chkType2
            // 
            this.chkType2.AutoSize = true;
            this.chkType2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkType2.Location = new System.Drawing.Point(56, 0);
            this.chkType2.Name = "chkType2";
            this.chkType2.ReadOnly = false;
            this.chkType2.Size = new System.Drawing.Size(56, 27);
            this.chkType2.TabIndex = 25;
            this.chkType2.Text = "认沽";
            this.chkType2.UseVisualStyleBackColor = true;
            // 
            // chkType1
            // 
            this.chkType1.AutoSize = true;
            this.chkType1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkType1.Location = new System.Drawing.Point(0, 0);
            this.chkType1.Name = "chkType1";
            this.chkType1.ReadOnly = false;
            this.chkType1.Size = new System.Drawing.Size(56, 27);
            this.chkType1.TabIndex = 24;
            this.chkType1.Text = "认购";
            this.chkType1.UseVisualStyleBackColor = true;
            // 
            // pnlStockCode
            // 
            this.pnlStockCode.Controls.Add(this.lblStockCodeAll);
            this.pnlStockCode.Controls.Add(this.txtStockCode);
            this.pnlStockCode.Controls.Add(this.lblSearchHint);
            this.pnlStockCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStockCode.Location = new System.Drawing.Point(2, 2);
            this.pnlStockCode.Name = "pnlStockCode";
            this.pnlStockCode.Size = new System.Drawing.Size(245, 22);
            this.pnlStockCode.TabIndex = 21;
            // 
            // lblStockCodeAll
            // 
            this.lblStockCodeAll.AutoSize = true;
            this.lblStockCodeAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStockCodeAll.Location = new System.Drawing.Point(117, 0);
            this.lblStockCodeAll.Margin = new System.Windows.Forms.Padding(0);
            this.lblStockCodeAll.Name = "lblStockCodeAll";
            this.lblStockCodeAll.Size = new System.Drawing.Size(56, 17);
            this.lblStockCodeAll.TabIndex = 23;
            this.lblStockCodeAll.Text = "正股代码";
            this.lblStockCodeAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStockCodeAll.Click += new System.EventHandler(this.lblStockCodeAll_Click);
            // 
            // txtStockCode
            // 
            this.txtStockCode.BackColor = System.Drawing.Color.White;
            this.txtStockCode.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.txtStockCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStockCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStockCode.IsShowDropDownButton = false;
            this.txtStockCode.Location = new System.Drawing.Point(89, 0);
            this.txtStockCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.needSelectAll = true;
            this.txtStockCode.PopupWidth = 134;
            this.txtStockCode.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.txtStockCode.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtStockCode.Size = new System.Drawing.Size(142, 22);
            this.txtStockCode.TabIndex = 22;
            this.txtStockCode.Enter += new System.EventHandler(this.txtStockCode_Enter);
            this.txtStockCode.Leave += new System.EventHandler(this.txtStockCode_Leave);
            // 
            // lblSearchHint
            // 
            this.lblSearchHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSearchHint.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSearchHint.Location = new System.Drawing.Point(0, 0);
            this.lblSearchHint.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchHint.Name = "lblSearchHint";
            this.lblSearchHint.Size = new System.Drawing.Size(89, 22);
            this.lblSearchHint.TabIndex = 21;
            this.lblSearchHint.Text = "正股代码";
            this.lblSearchHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblTotalCondition);
            this.pnlSearch.Controls.Add(this.btnShowCondition);
            this.pnlSearch.Controls.Add(this.btn_registerMarket);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 24);
            this.pnlSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(625, 22);
            this.pnlSearch.TabIndex = 0;
            // 
            // lblTotalCondition
            // 
            this.lblTotalCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalCondition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCondition.Location = new System.Drawing.Point(136, 0);
            this.lblTotalCondition.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalCondition.Name = "lblTotalCondition";
            this.lblTotalCondition.Size = new System.Drawing.Size(489, 22);
            this.lblTotalCondition.TabIndex = 40;
            this.lblTotalCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShowCondition
            // 
            this.btnShowCondition.alpha = 255;
            this.btnShowCondition.arc = 2;
            this.btnShowCondition.BorderColor = System.Drawing.Color.Silver;
            this.btnShowCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnShowCondition.Location = new System.Drawing.Point(75, 0);
            this.btnShowCondition.Name = "btnShowCondition";
            this.btnShowCondition.needDrawXuXian = false;
            this.btnShowCondition.Size = new System.Drawing.Size(61, 22);
            this.btnShowCondition.TabIndex = 39;
            this.btnShowCondition.Text = "筛选";
            this.btnShowCondition.UseVisualStyleBackColor = true;
            this.btnShowCondition.Click += new System.EventHandler(this.btnShowCondition_Click);
            // 
            // btn_registerMarket
            // 
            this.btn_registerMarket.alpha = 255;
            this.btn_registerMarket.arc = 2;
            this.btn_registerMarket.AutoSize = true;
            this.btn_registerMarket.BorderColor = System.Drawing.Color.Silver;
            this.btn_registerMarket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_registerMarket.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_registerMarket.Location = new System.Drawing.Point(0, 0);
            this.btn_registerMarket.Margin = new System.Windows.Forms.Padding(0);
            this.btn_registerMarket.Name = "btn_registerMarket";
            this.btn_registerMarket.needDrawXuXian = false;
            this.btn_registerMarket.Size = new System.Drawing.Size(75, 22);
            this.btn_registerMarket.TabIndex = 41;
            this.btn_registerMarket.Text = "行情订阅";
            this.btn_registerMarket.UseVisualStyleBackColor = true;
            this.btn_registerMarket.Click += new System.EventHandler(this.btn_registerMarket_Click);
            // 
            // tabControl_Market
            // 
            this.tabControl_Market.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_Market.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_Market.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_Market.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Market.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_Market.Controls.Add(this.tabPage_Index);
            this.tabControl_Market.Controls.Add(this.tabPage_stockHK);
            this.tabControl_Market.Controls.Add(this.tabPage_NXZ);
            this.tabControl_Market.Controls.Add(this.tabPage_StockSell);
            this.tabControl_Market.Controls.Add(this.tabPage_stockKR);
            this.tabControl_Market.Controls.Add(this.tabPage_StockGroup);
            this.tabControl_Market.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl_Market.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_Market.IsDelayRefresh = false;
            this.tabControl_Market.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Market.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_Market.MouseWheelSwitch = false;
            this.tabControl_Market.Name = "tabControl_Market";
            this.tabControl_Market.SelectedIndex = 0;
            this.tabControl_Market.Size = new System.Drawing.Size(625, 24);
            this.tabControl_Market.TabIndex = 40;
            this.tabControl_Market.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_HangQing_MouseClick);
            // 
            // tabPage_Index
            // 
            this.tabPage_Index.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_Index.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Index.Name = "tabPage_Index";
            this.tabPage_Index.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Index.Size = new System.Drawing.Size(623, 0);
            this.tabPage_Index.TabIndex = 2;
            this.tabPage_Index.Tag = "Index";
            this.tabPage_Index.Text = "全球指数";
            this.tabPage_Index.UseVisualStyleBackColor = true;
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockHK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(623, 0);
            this.tabPage_stockHK.TabIndex = 0;
            this.tabPage_stockHK.Tag = "HKEX";
            this.tabPage_stockHK.Text = "股票";
            this.tabPage_stockHK.UseVisualStyleBackColor = true;
            // 
            // tabPage_NXZ
            // 
            this.tabPage_NXZ.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_NXZ.Location = new System.Drawing.Point(1, 25);
            this.tabPage_NXZ.Name = "tabPage_NXZ";
            this.tabPage_NXZ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NXZ.Size = new System.Drawing.Size(623, 0);
            this.tabPage_NXZ.TabIndex = 1;
            this.tabPage_NXZ.Tag = "WLNXZ";
            this.tabPage_NXZ.Text = "涡轮及牛熊证";
            this.tabPage_NXZ.UseVisualStyleBackColor = true;
            // 
            // tabPage_StockSell
            // 
            this.tabPage_StockSell.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_StockSell.Location = new System.Drawing.Point(1, 25);
            this.tabPage_StockSell.Name = "tabPage_StockSell";
            this.tabPage_StockSell.Size = new System.Drawing.Size(623, 0);
            this.tabPage_StockSell.TabIndex = 5;
            this.tabPage_StockSell.Tag = "StockSell";
            this.tabPage_StockSell.Text = "股票卖空";
            this.tabPage_StockSell.UseVisualStyleBackColor = true;
            // 
            // tabPage_stockKR
            // 
            this.tabPage_stockKR.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockKR.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockKR.Name = "tabPage_stockKR";
            this.tabPage_stockKR.Size = new System.Drawing.Size(623, 0);
            this.tabPage_stockKR.TabIndex = 3;
            this.tabPage_stockKR.Tag = "KRX";
            this.tabPage_stockKR.Text = "韩股";
            this.tabPage_stockKR.UseVisualStyleBackColor = true;
            // 
            // tabPage_StockGroup
            // 
            this.tabPage_StockGroup.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_StockGroup.Location = new System.Drawing.Point(1, 25);
            this.tabPage_StockGroup.Name = "tabPage_StockGroup";
            this.tabPage_StockGroup.Size = new System.Drawing.Size(623, 0);
            this.tabPage_StockGroup.TabIndex = 4;
            this.tabPage_StockGroup.Tag = "BanKuai";
            this.tabPage_StockGroup.Text = "股票板块";
            this.tabPage_StockGroup.UseVisualStyleBackColor = true;
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(4);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Market;
            this.switchMenu1.SelectedName = "MarketStockHA";
            this.switchMenu1.Size = new System.Drawing.Size(106, 335);
            this.switchMenu1.TabIndex = 41;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMarketMenu1_MenuItemClick);
            // 
            // splitContainer_stockHK
            // 
            this.splitContainer_stockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_stockHK.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_stockHK.Name = "splitContainer_stockHK";
            this.splitContainer_stockHK.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_stockHK.Panel1
            // 
            this.splitContainer_stockHK.Panel1.Controls.Add(this.pnlMain);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.splitter1);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.pnlHold);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.switchMenu1);
            // 
            // splitContainer_stockHK.Panel2
            // 
            this.splitContainer_stockHK.Panel2.Controls.Add(this.panelWithCustomBorder1);
            this.splitContainer_stockHK.Size = new System.Drawing.Size(1034, 565);
            this.splitContainer_stockHK.SplitterDistance = 335;
            this.splitContainer_stockHK.SplitterWidth = 1;
            this.splitContainer_stockHK.TabIndex = 0;
            //
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(406, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 335);
            this.splitter1.TabIndex = 44;
            this.splitter1.TabStop = false;
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.zdHoldInfoControl1);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHold.Location = new System.Drawing.Point(106, 0);
            this.pnlHold.Name = "pnlHold";
            this.pnlHold.Size = new System.Drawing.Size(300, 335);
            this.pnlHold.TabIndex = 45;
            // 
            // zdHoldInfoControl1
            // 
            this.zdHoldInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdHoldInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.zdHoldInfoControl1.Name = "zdHoldInfoControl1";
            this.zdHoldInfoControl1.Size = new System.Drawing.Size(300, 335);
            this.zdHoldInfoControl1.TabIndex = 42;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel_T);
            this.pnlMain.Controls.Add(this.pnlSearch);
            this.pnlMain.Controls.Add(this.tabControl_Market);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(409, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(625, 335);
            this.pnlMain.TabIndex = 46;
            //
            // panelWithCustomBorder1
            // 
            this.panelWithCustomBorder1.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWithCustomBorder1.BorderWidth = 2;
            this.panelWithCustomBorder1.Controls.Add(this.tabControlEx_NewsType);
            this.panelWithCustomBorder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithCustomBorder1.DownBorderFlag = false;
            this.panelWithCustomBorder1.LeftBorderFlag = false;
            this.panelWithCustomBorder1.Location = new System.Drawing.Point(0, 0);
            this.panelWithCustomBorder1.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder1.Name = "panelWithCustomBorder1";
            this.panelWithCustomBorder1.RightBorderFlag = false;
            this.panelWithCustomBorder1.Size = new System.Drawing.Size(1034, 229);
            this.panelWithCustomBorder1.TabIndex = 0;
            this.panelWithCustomBorder1.UpBorderFlag = true;
            // 
            // tabControlEx_NewsType
            // 
            this.tabControlEx_NewsType.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlEx_NewsType.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.BackColor = System.Drawing.Color.Transparent;
            this.tabControlEx_NewsType.BaseColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEx_NewsType.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_News);
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_IPO);
            this.tabControlEx_NewsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_NewsType.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlEx_NewsType.IsDelayRefresh = false;
            this.tabControlEx_NewsType.ItemSize = new System.Drawing.Size(70, 65);
            this.tabControlEx_NewsType.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_NewsType.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_NewsType.MouseWheelSwitch = false;
            this.tabControlEx_NewsType.Multiline = true;
            this.tabControlEx_NewsType.Name = "tabControlEx_NewsType";
            this.tabControlEx_NewsType.SelectedIndex = 0;
            this.tabControlEx_NewsType.Size = new System.Drawing.Size(1032, 227);
            this.tabControlEx_NewsType.TabIndex = 7;
            // 
            // tabPage_News
            // 
            this.tabPage_News.Controls.Add(this.tabControlEx_news);
            this.tabPage_News.Controls.Add(this.panel_newsSearch);
            this.tabPage_News.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_News.Location = new System.Drawing.Point(69, 0);
            this.tabPage_News.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_News.Name = "tabPage_News";
            this.tabPage_News.Size = new System.Drawing.Size(967, 225);
            this.tabPage_News.TabIndex = 0;
            this.tabPage_News.Text = "新闻";
            this.tabPage_News.UseVisualStyleBackColor = true;
            // 
            // tabControlEx_news
            // 
            this.tabControlEx_news.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.BackColor = System.Drawing.Color.Transparent;
            this.tabControlEx_news.BaseColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEx_news.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.Controls.Add(this.tabPage_NOW);
            this.tabControlEx_news.Controls.Add(this.tabPage_RUM);
            this.tabControlEx_news.Controls.Add(this.tabPage_TA);
            this.tabControlEx_news.Controls.Add(this.tabPage_HK);
            this.tabControlEx_news.Controls.Add(this.tabPage_REC);
            this.tabControlEx_news.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_news.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlEx_news.IsDelayRefresh = false;
            this.tabControlEx_news.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_news.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_news.MouseWheelSwitch = false;
            this.tabControlEx_news.Name = "tabControlEx_news";
            this.tabControlEx_news.SelectedIndex = 0;
            this.tabControlEx_news.Size = new System.Drawing.Size(967, 183);
            this.tabControlEx_news.TabIndex = 6;
            // 
            // tabPage_NOW
            // 
            this.tabPage_NOW.Controls.Add(this.dataGrid_NewsNOWInfo);
            this.tabPage_NOW.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_NOW.Location = new System.Drawing.Point(1, 25);
            this.tabPage_NOW.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_NOW.Name = "tabPage_NOW";
            this.tabPage_NOW.Size = new System.Drawing.Size(965, 157);
            this.tabPage_NOW.TabIndex = 0;
            this.tabPage_NOW.Text = "即市头条";
            this.tabPage_NOW.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsNOWInfo
            // 
            this.dataGrid_NewsNOWInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_NewsNOWInfo.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGrid_NewsNOWInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsNOWInfo.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGrid_NewsNOWInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsNOWInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_NewsNOWInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsNOWInfo.Name = "dataGrid_NewsNOWInfo";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGrid_NewsNOWInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsNOWInfo.ShowCellErrors = false;
            this.dataGrid_NewsNOWInfo.ShowCellToolTips = false;
            this.dataGrid_NewsNOWInfo.ShowEditingIcon = false;
            this.dataGrid_NewsNOWInfo.ShowRowErrors = false;
            this.dataGrid_NewsNOWInfo.Size = new System.Drawing.Size(965, 157);
            this.dataGrid_NewsNOWInfo.TabIndex = 5;
            // 
            // tabPage_RUM
            // 
            this.tabPage_RUM.Controls.Add(this.dataGrid_NewsRUMInfo);
            this.tabPage_RUM.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_RUM.Location = new System.Drawing.Point(1, 25);
            this.tabPage_RUM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_RUM.Name = "tabPage_RUM";
            this.tabPage_RUM.Size = new System.Drawing.Size(965, 157);
            this.tabPage_RUM.TabIndex = 1;
            this.tabPage_RUM.Text = "缸边情报";
            this.tabPage_RUM.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsRUMInfo
            // 
            this.dataGrid_NewsRUMInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_NewsRUMInfo.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.dataGrid_NewsRUMInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRUMInfo.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGrid_NewsRUMInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRUMInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_NewsRUMInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRUMInfo.Name = "dataGrid_NewsRUMInfo";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.dataGrid_NewsRUMInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsRUMInfo.ShowCellErrors = false;
            this.dataGrid_NewsRUMInfo.ShowCellToolTips = false;
            this.dataGrid_NewsRUMInfo.ShowEditingIcon = false;
            this.dataGrid_NewsRUMInfo.ShowRowErrors = false;
            this.dataGrid_NewsRUMInfo.Size = new System.Drawing.Size(965, 157);
            this.dataGrid_NewsRUMInfo.TabIndex = 4;
            // 
            // tabPage_TA
            // 
            this.tabPage_TA.Controls.Add(this.dataGrid_NewsTAInfo);
            this.tabPage_TA.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_TA.Location = new System.Drawing.Point(1, 25);
            this.tabPage_TA.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_TA.Name = "tabPage_TA";
            this.tabPage_TA.Size = new System.Drawing.Size(965, 157);
            this.tabPage_TA.TabIndex = 2;
            this.tabPage_TA.Text = "技术攻略";
            this.tabPage_TA.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsTAInfo
            // 
            this.dataGrid_NewsTAInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_NewsTAInfo.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dataGrid_NewsTAInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsTAInfo.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGrid_NewsTAInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsTAInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_NewsTAInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsTAInfo.Name = "dataGrid_NewsTAInfo";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dataGrid_NewsTAInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsTAInfo.ShowCellErrors = false;
            this.dataGrid_NewsTAInfo.ShowCellToolTips = false;
            this.dataGrid_NewsTAInfo.ShowEditingIcon = false;
            this.dataGrid_NewsTAInfo.ShowRowErrors = false;
            this.dataGrid_NewsTAInfo.Size = new System.Drawing.Size(965, 157);
            this.dataGrid_NewsTAInfo.TabIndex = 4;
            // 
            // tabPage_HK
            // 
            this.tabPage_HK.Controls.Add(this.dataGrid_NewsHKInfo);
            this.tabPage_HK.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_HK.Location = new System.Drawing.Point(1, 25);
            this.tabPage_HK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_HK.Name = "tabPage_HK";
            this.tabPage_HK.Size = new System.Drawing.Size(965, 157);
            this.tabPage_HK.TabIndex = 3;
            this.tabPage_HK.Text = "财星评论";
            this.tabPage_HK.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsHKInfo
            // 
            this.dataGrid_NewsHKInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_NewsHKInfo.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.dataGrid_NewsHKInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsHKInfo.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGrid_NewsHKInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsHKInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_NewsHKInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsHKInfo.Name = "dataGrid_NewsHKInfo";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dataGrid_NewsHKInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsHKInfo.ShowCellErrors = false;
            this.dataGrid_NewsHKInfo.ShowCellToolTips = false;
            this.dataGrid_NewsHKInfo.ShowEditingIcon = false;
            this.dataGrid_NewsHKInfo.ShowRowErrors = false;
            this.dataGrid_NewsHKInfo.Size = new System.Drawing.Size(965, 157);
            this.dataGrid_NewsHKInfo.TabIndex = 4;
            // 
            // tabPage_REC
            // 
            this.tabPage_REC.Controls.Add(this.dataGrid_NewsRECInfo);
            this.tabPage_REC.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_REC.Location = new System.Drawing.Point(1, 25);
            this.tabPage_REC.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_REC.Name = "tabPage_REC";
            this.tabPage_REC.Size = new System.Drawing.Size(965, 157);
            this.tabPage_REC.TabIndex = 4;
            this.tabPage_REC.Text = "财星推介";
            this.tabPage_REC.UseVisualStyleBackColor = true;
            // 
            // dataGrid_NewsRECInfo
            // 
            this.dataGrid_NewsRECInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_NewsRECInfo.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dataGrid_NewsRECInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRECInfo.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGrid_NewsRECInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRECInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_NewsRECInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRECInfo.Name = "dataGrid_NewsRECInfo";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dataGrid_NewsRECInfo.RowTemplate.Height = 23;
            this.dataGrid_NewsRECInfo.ShowCellErrors = false;
            this.dataGrid_NewsRECInfo.ShowCellToolTips = false;
            this.dataGrid_NewsRECInfo.ShowEditingIcon = false;
            this.dataGrid_NewsRECInfo.ShowRowErrors = false;
            this.dataGrid_NewsRECInfo.Size = new System.Drawing.Size(965, 157);
            this.dataGrid_NewsRECInfo.TabIndex = 4;
            // 
            // panel_newsSearch
            // 
            this.panel_newsSearch.Controls.Add(this.txt_input);
            this.panel_newsSearch.Controls.Add(this.zdButton2);
            this.panel_newsSearch.Controls.Add(this.zdButton1);
            this.panel_newsSearch.Controls.Add(this.btn_search);
            this.panel_newsSearch.Controls.Add(this.lbl_input);
            this.panel_newsSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_newsSearch.Location = new System.Drawing.Point(0, 183);
            this.panel_newsSearch.Name = "panel_newsSearch";
            this.panel_newsSearch.Size = new System.Drawing.Size(967, 42);
            this.panel_newsSearch.TabIndex = 4;
            this.panel_newsSearch.TabStop = true;
            this.panel_newsSearch.Visible = false;
            // 
            // txt_input
            // 
            this.txt_input.AutoSelectDigit = false;
            this.txt_input.BackColor = System.Drawing.Color.Black;
            this.txt_input.BorderColor = System.Drawing.Color.Silver;
            this.txt_input.CanFuShu = false;
            this.txt_input.isFocusedAutoTrimDot = false;
            this.txt_input.IsIntData = true;
            this.txt_input.IsLock = false;
            this.txt_input.Location = new System.Drawing.Point(140, 10);
            this.txt_input.Margin = new System.Windows.Forms.Padding(0);
            this.txt_input.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_input.MouseWheelChangeValue = false;
            this.txt_input.MultiLine = false;
            this.txt_input.Name = "txt_input";
            this.txt_input.needSelectAll = false;
            this.txt_input.PassworChar = '\0';
            this.txt_input.ReadOnly = false;
            this.txt_input.Size = new System.Drawing.Size(140, 22);
            this.txt_input.stockInfo = ((BaseLib.StockInfo)(null));
            this.txt_input.TabIndex = 5;
            // 
            // zdButton2
            // 
            this.zdButton2.alpha = 255;
            this.zdButton2.arc = 2;
            this.zdButton2.BorderColor = System.Drawing.Color.Silver;
            this.zdButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton2.Location = new System.Drawing.Point(452, 11);
            this.zdButton2.Name = "zdButton2";
            this.zdButton2.needDrawXuXian = false;
            this.zdButton2.Size = new System.Drawing.Size(75, 23);
            this.zdButton2.TabIndex = 4;
            this.zdButton2.Text = "IPO";
            this.zdButton2.UseVisualStyleBackColor = true;
            this.zdButton2.Visible = false;
            // 
            // zdButton1
            // 
            this.zdButton1.alpha = 255;
            this.zdButton1.arc = 2;
            this.zdButton1.BorderColor = System.Drawing.Color.Silver;
            this.zdButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton1.Location = new System.Drawing.Point(589, 9);
            this.zdButton1.Name = "zdButton1";
            this.zdButton1.needDrawXuXian = false;
            this.zdButton1.Size = new System.Drawing.Size(75, 23);
            this.zdButton1.TabIndex = 3;
            this.zdButton1.Text = "news";
            this.zdButton1.UseVisualStyleBackColor = true;
            this.zdButton1.Visible = false;
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(311, 11);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 23);
            this.btn_search.TabIndex = 2;
            this.btn_search.Text = "检 索";
            this.btn_search.UseVisualStyleBackColor = true;
            // 
            // lbl_input
            // 
            this.lbl_input.AutoSize = true;
            this.lbl_input.Location = new System.Drawing.Point(23, 15);
            this.lbl_input.Name = "lbl_input";
            this.lbl_input.Size = new System.Drawing.Size(0, 12);
            this.lbl_input.TabIndex = 0;
            // 
            // tabPage_IPO
            // 
            this.tabPage_IPO.Controls.Add(this.dataGrid_IPOInfoList);
            this.tabPage_IPO.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_IPO.Location = new System.Drawing.Point(69, 0);
            this.tabPage_IPO.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_IPO.Name = "tabPage_IPO";
            this.tabPage_IPO.Size = new System.Drawing.Size(967, 225);
            this.tabPage_IPO.TabIndex = 1;
            this.tabPage_IPO.Text = "IPO";
            this.tabPage_IPO.UseVisualStyleBackColor = true;
            // 
            // dataGrid_IPOInfoList
            // 
            this.dataGrid_IPOInfoList.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_IPOInfoList.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_IPOInfoList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dataGrid_IPOInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_IPOInfoList.DefaultCellStyle = dataGridViewCellStyle42;
            this.dataGrid_IPOInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_IPOInfoList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_IPOInfoList.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_IPOInfoList.Name = "dataGrid_IPOInfoList";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_IPOInfoList.RowHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dataGrid_IPOInfoList.RowTemplate.Height = 23;
            this.dataGrid_IPOInfoList.ShowCellErrors = false;
            this.dataGrid_IPOInfoList.ShowCellToolTips = false;
            this.dataGrid_IPOInfoList.ShowEditingIcon = false;
            this.dataGrid_IPOInfoList.ShowRowErrors = false;
            this.dataGrid_IPOInfoList.Size = new System.Drawing.Size(967, 225);
            this.dataGrid_IPOInfoList.TabIndex = 4;
            // 
            // FormStockHAList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1034, 565);
            this.Controls.Add(this.splitContainer_stockHK);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormStockHAList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "港股每股行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormStockHKList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStockHKList_FormClosing);
            this.Load += new System.EventHandler(this.FormStockHKList_Load);
            this.Shown += new System.EventHandler(this.FormStockHAList_Shown);
            this.SizeChanged += new System.EventHandler(this.FormStockHKList_SizeChanged);
            this.panel_T.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.pnlSearchCondition.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlTotalNumber.ResumeLayout(false);
            this.pnlReceivePrice.ResumeLayout(false);
            this.pnlStrikeRate.ResumeLayout(false);
            this.pnlStrikePrice.ResumeLayout(false);
            this.pnlEndDate.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlPublisher.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.pnlStockCode.ResumeLayout(false);
            this.pnlStockCode.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.tabControl_Market.ResumeLayout(false);
            this.splitContainer_stockHK.Panel1.ResumeLayout(false);
            this.splitContainer_stockHK.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_stockHK)).EndInit();
            this.splitContainer_stockHK.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlHold.ResumeLayout(false);
            this.panelWithCustomBorder1.ResumeLayout(false);
            this.tabControlEx_NewsType.ResumeLayout(false);
            this.tabPage_News.ResumeLayout(false);
            this.tabControlEx_news.ResumeLayout(false);
            this.tabPage_NOW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsNOWInfo)).EndInit();
            this.tabPage_RUM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRUMInfo)).EndInit();
            this.tabPage_TA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsTAInfo)).EndInit();
            this.tabPage_HK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsHKInfo)).EndInit();
            this.tabPage_REC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NewsRECInfo)).EndInit();
            this.panel_newsSearch.ResumeLayout(false);
            this.panel_newsSearch.PerformLayout();
            this.tabPage_IPO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_IPOInfoList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
