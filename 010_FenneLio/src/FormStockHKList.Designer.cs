#pragma warning disable 1591

namespace FenneLio
{
    partial class FormStockHKList
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5_1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6_1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3_1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5_1_2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6_2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7_1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_T = new System.Windows.Forms.Panel();
            this.panel_plate_sub = new System.Windows.Forms.Panel();
            this.dataGrid_HangQing = new BaseLib.DoubleBufferDataGridView();
            this.panel_FiveMarket = new System.Windows.Forms.Panel();
            this.panel_NXZ = new System.Windows.Forms.Panel();
            this.dataGrid_NXZ = new BaseLib.DoubleBufferDataGridView();
            this.panel_Search = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_wolunCondition = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_commondity = new System.Windows.Forms.ComboBox();
            this.comboBox_woluntype_1 = new System.Windows.Forms.ComboBox();
            this.label_name = new System.Windows.Forms.Label();
            this.label_currPrice = new System.Windows.Forms.Label();
            this.label_UpDown = new System.Windows.Forms.Label();
            this.label_totalNumber = new System.Windows.Forms.Label();
            this.comboBox_wolunDate_1 = new System.Windows.Forms.ComboBox();
            this.tabControl_HangQing = new BaseLib.TabControlEx();
            this.tabPage_T = new System.Windows.Forms.TabPage();
            this.tabPage_NXZ = new System.Windows.Forms.TabPage();
            this.panel_plate_main = new System.Windows.Forms.Panel();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.splitContainer_stockHK = new System.Windows.Forms.SplitContainer();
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
            this.panel_NXZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NXZ)).BeginInit();
            this.panel_Search.SuspendLayout();
            this.tableLayoutPanel_wolunCondition.SuspendLayout();
            this.tabControl_HangQing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_stockHK)).BeginInit();
            this.splitContainer_stockHK.Panel1.SuspendLayout();
            this.splitContainer_stockHK.Panel2.SuspendLayout();
            this.splitContainer_stockHK.SuspendLayout();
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
            this.panel_T.Controls.Add(this.panel_plate_sub);
            this.panel_T.Controls.Add(this.dataGrid_HangQing);
            this.panel_T.Controls.Add(this.panel_FiveMarket);
            this.panel_T.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_T.Location = new System.Drawing.Point(70, 24);
            this.panel_T.Margin = new System.Windows.Forms.Padding(0);
            this.panel_T.Name = "panel_T";
            this.panel_T.Size = new System.Drawing.Size(964, 311);
            this.panel_T.TabIndex = 38;
            // 
            // panel_plate_sub
            // 
            this.panel_plate_sub.BackColor = System.Drawing.Color.Black;
            this.panel_plate_sub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_plate_sub.Location = new System.Drawing.Point(385, -18);
            this.panel_plate_sub.Margin = new System.Windows.Forms.Padding(1);
            this.panel_plate_sub.Name = "panel_plate_sub";
            this.panel_plate_sub.Size = new System.Drawing.Size(390, 330);
            this.panel_plate_sub.TabIndex = 42;
            this.panel_plate_sub.Visible = false;
            // 
            // dataGrid_HangQing
            // 
            this.dataGrid_HangQing.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.ShowCellErrors = false;
            this.dataGrid_HangQing.ShowCellToolTips = false;
            this.dataGrid_HangQing.ShowEditingIcon = false;
            this.dataGrid_HangQing.ShowRowErrors = false;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(964, 311);
            this.dataGrid_HangQing.TabIndex = 39;
            this.dataGrid_HangQing.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGrid_HangQing_ColumnDisplayIndexChanged);
            // 
            // panel_FiveMarket
            // 
            this.panel_FiveMarket.Location = new System.Drawing.Point(759, 93);
            this.panel_FiveMarket.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_FiveMarket.Name = "panel_FiveMarket";
            this.panel_FiveMarket.Size = new System.Drawing.Size(78, 37);
            this.panel_FiveMarket.TabIndex = 40;
            this.panel_FiveMarket.Visible = false;
            // 
            // panel_NXZ
            // 
            this.panel_NXZ.Controls.Add(this.dataGrid_NXZ);
            this.panel_NXZ.Controls.Add(this.panel_Search);
            this.panel_NXZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NXZ.Location = new System.Drawing.Point(70, 24);
            this.panel_NXZ.Margin = new System.Windows.Forms.Padding(0);
            this.panel_NXZ.Name = "panel_NXZ";
            this.panel_NXZ.Size = new System.Drawing.Size(964, 311);
            this.panel_NXZ.TabIndex = 39;
            // 
            // dataGrid_NXZ
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NXZ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_NXZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5_1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5_1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5_1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5_1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NXZ.DefaultCellStyle = dataGridViewCellStyle5_1;
            this.dataGrid_NXZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NXZ.Location = new System.Drawing.Point(0, 25);
            this.dataGrid_NXZ.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_NXZ.Name = "dataGrid_NXZ";
            dataGridViewCellStyle6_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6_1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6_1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6_1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6_1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NXZ.RowHeadersDefaultCellStyle = dataGridViewCellStyle6_1;
            this.dataGrid_NXZ.RowTemplate.Height = 23;
            this.dataGrid_NXZ.ShowCellErrors = false;
            this.dataGrid_NXZ.ShowCellToolTips = false;
            this.dataGrid_NXZ.ShowEditingIcon = false;
            this.dataGrid_NXZ.ShowRowErrors = false;
            this.dataGrid_NXZ.Size = new System.Drawing.Size(964, 286);
            this.dataGrid_NXZ.TabIndex = 40;
            this.dataGrid_NXZ.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGrid_NXZ_ColumnDisplayIndexChanged);
            // 
            // panel_Search
            // 
            this.panel_Search.Controls.Add(this.tableLayoutPanel_wolunCondition);
            this.panel_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Search.Location = new System.Drawing.Point(0, 0);
            this.panel_Search.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Search.Name = "panel_Search";
            this.panel_Search.Size = new System.Drawing.Size(964, 25);
            this.panel_Search.TabIndex = 0;
            this.panel_Search.Visible = false;
            // 
            // tableLayoutPanel_wolunCondition
            // 
            this.tableLayoutPanel_wolunCondition.ColumnCount = 9;
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel_wolunCondition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.comboBox_commondity, 0, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.comboBox_woluntype_1, 7, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.label_name, 1, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.label_currPrice, 2, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.label_UpDown, 3, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.label_totalNumber, 4, 0);
            this.tableLayoutPanel_wolunCondition.Controls.Add(this.comboBox_wolunDate_1, 5, 0);
            this.tableLayoutPanel_wolunCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel_wolunCondition.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_wolunCondition.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_wolunCondition.Name = "tableLayoutPanel_wolunCondition";
            this.tableLayoutPanel_wolunCondition.RowCount = 2;
            this.tableLayoutPanel_wolunCondition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_wolunCondition.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_wolunCondition.Size = new System.Drawing.Size(962, 25);
            this.tableLayoutPanel_wolunCondition.TabIndex = 0;
            // 
            // comboBox_commondity
            // 
            this.comboBox_commondity.FormattingEnabled = true;
            this.comboBox_commondity.Location = new System.Drawing.Point(10, 3);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.Size = new System.Drawing.Size(121, 20);
            this.comboBox_commondity.TabIndex = 0;
            this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // comboBox_woluntype_1
            // 
            this.comboBox_woluntype_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_woluntype_1.FormattingEnabled = true;
            this.comboBox_woluntype_1.Location = new System.Drawing.Point(730, 3);
            this.comboBox_woluntype_1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBox_woluntype_1.Name = "comboBox_woluntype_1";
            this.comboBox_woluntype_1.Size = new System.Drawing.Size(107, 20);
            this.comboBox_woluntype_1.TabIndex = 3;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_name.Location = new System.Drawing.Point(150, 3);
            this.label_name.Margin = new System.Windows.Forms.Padding(10, 3, 3, 0);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(127, 21);
            this.label_name.TabIndex = 1;
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_currPrice
            // 
            this.label_currPrice.AutoSize = true;
            this.label_currPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_currPrice.Location = new System.Drawing.Point(283, 3);
            this.label_currPrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_currPrice.Name = "label_currPrice";
            this.label_currPrice.Size = new System.Drawing.Size(94, 21);
            this.label_currPrice.TabIndex = 4;
            this.label_currPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UpDown
            // 
            this.label_UpDown.AutoSize = true;
            this.label_UpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_UpDown.Location = new System.Drawing.Point(383, 3);
            this.label_UpDown.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_UpDown.Name = "label_UpDown";
            this.label_UpDown.Size = new System.Drawing.Size(94, 21);
            this.label_UpDown.TabIndex = 5;
            this.label_UpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_totalNumber
            // 
            this.label_totalNumber.AutoSize = true;
            this.label_totalNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_totalNumber.Location = new System.Drawing.Point(483, 3);
            this.label_totalNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_totalNumber.Name = "label_totalNumber";
            this.label_totalNumber.Size = new System.Drawing.Size(94, 21);
            this.label_totalNumber.TabIndex = 6;
            this.label_totalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_wolunDate_1
            // 
            this.comboBox_wolunDate_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_wolunDate_1.FormattingEnabled = true;
            this.comboBox_wolunDate_1.Location = new System.Drawing.Point(590, 3);
            this.comboBox_wolunDate_1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBox_wolunDate_1.Name = "comboBox_wolunDate_1";
            this.comboBox_wolunDate_1.Size = new System.Drawing.Size(107, 20);
            this.comboBox_wolunDate_1.TabIndex = 2;
            // 
            // tabControl_HangQing
            // 
            this.tabControl_HangQing.ArrowColor = System.Drawing.Color.DimGray;
            this.tabControl_HangQing.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_HangQing.BaseColor = System.Drawing.Color.DimGray;
            this.tabControl_HangQing.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl_HangQing.Controls.Add(this.tabPage_T);
            this.tabControl_HangQing.Controls.Add(this.tabPage_NXZ);
            this.tabControl_HangQing.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl_HangQing.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_HangQing.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_HangQing.Location = new System.Drawing.Point(70, 0);
            this.tabControl_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_HangQing.Name = "tabControl_HangQing";
            this.tabControl_HangQing.Padding = new System.Drawing.Point(0, 0);
            this.tabControl_HangQing.SelectedIndex = 0;
            this.tabControl_HangQing.Size = new System.Drawing.Size(964, 24);
            this.tabControl_HangQing.TabIndex = 40;
            this.tabControl_HangQing.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_HangQing_MouseClick);
            // 
            // tabPage_T
            // 
            this.tabPage_T.Location = new System.Drawing.Point(1, 25);
            this.tabPage_T.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_T.Name = "tabPage_T";
            this.tabPage_T.Size = new System.Drawing.Size(962, 0);
            this.tabPage_T.TabIndex = 0;
            this.tabPage_T.Tag = "HKEX";
            this.tabPage_T.Text = "股票";
            this.tabPage_T.UseVisualStyleBackColor = true;
            // 
            // tabPage_NXZ
            // 
            this.tabPage_NXZ.Location = new System.Drawing.Point(1, 25);
            this.tabPage_NXZ.Name = "tabPage_NXZ";
            this.tabPage_NXZ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NXZ.Size = new System.Drawing.Size(962, 0);
            this.tabPage_NXZ.TabIndex = 1;
            this.tabPage_NXZ.Tag = "WLNXZ";
            this.tabPage_NXZ.Text = "涡轮及牛熊证";
            this.tabPage_NXZ.UseVisualStyleBackColor = true;
            // 
            // panel_plate_main
            // 
            this.panel_plate_main.BackColor = System.Drawing.Color.Black;
            this.panel_plate_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_plate_main.Location = new System.Drawing.Point(244, 1);
            this.panel_plate_main.Margin = new System.Windows.Forms.Padding(1);
            this.panel_plate_main.Name = "panel_plate_main";
            this.panel_plate_main.Size = new System.Drawing.Size(151, 422);
            this.panel_plate_main.TabIndex = 41;
            this.panel_plate_main.Visible = false;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Market;
            this.switchMenu1.SelectedName = "MarketStockHK";
            this.switchMenu1.Size = new System.Drawing.Size(70, 335);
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
            this.splitContainer_stockHK.Panel1.Controls.Add(this.panel_plate_main);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.panel_T);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.panel_NXZ);
            this.splitContainer_stockHK.Panel1.Controls.Add(this.tabControl_HangQing);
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
            this.tabControlEx_NewsType.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_News);
            this.tabControlEx_NewsType.Controls.Add(this.tabPage_IPO);
            this.tabControlEx_NewsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_NewsType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlEx_NewsType.ItemSize = new System.Drawing.Size(70, 65);
            this.tabControlEx_NewsType.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_NewsType.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_NewsType.Multiline = true;
            this.tabControlEx_NewsType.Name = "tabControlEx_NewsType";
            this.tabControlEx_NewsType.Padding = new System.Drawing.Point(0, 0);
            this.tabControlEx_NewsType.SelectedIndex = 0;
            this.tabControlEx_NewsType.Size = new System.Drawing.Size(1032, 227);
            this.tabControlEx_NewsType.TabIndex = 7;
            // 
            // tabPage_News
            // 
            this.tabPage_News.Controls.Add(this.tabControlEx_news);
            this.tabPage_News.Controls.Add(this.panel_newsSearch);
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
            this.tabControlEx_news.BorderColor = System.Drawing.Color.DimGray;
            this.tabControlEx_news.Controls.Add(this.tabPage_NOW);
            this.tabControlEx_news.Controls.Add(this.tabPage_RUM);
            this.tabControlEx_news.Controls.Add(this.tabPage_TA);
            this.tabControlEx_news.Controls.Add(this.tabPage_HK);
            this.tabControlEx_news.Controls.Add(this.tabPage_REC);
            this.tabControlEx_news.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx_news.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx_news.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlEx_news.Name = "tabControlEx_news";
            this.tabControlEx_news.Padding = new System.Drawing.Point(0, 0);
            this.tabControlEx_news.SelectedIndex = 0;
            this.tabControlEx_news.Size = new System.Drawing.Size(967, 183);
            this.tabControlEx_news.TabIndex = 6;
            // 
            // tabPage_NOW
            // 
            this.tabPage_NOW.Controls.Add(this.dataGrid_NewsNOWInfo);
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid_NewsNOWInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsNOWInfo.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid_NewsNOWInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsNOWInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsNOWInfo.Name = "dataGrid_NewsNOWInfo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsNOWInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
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
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid_NewsRUMInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRUMInfo.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGrid_NewsRUMInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRUMInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRUMInfo.Name = "dataGrid_NewsRUMInfo";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRUMInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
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
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGrid_NewsTAInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsTAInfo.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGrid_NewsTAInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsTAInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsTAInfo.Name = "dataGrid_NewsTAInfo";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsTAInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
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
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGrid_NewsHKInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsHKInfo.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGrid_NewsHKInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsHKInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsHKInfo.Name = "dataGrid_NewsHKInfo";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsHKInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dataGrid_NewsRECInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_NewsRECInfo.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGrid_NewsRECInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_NewsRECInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_NewsRECInfo.Name = "dataGrid_NewsRECInfo";
            dataGridViewCellStyle3_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3_1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3_1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3_1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3_1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_NewsRECInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3_1;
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
            this.txt_input.BackColor = System.Drawing.Color.Black;
            this.txt_input.BorderColor = System.Drawing.Color.Silver;
            this.txt_input.CanFuShu = false;
            this.txt_input.IsIntData = true;
            this.txt_input.Location = new System.Drawing.Point(140, 11);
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
            this.txt_input.Size = new System.Drawing.Size(150, 22);
            this.txt_input.stockInfo = null;
            this.txt_input.TabIndex = 5;
            // 
            // zdButton2
            // 
            this.zdButton2.alpha = ((byte)(255));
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
            this.zdButton1.alpha = ((byte)(255));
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
            this.lbl_input.Size = new System.Drawing.Size(101, 12);
            this.lbl_input.TabIndex = 0;
            this.lbl_input.Text = "请输入检索关键字";
            // 
            // tabPage_IPO
            // 
            this.tabPage_IPO.Controls.Add(this.dataGrid_IPOInfoList);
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
            dataGridViewCellStyle5_1_2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5_1_2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5_1_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5_1_2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5_1_2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5_1_2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5_1_2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_IPOInfoList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5_1_2;
            this.dataGrid_IPOInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6_2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6_2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6_2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6_2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6_2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6_2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6_2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_IPOInfoList.DefaultCellStyle = dataGridViewCellStyle6_2;
            this.dataGrid_IPOInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_IPOInfoList.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_IPOInfoList.Name = "dataGrid_IPOInfoList";
            dataGridViewCellStyle7_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7_1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7_1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7_1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7_1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_IPOInfoList.RowHeadersDefaultCellStyle = dataGridViewCellStyle7_1;
            this.dataGrid_IPOInfoList.RowTemplate.Height = 23;
            this.dataGrid_IPOInfoList.ShowCellErrors = false;
            this.dataGrid_IPOInfoList.ShowCellToolTips = false;
            this.dataGrid_IPOInfoList.ShowEditingIcon = false;
            this.dataGrid_IPOInfoList.ShowRowErrors = false;
            this.dataGrid_IPOInfoList.Size = new System.Drawing.Size(967, 225);
            this.dataGrid_IPOInfoList.TabIndex = 4;
            // 
            // FormStockHKList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1034, 565);
            this.Controls.Add(this.splitContainer_stockHK);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FormStockHKList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "港股行情";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormStockHKList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStockHKList_FormClosing);
            this.Load += new System.EventHandler(this.FormStockHKList_Load);
            this.SizeChanged += new System.EventHandler(this.FormStockHKList_SizeChanged);
            this.panel_T.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.panel_NXZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_NXZ)).EndInit();
            this.panel_Search.ResumeLayout(false);
            this.tableLayoutPanel_wolunCondition.ResumeLayout(false);
            this.tableLayoutPanel_wolunCondition.PerformLayout();
            this.tabControl_HangQing.ResumeLayout(false);
            this.splitContainer_stockHK.Panel1.ResumeLayout(false);
            this.splitContainer_stockHK.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_stockHK)).EndInit();
            this.splitContainer_stockHK.ResumeLayout(false);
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
