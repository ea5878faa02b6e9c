namespace BaseLib.TelnoRio.Forms
{
    partial class FormStyleSetting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSolution = new System.Windows.Forms.Label();
            this.comboColorStyle = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panPic = new System.Windows.Forms.Panel();
            this.dataGridOtherDemo = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gridView1 = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.dataGridViewDemo = new BaseLib.TelnoRio.Controls.ZDGridBase();
            this.cmbType = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.btn_ok = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_set = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_reset = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panelControl1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ctl_market_RowHeight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctl_default_up_down_mode = new BaseLib.TelnoRio.Controls.ZDRadioGroup();
            this.table_market = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.ctl_market_font = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ctl_market_HeaderForeColor = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctl_market_RowForeColor = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_up_down_color = new System.Windows.Forms.Label();
            this.ctl_market_SelectionBackColor = new System.Windows.Forms.Label();
            this.ctl_market_RowBackColor = new System.Windows.Forms.Label();
            this.ctl_market_HeaderBackColor = new System.Windows.Forms.Label();
            this.table_chart = new System.Windows.Forms.TableLayoutPanel();
            this.ctl_chart_font = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.ctl_chart_LineColor10 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor5 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor9 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctl_chart_AverageLineColor = new System.Windows.Forms.Label();
            this.ctl_AverageLineColor = new System.Windows.Forms.Label();
            this.ctl_chart_BackColor = new System.Windows.Forms.Label();
            this.ctl_TrendLineColor = new System.Windows.Forms.Label();
            this.label_k_line_color = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor1 = new System.Windows.Forms.Label();
            this.ctl_chart_TrendLineColor = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor6 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor2 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor3 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor7 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor8 = new System.Windows.Forms.Label();
            this.ctl_chart_LineColor4 = new System.Windows.Forms.Label();
            this.table_trade = new System.Windows.Forms.TableLayoutPanel();
            this.ctl_trade_Font = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label39 = new System.Windows.Forms.Label();
            this.panel_btn = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.comboColorStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOtherDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_market_RowHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_default_up_down_mode.Properties)).BeginInit();
            this.table_market.SuspendLayout();
            this.table_chart.SuspendLayout();
            this.table_trade.SuspendLayout();
            this.panel_btn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSolution
            // 
            this.lblSolution.AutoSize = true;
            this.lblSolution.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSolution.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolution.Location = new System.Drawing.Point(10, 5);
            this.lblSolution.Margin = new System.Windows.Forms.Padding(0);
            this.lblSolution.Name = "lblSolution";
            this.lblSolution.Size = new System.Drawing.Size(29, 22);
            this.lblSolution.TabIndex = 0;
            this.lblSolution.Text = "方案";
            this.lblSolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSolution.Visible = false;
            // 
            // comboColorStyle
            // 
            this.comboColorStyle.IsNeedAutoSetColumns = true;
            this.comboColorStyle.IsNeedSetValue = false;
            this.comboColorStyle.Location = new System.Drawing.Point(39, 5);
            this.comboColorStyle.Margin = new System.Windows.Forms.Padding(0);
            this.comboColorStyle.Name = "comboColorStyle";
            this.comboColorStyle.NeedResetSize = true;
            this.comboColorStyle.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboColorStyle.Properties.Appearance.Options.UseFont = true;
            this.comboColorStyle.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboColorStyle.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboColorStyle.Properties.AutoHeight = false;
            this.comboColorStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboColorStyle.Properties.DisplayMember = "Name";
            this.comboColorStyle.Properties.NullText = "";
            this.comboColorStyle.Properties.ValueMember = "Name";
            this.comboColorStyle.Size = new System.Drawing.Size(140, 22);
            this.comboColorStyle.TabIndex = 1;
            this.comboColorStyle.UseCustomerStyle = false;
            this.comboColorStyle.EditValueChanged += new System.EventHandler(this.comboColorStyle_SelectedIndexChanged);
            // 
            // panPic
            // 
            this.panPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPic.Location = new System.Drawing.Point(0, 0);
            this.panPic.Name = "panPic";
            this.panPic.Size = new System.Drawing.Size(279, 327);
            this.panPic.TabIndex = 0;
            this.panPic.Paint += new System.Windows.Forms.PaintEventHandler(this.panPic_Paint);
            this.panPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panPic_MouseMove);
            // 
            // dataGridOtherDemo
            // 
            this.dataGridOtherDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridOtherDemo.Location = new System.Drawing.Point(0, 0);
            this.dataGridOtherDemo.MainView = this.gridView1;
            this.dataGridOtherDemo.Name = "dataGridOtherDemo";
            this.dataGridOtherDemo.Size = new System.Drawing.Size(279, 327);
            this.dataGridOtherDemo.TabIndex = 0;
            this.dataGridOtherDemo.UseCustomerStyle = true;
            this.dataGridOtherDemo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.dataGridOtherDemo;
            this.gridView1.Name = "gridView1";
            this.gridView1.strFilePath = null;
            // 
            // dataGridViewDemo
            // 
            this.dataGridViewDemo.AddScrollRowCount = true;
            this.dataGridViewDemo.AllowUserToAddRows = false;
            this.dataGridViewDemo.AllowUserToDeleteRows = false;
            this.dataGridViewDemo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDemo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDemo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDemo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDemo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDemo.EnableHeadersVisualStyles = false;
            this.dataGridViewDemo.Font = new System.Drawing.Font("新宋体", 9F);
            this.dataGridViewDemo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDemo.MultiSelect = false;
            this.dataGridViewDemo.Name = "dataGridViewDemo";
            this.dataGridViewDemo.ReadOnly = true;
            this.dataGridViewDemo.RowHeadersVisible = false;
            this.dataGridViewDemo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewDemo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDemo.Size = new System.Drawing.Size(279, 327);
            this.dataGridViewDemo.TabIndex = 0;
            this.dataGridViewDemo.TabStop = false;
            this.dataGridViewDemo.UseCustomerStyle = true;
            this.dataGridViewDemo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewDemo_CellFormatting);
            // 
            // cmbType
            // 
            this.cmbType.IsNeedAutoSetColumns = true;
            this.cmbType.IsNeedSetValue = false;
            this.cmbType.Location = new System.Drawing.Point(29, 5);
            this.cmbType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType.Name = "cmbType";
            this.cmbType.NeedResetSize = false;
            this.cmbType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType.Properties.Appearance.Options.UseFont = true;
            this.cmbType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbType.Properties.AutoHeight = false;
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.NullText = "";
            this.cmbType.Size = new System.Drawing.Size(152, 22);
            this.cmbType.TabIndex = 0;
            this.cmbType.UseCustomerStyle = false;
            this.cmbType.EditValueChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // btn_ok
            // 
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_ok.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ok.Location = new System.Drawing.Point(399, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(87, 28);
            this.btn_ok.TabIndex = 80;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseCustomerStyle = false;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btn_close
            // 
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(486, 5);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(87, 28);
            this.btn_close.TabIndex = 81;
            this.btn_close.Text = "取消";
            this.btn_close.UseCustomerStyle = false;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btn_set
            // 
            this.btn_set.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_set.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_set.Location = new System.Drawing.Point(573, 5);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(87, 28);
            this.btn_set.TabIndex = 79;
            this.btn_set.Text = "应用";
            this.btn_set.UseCustomerStyle = false;
            this.btn_set.UseVisualStyleBackColor = true;
            this.btn_set.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "货币";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "最新价";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "成交量";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 70;
            // 
            // btn_reset
            // 
            this.btn_reset.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_reset.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_reset.Location = new System.Drawing.Point(10, 5);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(87, 28);
            this.btn_reset.TabIndex = 83;
            this.btn_reset.Text = "默认值";
            this.btn_reset.UseCustomerStyle = false;
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reDefault_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panel3);
            this.panelControl1.Controls.Add(this.panel2);
            this.panelControl1.Location = new System.Drawing.Point(10, 9);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(279, 360);
            this.panelControl1.TabIndex = 85;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridOtherDemo);
            this.panel3.Controls.Add(this.dataGridViewDemo);
            this.panel3.Controls.Add(this.panPic);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(279, 327);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSolution);
            this.panel2.Controls.Add(this.comboColorStyle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.panel2.Size = new System.Drawing.Size(279, 33);
            this.panel2.TabIndex = 0;
            // 
            // ctl_market_RowHeight
            // 
            this.ctl_market_RowHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_RowHeight.Location = new System.Drawing.Point(200, 186);
            this.ctl_market_RowHeight.Margin = new System.Windows.Forms.Padding(0);
            this.ctl_market_RowHeight.Name = "ctl_market_RowHeight";
            this.ctl_market_RowHeight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctl_market_RowHeight.Properties.Appearance.Options.UseFont = true;
            this.ctl_market_RowHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctl_market_RowHeight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctl_market_RowHeight.Size = new System.Drawing.Size(100, 24);
            this.ctl_market_RowHeight.TabIndex = 1;
            this.ctl_market_RowHeight.Tag = "RowHeight";
            this.ctl_market_RowHeight.SelectedValueChanged += new System.EventHandler(this.ctl_market_RowHeight_SelectedValueChanged);
            // 
            // ctl_default_up_down_mode
            // 
            this.table_market.SetColumnSpan(this.ctl_default_up_down_mode, 3);
            this.ctl_default_up_down_mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_default_up_down_mode.Location = new System.Drawing.Point(200, 217);
            this.ctl_default_up_down_mode.Margin = new System.Windows.Forms.Padding(0);
            this.ctl_default_up_down_mode.Name = "ctl_default_up_down_mode";
            this.ctl_default_up_down_mode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ctl_default_up_down_mode.Properties.Appearance.Options.UseBackColor = true;
            this.ctl_default_up_down_mode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctl_default_up_down_mode.Properties.Columns = 1;
            this.ctl_default_up_down_mode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "红涨 绿跌", true, "RedUp"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "绿涨 红跌", true, "GreenUp")});
            this.ctl_default_up_down_mode.Size = new System.Drawing.Size(300, 52);
            this.ctl_default_up_down_mode.TabIndex = 2;
            this.ctl_default_up_down_mode.Tag = "UpDownColorMode";
            this.ctl_default_up_down_mode.UseCustomerStyle = false;
            this.ctl_default_up_down_mode.SelectedIndexChanged += new System.EventHandler(this.ctl_default_up_down_mode_SelectedIndexChanged);
            // 
            // table_market
            // 
            this.table_market.ColumnCount = 4;
            this.table_market.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.table_market.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.table_market.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.table_market.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.table_market.Controls.Add(this.ctl_default_up_down_mode, 1, 14);
            this.table_market.Controls.Add(this.ctl_market_RowHeight, 1, 12);
            this.table_market.Controls.Add(this.label4, 0, 0);
            this.table_market.Controls.Add(this.ctl_market_font, 1, 0);
            this.table_market.Controls.Add(this.label6, 0, 2);
            this.table_market.Controls.Add(this.ctl_market_HeaderForeColor, 1, 6);
            this.table_market.Controls.Add(this.label7, 0, 6);
            this.table_market.Controls.Add(this.ctl_market_RowForeColor, 1, 2);
            this.table_market.Controls.Add(this.label8, 0, 4);
            this.table_market.Controls.Add(this.label9, 0, 8);
            this.table_market.Controls.Add(this.label10, 0, 10);
            this.table_market.Controls.Add(this.label11, 0, 12);
            this.table_market.Controls.Add(this.label_up_down_color, 0, 14);
            this.table_market.Controls.Add(this.ctl_market_SelectionBackColor, 1, 10);
            this.table_market.Controls.Add(this.ctl_market_RowBackColor, 1, 4);
            this.table_market.Controls.Add(this.ctl_market_HeaderBackColor, 1, 8);
            this.table_market.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_market.Location = new System.Drawing.Point(0, 0);
            this.table_market.Name = "table_market";
            this.table_market.RowCount = 16;
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.table_market.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_market.Size = new System.Drawing.Size(360, 321);
            this.table_market.TabIndex = 87;
            this.table_market.Tag = "MarketGridConfig";
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 26);
            this.label4.TabIndex = 12;
            this.label4.Text = "列表字体";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_market_font
            // 
            this.ctl_market_font.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_font.Font = new System.Drawing.Font("宋体", 9F);
            this.ctl_market_font.Location = new System.Drawing.Point(200, 2);
            this.ctl_market_font.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_font.Name = "ctl_market_font";
            this.ctl_market_font.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_font.TabIndex = 7;
            this.ctl_market_font.Tag = "Font";
            this.ctl_market_font.UseCustomerStyle = false;
            this.ctl_market_font.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 31);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 26);
            this.label6.TabIndex = 14;
            this.label6.Text = "列表文字颜色";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_market_HeaderForeColor
            // 
            this.ctl_market_HeaderForeColor.BackColor = System.Drawing.Color.Red;
            this.ctl_market_HeaderForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_HeaderForeColor.Location = new System.Drawing.Point(200, 95);
            this.ctl_market_HeaderForeColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_HeaderForeColor.Name = "ctl_market_HeaderForeColor";
            this.ctl_market_HeaderForeColor.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_HeaderForeColor.TabIndex = 39;
            this.ctl_market_HeaderForeColor.Tag = "HeaderForeColor";
            this.ctl_market_HeaderForeColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 93);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 26);
            this.label7.TabIndex = 40;
            this.label7.Text = "列头文字颜色";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_market_RowForeColor
            // 
            this.ctl_market_RowForeColor.BackColor = System.Drawing.Color.Red;
            this.ctl_market_RowForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_RowForeColor.Location = new System.Drawing.Point(200, 33);
            this.ctl_market_RowForeColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_RowForeColor.Name = "ctl_market_RowForeColor";
            this.ctl_market_RowForeColor.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_RowForeColor.TabIndex = 13;
            this.ctl_market_RowForeColor.Tag = "RowForeColor";
            this.ctl_market_RowForeColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 62);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 26);
            this.label8.TabIndex = 16;
            this.label8.Text = "列表背景颜色";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(0, 124);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 26);
            this.label9.TabIndex = 18;
            this.label9.Text = "列头背景颜色";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 155);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 26);
            this.label10.TabIndex = 20;
            this.label10.Text = "选中行背景颜色";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(0, 186);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 26);
            this.label11.TabIndex = 22;
            this.label11.Text = "列表行高";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_up_down_color
            // 
            this.label_up_down_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_up_down_color.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_up_down_color.Location = new System.Drawing.Point(0, 217);
            this.label_up_down_color.Margin = new System.Windows.Forms.Padding(0);
            this.label_up_down_color.Name = "label_up_down_color";
            this.label_up_down_color.Size = new System.Drawing.Size(200, 52);
            this.label_up_down_color.TabIndex = 24;
            this.label_up_down_color.Text = "涨跌颜色";
            this.label_up_down_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_market_SelectionBackColor
            // 
            this.ctl_market_SelectionBackColor.BackColor = System.Drawing.Color.Red;
            this.ctl_market_SelectionBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_SelectionBackColor.Location = new System.Drawing.Point(200, 157);
            this.ctl_market_SelectionBackColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_SelectionBackColor.Name = "ctl_market_SelectionBackColor";
            this.ctl_market_SelectionBackColor.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_SelectionBackColor.TabIndex = 19;
            this.ctl_market_SelectionBackColor.Tag = "SelectionBackColor";
            this.ctl_market_SelectionBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_market_RowBackColor
            // 
            this.ctl_market_RowBackColor.BackColor = System.Drawing.Color.Red;
            this.ctl_market_RowBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_RowBackColor.Location = new System.Drawing.Point(200, 64);
            this.ctl_market_RowBackColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_RowBackColor.Name = "ctl_market_RowBackColor";
            this.ctl_market_RowBackColor.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_RowBackColor.TabIndex = 15;
            this.ctl_market_RowBackColor.Tag = "RowBackColor";
            this.ctl_market_RowBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_market_HeaderBackColor
            // 
            this.ctl_market_HeaderBackColor.BackColor = System.Drawing.Color.Red;
            this.ctl_market_HeaderBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_market_HeaderBackColor.Location = new System.Drawing.Point(200, 126);
            this.ctl_market_HeaderBackColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_market_HeaderBackColor.Name = "ctl_market_HeaderBackColor";
            this.ctl_market_HeaderBackColor.Size = new System.Drawing.Size(100, 22);
            this.ctl_market_HeaderBackColor.TabIndex = 17;
            this.ctl_market_HeaderBackColor.Tag = "HeaderBackColor";
            this.ctl_market_HeaderBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // table_chart
            // 
            this.table_chart.ColumnCount = 11;
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.table_chart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.table_chart.Controls.Add(this.ctl_chart_font, 8, 0);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor10, 9, 12);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor5, 9, 10);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor9, 7, 12);
            this.table_chart.Controls.Add(this.label30, 8, 12);
            this.table_chart.Controls.Add(this.label26, 4, 12);
            this.table_chart.Controls.Add(this.label27, 2, 12);
            this.table_chart.Controls.Add(this.label29, 8, 10);
            this.table_chart.Controls.Add(this.label23, 2, 10);
            this.table_chart.Controls.Add(this.label28, 6, 12);
            this.table_chart.Controls.Add(this.label2, 0, 0);
            this.table_chart.Controls.Add(this.label25, 6, 10);
            this.table_chart.Controls.Add(this.label5, 0, 2);
            this.table_chart.Controls.Add(this.ctl_chart_AverageLineColor, 8, 6);
            this.table_chart.Controls.Add(this.ctl_AverageLineColor, 0, 6);
            this.table_chart.Controls.Add(this.ctl_chart_BackColor, 8, 2);
            this.table_chart.Controls.Add(this.ctl_TrendLineColor, 0, 4);
            this.table_chart.Controls.Add(this.label_k_line_color, 0, 8);
            this.table_chart.Controls.Add(this.label18, 0, 10);
            this.table_chart.Controls.Add(this.label19, 0, 12);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor1, 1, 10);
            this.table_chart.Controls.Add(this.ctl_chart_TrendLineColor, 8, 4);
            this.table_chart.Controls.Add(this.label24, 4, 10);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor6, 1, 12);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor2, 3, 10);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor3, 5, 10);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor7, 3, 12);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor8, 5, 12);
            this.table_chart.Controls.Add(this.ctl_chart_LineColor4, 7, 10);
            this.table_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_chart.Location = new System.Drawing.Point(0, 0);
            this.table_chart.Name = "table_chart";
            this.table_chart.RowCount = 14;
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_chart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_chart.Size = new System.Drawing.Size(360, 321);
            this.table_chart.TabIndex = 88;
            this.table_chart.Tag = "ChartConfig";
            // 
            // ctl_chart_font
            // 
            this.table_chart.SetColumnSpan(this.ctl_chart_font, 2);
            this.ctl_chart_font.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_font.Font = new System.Drawing.Font("宋体", 9F);
            this.ctl_chart_font.Location = new System.Drawing.Point(280, 2);
            this.ctl_chart_font.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_font.Name = "ctl_chart_font";
            this.ctl_chart_font.Size = new System.Drawing.Size(70, 22);
            this.ctl_chart_font.TabIndex = 93;
            this.ctl_chart_font.Tag = "Font";
            this.ctl_chart_font.UseCustomerStyle = false;
            this.ctl_chart_font.Visible = false;
            this.ctl_chart_font.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // ctl_chart_LineColor10
            // 
            this.ctl_chart_LineColor10.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor10.Location = new System.Drawing.Point(310, 188);
            this.ctl_chart_LineColor10.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor10.Name = "ctl_chart_LineColor10";
            this.ctl_chart_LineColor10.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor10.TabIndex = 97;
            this.ctl_chart_LineColor10.Tag = "LineColor10";
            this.ctl_chart_LineColor10.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor5
            // 
            this.ctl_chart_LineColor5.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor5.Location = new System.Drawing.Point(310, 157);
            this.ctl_chart_LineColor5.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor5.Name = "ctl_chart_LineColor5";
            this.ctl_chart_LineColor5.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor5.TabIndex = 98;
            this.ctl_chart_LineColor5.Tag = "LineColor5";
            this.ctl_chart_LineColor5.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor9
            // 
            this.ctl_chart_LineColor9.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor9.Location = new System.Drawing.Point(240, 188);
            this.ctl_chart_LineColor9.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor9.Name = "ctl_chart_LineColor9";
            this.ctl_chart_LineColor9.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor9.TabIndex = 99;
            this.ctl_chart_LineColor9.Tag = "LineColor9";
            this.ctl_chart_LineColor9.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label30
            // 
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Location = new System.Drawing.Point(283, 186);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(24, 26);
            this.label30.TabIndex = 90;
            this.label30.Text = "10";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Location = new System.Drawing.Point(143, 186);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 26);
            this.label26.TabIndex = 91;
            this.label26.Text = "8";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Location = new System.Drawing.Point(73, 186);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 26);
            this.label27.TabIndex = 92;
            this.label27.Text = "7";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Location = new System.Drawing.Point(283, 155);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 26);
            this.label29.TabIndex = 94;
            this.label29.Text = "5";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(73, 155);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(24, 26);
            this.label23.TabIndex = 89;
            this.label23.Text = "2";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Location = new System.Drawing.Point(213, 186);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(24, 26);
            this.label28.TabIndex = 93;
            this.label28.Text = "9";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.table_chart.SetColumnSpan(this.label2, 7);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 26);
            this.label2.TabIndex = 12;
            this.label2.Text = "图像文字字体";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // label25
            // 
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Location = new System.Drawing.Point(213, 155);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 26);
            this.label25.TabIndex = 90;
            this.label25.Text = "4";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.table_chart.SetColumnSpan(this.label5, 8);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 31);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(280, 26);
            this.label5.TabIndex = 14;
            this.label5.Text = "图像背景颜色";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_chart_AverageLineColor
            // 
            this.ctl_chart_AverageLineColor.BackColor = System.Drawing.Color.Red;
            this.table_chart.SetColumnSpan(this.ctl_chart_AverageLineColor, 2);
            this.ctl_chart_AverageLineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_AverageLineColor.Location = new System.Drawing.Point(280, 95);
            this.ctl_chart_AverageLineColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_AverageLineColor.Name = "ctl_chart_AverageLineColor";
            this.ctl_chart_AverageLineColor.Size = new System.Drawing.Size(70, 22);
            this.ctl_chart_AverageLineColor.TabIndex = 39;
            this.ctl_chart_AverageLineColor.Tag = "AverageLineColor";
            this.ctl_chart_AverageLineColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_AverageLineColor
            // 
            this.table_chart.SetColumnSpan(this.ctl_AverageLineColor, 8);
            this.ctl_AverageLineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_AverageLineColor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctl_AverageLineColor.Location = new System.Drawing.Point(0, 93);
            this.ctl_AverageLineColor.Margin = new System.Windows.Forms.Padding(0);
            this.ctl_AverageLineColor.Name = "ctl_AverageLineColor";
            this.ctl_AverageLineColor.Size = new System.Drawing.Size(280, 26);
            this.ctl_AverageLineColor.TabIndex = 40;
            this.ctl_AverageLineColor.Text = "分时/Tick图的均线颜色";
            this.ctl_AverageLineColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctl_chart_BackColor
            // 
            this.ctl_chart_BackColor.BackColor = System.Drawing.Color.Red;
            this.table_chart.SetColumnSpan(this.ctl_chart_BackColor, 2);
            this.ctl_chart_BackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_BackColor.Location = new System.Drawing.Point(280, 33);
            this.ctl_chart_BackColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_BackColor.Name = "ctl_chart_BackColor";
            this.ctl_chart_BackColor.Size = new System.Drawing.Size(70, 22);
            this.ctl_chart_BackColor.TabIndex = 13;
            this.ctl_chart_BackColor.Tag = "BackColor";
            this.ctl_chart_BackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_TrendLineColor
            // 
            this.table_chart.SetColumnSpan(this.ctl_TrendLineColor, 8);
            this.ctl_TrendLineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_TrendLineColor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctl_TrendLineColor.Location = new System.Drawing.Point(0, 62);
            this.ctl_TrendLineColor.Margin = new System.Windows.Forms.Padding(0);
            this.ctl_TrendLineColor.Name = "ctl_TrendLineColor";
            this.ctl_TrendLineColor.Size = new System.Drawing.Size(280, 26);
            this.ctl_TrendLineColor.TabIndex = 16;
            this.ctl_TrendLineColor.Text = "分时/Tick图走势线颜色";
            this.ctl_TrendLineColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_k_line_color
            // 
            this.table_chart.SetColumnSpan(this.label_k_line_color, 8);
            this.label_k_line_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_k_line_color.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_k_line_color.Location = new System.Drawing.Point(0, 124);
            this.label_k_line_color.Margin = new System.Windows.Forms.Padding(0);
            this.label_k_line_color.Name = "label_k_line_color";
            this.label_k_line_color.Size = new System.Drawing.Size(280, 26);
            this.label_k_line_color.TabIndex = 18;
            this.label_k_line_color.Text = "K线图指标线颜色";
            this.label_k_line_color.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(0, 155);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 26);
            this.label18.TabIndex = 20;
            this.label18.Text = "1";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(0, 186);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 26);
            this.label19.TabIndex = 22;
            this.label19.Text = "6";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctl_chart_LineColor1
            // 
            this.ctl_chart_LineColor1.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor1.Location = new System.Drawing.Point(30, 157);
            this.ctl_chart_LineColor1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor1.Name = "ctl_chart_LineColor1";
            this.ctl_chart_LineColor1.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor1.TabIndex = 19;
            this.ctl_chart_LineColor1.Tag = "LineColor1";
            this.ctl_chart_LineColor1.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_TrendLineColor
            // 
            this.ctl_chart_TrendLineColor.BackColor = System.Drawing.Color.Red;
            this.table_chart.SetColumnSpan(this.ctl_chart_TrendLineColor, 2);
            this.ctl_chart_TrendLineColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_TrendLineColor.Location = new System.Drawing.Point(280, 64);
            this.ctl_chart_TrendLineColor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_TrendLineColor.Name = "ctl_chart_TrendLineColor";
            this.ctl_chart_TrendLineColor.Size = new System.Drawing.Size(70, 22);
            this.ctl_chart_TrendLineColor.TabIndex = 15;
            this.ctl_chart_TrendLineColor.Tag = "TrendLineColor";
            this.ctl_chart_TrendLineColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Location = new System.Drawing.Point(143, 155);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 26);
            this.label24.TabIndex = 90;
            this.label24.Text = "3";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctl_chart_LineColor6
            // 
            this.ctl_chart_LineColor6.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor6.Location = new System.Drawing.Point(30, 188);
            this.ctl_chart_LineColor6.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor6.Name = "ctl_chart_LineColor6";
            this.ctl_chart_LineColor6.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor6.TabIndex = 95;
            this.ctl_chart_LineColor6.Tag = "LineColor6";
            this.ctl_chart_LineColor6.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor2
            // 
            this.ctl_chart_LineColor2.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor2.Location = new System.Drawing.Point(100, 157);
            this.ctl_chart_LineColor2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor2.Name = "ctl_chart_LineColor2";
            this.ctl_chart_LineColor2.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor2.TabIndex = 96;
            this.ctl_chart_LineColor2.Tag = "LineColor2";
            this.ctl_chart_LineColor2.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor3
            // 
            this.ctl_chart_LineColor3.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor3.Location = new System.Drawing.Point(170, 157);
            this.ctl_chart_LineColor3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor3.Name = "ctl_chart_LineColor3";
            this.ctl_chart_LineColor3.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor3.TabIndex = 97;
            this.ctl_chart_LineColor3.Tag = "LineColor3";
            this.ctl_chart_LineColor3.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor7
            // 
            this.ctl_chart_LineColor7.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor7.Location = new System.Drawing.Point(100, 188);
            this.ctl_chart_LineColor7.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor7.Name = "ctl_chart_LineColor7";
            this.ctl_chart_LineColor7.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor7.TabIndex = 98;
            this.ctl_chart_LineColor7.Tag = "LineColor7";
            this.ctl_chart_LineColor7.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor8
            // 
            this.ctl_chart_LineColor8.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor8.Location = new System.Drawing.Point(170, 188);
            this.ctl_chart_LineColor8.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor8.Name = "ctl_chart_LineColor8";
            this.ctl_chart_LineColor8.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor8.TabIndex = 99;
            this.ctl_chart_LineColor8.Tag = "LineColor8";
            this.ctl_chart_LineColor8.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // ctl_chart_LineColor4
            // 
            this.ctl_chart_LineColor4.BackColor = System.Drawing.Color.Red;
            this.ctl_chart_LineColor4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_chart_LineColor4.Location = new System.Drawing.Point(240, 157);
            this.ctl_chart_LineColor4.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_chart_LineColor4.Name = "ctl_chart_LineColor4";
            this.ctl_chart_LineColor4.Size = new System.Drawing.Size(40, 22);
            this.ctl_chart_LineColor4.TabIndex = 100;
            this.ctl_chart_LineColor4.Tag = "LineColor4";
            this.ctl_chart_LineColor4.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // table_trade
            // 
            this.table_trade.ColumnCount = 3;
            this.table_trade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.table_trade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.table_trade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 362F));
            this.table_trade.Controls.Add(this.ctl_trade_Font);
            this.table_trade.Controls.Add(this.label39, 0, 0);
            this.table_trade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_trade.Location = new System.Drawing.Point(0, 0);
            this.table_trade.Name = "table_trade";
            this.table_trade.RowCount = 2;
            this.table_trade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.table_trade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table_trade.Size = new System.Drawing.Size(360, 321);
            this.table_trade.TabIndex = 89;
            this.table_trade.Tag = "TradeGridConfig";
            // 
            // ctl_trade_Font
            // 
            this.ctl_trade_Font.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_trade_Font.Font = new System.Drawing.Font("宋体", 9F);
            this.ctl_trade_Font.Location = new System.Drawing.Point(135, 2);
            this.ctl_trade_Font.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ctl_trade_Font.Name = "ctl_trade_Font";
            this.ctl_trade_Font.Size = new System.Drawing.Size(123, 22);
            this.ctl_trade_Font.TabIndex = 92;
            this.ctl_trade_Font.Tag = "Font";
            this.ctl_trade_Font.UseCustomerStyle = false;
            this.ctl_trade_Font.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // label39
            // 
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(0, 0);
            this.label39.Margin = new System.Windows.Forms.Padding(0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(135, 26);
            this.label39.TabIndex = 12;
            this.label39.Text = "列表字体";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_btn
            // 
            this.panel_btn.Controls.Add(this.btn_ok);
            this.panel_btn.Controls.Add(this.btn_close);
            this.panel_btn.Controls.Add(this.btn_set);
            this.panel_btn.Controls.Add(this.btn_reset);
            this.panel_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_btn.Location = new System.Drawing.Point(0, 372);
            this.panel_btn.Name = "panel_btn";
            this.panel_btn.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panel_btn.Size = new System.Drawing.Size(670, 38);
            this.panel_btn.TabIndex = 91;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panel4);
            this.panelControl2.Controls.Add(this.flowLayoutPanel2);
            this.panelControl2.Location = new System.Drawing.Point(294, 9);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panelControl2.Size = new System.Drawing.Size(374, 358);
            this.panelControl2.TabIndex = 92;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.table_chart);
            this.panel4.Controls.Add(this.table_market);
            this.panel4.Controls.Add(this.table_trade);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(12, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 321);
            this.panel4.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.cmbType);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(12, 2);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(360, 33);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "方案";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // FormStyleSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 410);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panel_btn);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStyleSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormStyleSetting_Load);
            this.Shown += new System.EventHandler(this.FormSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboColorStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOtherDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_market_RowHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_default_up_down_mode.Properties)).EndInit();
            this.table_market.ResumeLayout(false);
            this.table_chart.ResumeLayout(false);
            this.table_trade.ResumeLayout(false);
            this.panel_btn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_ok;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_close;
        private System.Windows.Forms.Label lblSolution;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboColorStyle;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbType;
        private BaseLib.TelnoRio.Controls.ZDGridBase dataGridViewDemo;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_set;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_reset;
        private System.Windows.Forms.Panel panPic;
        private System.Windows.Forms.Panel panelControl1;
        private System.Windows.Forms.FlowLayoutPanel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.ComboBoxEdit ctl_market_RowHeight;
        private BaseLib.TelnoRio.Controls.ZDRadioGroup ctl_default_up_down_mode;
        private System.Windows.Forms.TableLayoutPanel table_market;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ctl_market_HeaderForeColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label ctl_market_RowForeColor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_up_down_color;
        private System.Windows.Forms.Label ctl_market_SelectionBackColor;
        private System.Windows.Forms.Label ctl_market_RowBackColor;
        private System.Windows.Forms.Label ctl_market_HeaderBackColor;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton ctl_market_font;
        private System.Windows.Forms.TableLayoutPanel table_chart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label ctl_chart_AverageLineColor;
        private System.Windows.Forms.Label ctl_AverageLineColor;
        private System.Windows.Forms.Label ctl_chart_BackColor;
        private System.Windows.Forms.Label ctl_TrendLineColor;
        private System.Windows.Forms.Label label_k_line_color;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label ctl_chart_LineColor1;
        private System.Windows.Forms.Label ctl_chart_TrendLineColor;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label ctl_chart_LineColor4;
        private System.Windows.Forms.Label ctl_chart_LineColor8;
        private System.Windows.Forms.Label ctl_chart_LineColor6;
        private System.Windows.Forms.Label ctl_chart_LineColor2;
        private System.Windows.Forms.Label ctl_chart_LineColor3;
        private System.Windows.Forms.Label ctl_chart_LineColor7;
        private System.Windows.Forms.Label ctl_chart_LineColor10;
        private System.Windows.Forms.Label ctl_chart_LineColor5;
        private System.Windows.Forms.Label ctl_chart_LineColor9;
        private System.Windows.Forms.TableLayoutPanel table_trade;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel_btn;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton ctl_trade_Font;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton ctl_chart_font;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridOtherDemo;
        private BaseLib.TelnoRio.Controls.ZDGridView gridView1;
    }
}
