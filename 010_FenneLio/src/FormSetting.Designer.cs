namespace FenneLio
{
    partial class FormSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabPagePicColor = new System.Windows.Forms.TabPage();
            this.picpanel = new System.Windows.Forms.Panel();
            this.panel_other = new System.Windows.Forms.Panel();
            this.cmbOtherCellHeight = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblColorSample = new System.Windows.Forms.Label();
            this.lblSolution = new System.Windows.Forms.Label();
            this.cmbCellHeight = new System.Windows.Forms.ComboBox();
            this.comboColorStyle = new System.Windows.Forms.ComboBox();
            this.lblCellHeight = new System.Windows.Forms.Label();
            this.lstClg = new System.Windows.Forms.ListBox();
            this.cmbUpDown = new System.Windows.Forms.ComboBox();
            this.lblCat = new System.Windows.Forms.Label();
            this.lblUpDown = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.splitPicColor = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitGrid = new System.Windows.Forms.SplitContainer();
            this.dataGridViewDemo = new BaseLib.DoubleBufferDataGridView();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblNoChange = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.panPic = new System.Windows.Forms.Panel();
            this.pangrid = new System.Windows.Forms.Panel();
            this.dataGridOtherDemo = new BaseLib.DoubleBufferDataGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.chkAutoSaveLayOut = new System.Windows.Forms.CheckBox();
            this.lblSaveLayoutWithExist = new System.Windows.Forms.Label();
            this.chkUseLayout = new System.Windows.Forms.CheckBox();
            this.lblUseLayoutFromStart = new System.Windows.Forms.Label();
            this.lblSaveLogDays2 = new System.Windows.Forms.Label();
            this.txtLogSaveDays = new System.Windows.Forms.TextBox();
            this.lblSaveLogDays = new System.Windows.Forms.Label();
            this.lblAnyMin2 = new System.Windows.Forms.Label();
            this.lblAnyDay2 = new System.Windows.Forms.Label();
            this.lblAnySec2 = new System.Windows.Forms.Label();
            this.chkHiddenPrice = new System.Windows.Forms.CheckBox();
            this.txtMulD = new System.Windows.Forms.TextBox();
            this.txtMulM = new System.Windows.Forms.TextBox();
            this.txtMulS = new System.Windows.Forms.TextBox();
            this.lblHidePrice = new System.Windows.Forms.Label();
            this.lblAnyDay = new System.Windows.Forms.Label();
            this.lblAnyMin = new System.Windows.Forms.Label();
            this.lblAnySec = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_reDefault = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.tabPagePicColor.SuspendLayout();
            this.picpanel.SuspendLayout();
            this.panel_other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPicColor)).BeginInit();
            this.splitPicColor.Panel1.SuspendLayout();
            this.splitPicColor.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitGrid)).BeginInit();
            this.splitGrid.Panel1.SuspendLayout();
            this.splitGrid.Panel2.SuspendLayout();
            this.splitGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).BeginInit();
            this.pangrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOtherDemo)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabPagePicColor);
            this.tabSetting.Controls.Add(this.tabPageSystem);
            this.tabSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabSetting.Location = new System.Drawing.Point(0, 4);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(569, 270);
            this.tabSetting.TabIndex = 0;
            this.tabSetting.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabSetting_Selecting);
            // 
            // tabPagePicColor
            // 
            this.tabPagePicColor.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePicColor.Controls.Add(this.picpanel);
            this.tabPagePicColor.Controls.Add(this.splitPicColor);
            this.tabPagePicColor.Location = new System.Drawing.Point(4, 22);
            this.tabPagePicColor.Name = "tabPagePicColor";
            this.tabPagePicColor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePicColor.Size = new System.Drawing.Size(561, 244);
            this.tabPagePicColor.TabIndex = 0;
            this.tabPagePicColor.Text = "外观设置";
            // 
            // picpanel
            // 
            this.picpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picpanel.Controls.Add(this.panel_other);
            this.picpanel.Controls.Add(this.lblColorSample);
            this.picpanel.Controls.Add(this.lblSolution);
            this.picpanel.Controls.Add(this.cmbCellHeight);
            this.picpanel.Controls.Add(this.comboColorStyle);
            this.picpanel.Controls.Add(this.lblCellHeight);
            this.picpanel.Controls.Add(this.lstClg);
            this.picpanel.Controls.Add(this.cmbUpDown);
            this.picpanel.Controls.Add(this.lblCat);
            this.picpanel.Controls.Add(this.lblUpDown);
            this.picpanel.Controls.Add(this.btnColor);
            this.picpanel.Controls.Add(this.btnFont);
            this.picpanel.Location = new System.Drawing.Point(302, 3);
            this.picpanel.Name = "picpanel";
            this.picpanel.Size = new System.Drawing.Size(258, 238);
            this.picpanel.TabIndex = 8;
            // 
            // panel_other
            // 
            this.panel_other.Controls.Add(this.cmbOtherCellHeight);
            this.panel_other.Controls.Add(this.label1);
            this.panel_other.Location = new System.Drawing.Point(1, 170);
            this.panel_other.Name = "panel_other";
            this.panel_other.Size = new System.Drawing.Size(143, 24);
            this.panel_other.TabIndex = 8;
            // 
            // cmbOtherCellHeight
            // 
            this.cmbOtherCellHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOtherCellHeight.FormattingEnabled = true;
            this.cmbOtherCellHeight.Location = new System.Drawing.Point(66, 2);
            this.cmbOtherCellHeight.Name = "cmbOtherCellHeight";
            this.cmbOtherCellHeight.Size = new System.Drawing.Size(67, 20);
            this.cmbOtherCellHeight.TabIndex = 7;
            this.cmbOtherCellHeight.SelectedIndexChanged += new System.EventHandler(this.cmbOtherCellHeight_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "列表行高";
            // 
            // lblColorSample
            // 
            this.lblColorSample.BackColor = System.Drawing.Color.Red;
            this.lblColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColorSample.Location = new System.Drawing.Point(4, 58);
            this.lblColorSample.Name = "lblColorSample";
            this.lblColorSample.Size = new System.Drawing.Size(55, 9);
            this.lblColorSample.TabIndex = 7;
            // 
            // lblSolution
            // 
            this.lblSolution.AutoSize = true;
            this.lblSolution.Location = new System.Drawing.Point(3, 3);
            this.lblSolution.Name = "lblSolution";
            this.lblSolution.Size = new System.Drawing.Size(29, 12);
            this.lblSolution.TabIndex = 0;
            this.lblSolution.Text = "方案";
            this.lblSolution.Visible = false;
            // 
            // cmbCellHeight
            // 
            this.cmbCellHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCellHeight.FormattingEnabled = true;
            this.cmbCellHeight.Location = new System.Drawing.Point(66, 172);
            this.cmbCellHeight.Name = "cmbCellHeight";
            this.cmbCellHeight.Size = new System.Drawing.Size(67, 20);
            this.cmbCellHeight.TabIndex = 5;
            this.cmbCellHeight.SelectedIndexChanged += new System.EventHandler(this.cmbCellHeight_SelectedIndexChanged);
            // 
            // comboColorStyle
            // 
            this.comboColorStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColorStyle.FormattingEnabled = true;
            this.comboColorStyle.Location = new System.Drawing.Point(65, 3);
            this.comboColorStyle.Name = "comboColorStyle";
            this.comboColorStyle.Size = new System.Drawing.Size(121, 20);
            this.comboColorStyle.TabIndex = 1;
            this.comboColorStyle.Visible = false;
            this.comboColorStyle.SelectedIndexChanged += new System.EventHandler(this.comboColorStyle_SelectedIndexChanged);
            // 
            // lblCellHeight
            // 
            this.lblCellHeight.AutoSize = true;
            this.lblCellHeight.Location = new System.Drawing.Point(4, 174);
            this.lblCellHeight.Name = "lblCellHeight";
            this.lblCellHeight.Size = new System.Drawing.Size(53, 12);
            this.lblCellHeight.TabIndex = 6;
            this.lblCellHeight.Text = "列表行高";
            // 
            // lstClg
            // 
            this.lstClg.FormattingEnabled = true;
            this.lstClg.HorizontalScrollbar = true;
            this.lstClg.ItemHeight = 12;
            this.lstClg.Location = new System.Drawing.Point(66, 29);
            this.lstClg.Name = "lstClg";
            this.lstClg.Size = new System.Drawing.Size(187, 136);
            this.lstClg.TabIndex = 2;
            this.lstClg.SelectedIndexChanged += new System.EventHandler(this.lstClg_SelectedIndexChanged);
            // 
            // cmbUpDown
            // 
            this.cmbUpDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUpDown.FormattingEnabled = true;
            this.cmbUpDown.Location = new System.Drawing.Point(66, 197);
            this.cmbUpDown.Name = "cmbUpDown";
            this.cmbUpDown.Size = new System.Drawing.Size(67, 20);
            this.cmbUpDown.TabIndex = 6;
            this.cmbUpDown.Visible = false;
            this.cmbUpDown.SelectedIndexChanged += new System.EventHandler(this.cmbUpDown_SelectedIndexChanged);
            // 
            // lblCat
            // 
            this.lblCat.AutoSize = true;
            this.lblCat.Location = new System.Drawing.Point(3, 32);
            this.lblCat.Name = "lblCat";
            this.lblCat.Size = new System.Drawing.Size(53, 12);
            this.lblCat.TabIndex = 3;
            this.lblCat.Text = "分项设置";
            // 
            // lblUpDown
            // 
            this.lblUpDown.AutoSize = true;
            this.lblUpDown.Location = new System.Drawing.Point(3, 198);
            this.lblUpDown.Name = "lblUpDown";
            this.lblUpDown.Size = new System.Drawing.Size(53, 12);
            this.lblUpDown.TabIndex = 5;
            this.lblUpDown.Text = "涨跌参照";
            this.lblUpDown.Visible = false;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(2, 70);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(58, 21);
            this.btnColor.TabIndex = 3;
            this.btnColor.Text = "颜色";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(2, 97);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(58, 21);
            this.btnFont.TabIndex = 4;
            this.btnFont.Text = "字体";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // splitPicColor
            // 
            this.splitPicColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitPicColor.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitPicColor.Location = new System.Drawing.Point(3, 3);
            this.splitPicColor.Name = "splitPicColor";
            // 
            // splitPicColor.Panel1
            // 
            this.splitPicColor.Panel1.Controls.Add(this.panel1);
            this.splitPicColor.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitPicColor.Panel2Collapsed = true;
            this.splitPicColor.Panel2MinSize = 0;
            this.splitPicColor.Size = new System.Drawing.Size(297, 238);
            this.splitPicColor.SplitterDistance = 272;
            this.splitPicColor.TabIndex = 0;
            this.splitPicColor.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitGrid);
            this.panel1.Controls.Add(this.panPic);
            this.panel1.Controls.Add(this.pangrid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 210);
            this.panel1.TabIndex = 1;
            // 
            // splitGrid
            // 
            this.splitGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGrid.Location = new System.Drawing.Point(0, 0);
            this.splitGrid.Name = "splitGrid";
            this.splitGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitGrid.Panel1
            // 
            this.splitGrid.Panel1.Controls.Add(this.dataGridViewDemo);
            this.splitGrid.Panel1.Enabled = false;
            // 
            // splitGrid.Panel2
            // 
            this.splitGrid.Panel2.Controls.Add(this.lblDown);
            this.splitGrid.Panel2.Controls.Add(this.lblChange);
            this.splitGrid.Panel2.Controls.Add(this.lblNoChange);
            this.splitGrid.Panel2.Controls.Add(this.lblUp);
            this.splitGrid.Size = new System.Drawing.Size(295, 210);
            this.splitGrid.SplitterDistance = 180;
            this.splitGrid.TabIndex = 0;
            // 
            // dataGridViewDemo
            // 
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
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDemo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDemo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDemo.EnableHeadersVisualStyles = false;
            this.dataGridViewDemo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDemo.MultiSelect = false;
            this.dataGridViewDemo.Name = "dataGridViewDemo";
            this.dataGridViewDemo.ReadOnly = true;
            this.dataGridViewDemo.RowHeadersVisible = false;
            this.dataGridViewDemo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewDemo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDemo.Size = new System.Drawing.Size(293, 178);
            this.dataGridViewDemo.TabIndex = 0;
            this.dataGridViewDemo.TabStop = false;
            // 
            // lblDown
            // 
            this.lblDown.BackColor = System.Drawing.Color.Black;
            this.lblDown.ForeColor = System.Drawing.Color.Green;
            this.lblDown.Location = new System.Drawing.Point(54, 5);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(43, 14);
            this.lblDown.TabIndex = 3;
            this.lblDown.Tag = "9999";
            this.lblDown.Text = "下跌色";
            // 
            // lblChange
            // 
            this.lblChange.BackColor = System.Drawing.Color.Black;
            this.lblChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblChange.Location = new System.Drawing.Point(152, 5);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(43, 14);
            this.lblChange.TabIndex = 2;
            this.lblChange.Tag = "9999";
            this.lblChange.Text = "变动色";
            this.lblChange.Visible = false;
            // 
            // lblNoChange
            // 
            this.lblNoChange.BackColor = System.Drawing.Color.Black;
            this.lblNoChange.ForeColor = System.Drawing.Color.White;
            this.lblNoChange.Location = new System.Drawing.Point(103, 5);
            this.lblNoChange.Name = "lblNoChange";
            this.lblNoChange.Size = new System.Drawing.Size(43, 14);
            this.lblNoChange.TabIndex = 1;
            this.lblNoChange.Tag = "9999";
            this.lblNoChange.Text = "平盘色";
            this.lblNoChange.Visible = false;
            // 
            // lblUp
            // 
            this.lblUp.BackColor = System.Drawing.Color.Black;
            this.lblUp.ForeColor = System.Drawing.Color.Red;
            this.lblUp.Location = new System.Drawing.Point(5, 5);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(43, 14);
            this.lblUp.TabIndex = 0;
            this.lblUp.Tag = "9999";
            this.lblUp.Text = "上涨色";
            // 
            // panPic
            // 
            this.panPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPic.Location = new System.Drawing.Point(0, 0);
            this.panPic.Name = "panPic";
            this.panPic.Size = new System.Drawing.Size(295, 210);
            this.panPic.TabIndex = 0;
            this.panPic.Paint += new System.Windows.Forms.PaintEventHandler(this.panPic_Paint);
            this.panPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panPic_MouseMove);
            // 
            // pangrid
            // 
            this.pangrid.Controls.Add(this.dataGridOtherDemo);
            this.pangrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pangrid.Location = new System.Drawing.Point(0, 0);
            this.pangrid.Name = "pangrid";
            this.pangrid.Size = new System.Drawing.Size(295, 210);
            this.pangrid.TabIndex = 1;
            // 
            // dataGridOtherDemo
            // 
            this.dataGridOtherDemo.AllowUserToAddRows = false;
            this.dataGridOtherDemo.AllowUserToDeleteRows = false;
            this.dataGridOtherDemo.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridOtherDemo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridOtherDemo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridOtherDemo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridOtherDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridOtherDemo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridOtherDemo.EnableHeadersVisualStyles = false;
            this.dataGridOtherDemo.Location = new System.Drawing.Point(0, 0);
            this.dataGridOtherDemo.MultiSelect = false;
            this.dataGridOtherDemo.Name = "dataGridOtherDemo";
            this.dataGridOtherDemo.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridOtherDemo.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridOtherDemo.RowHeadersVisible = false;
            this.dataGridOtherDemo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridOtherDemo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridOtherDemo.Size = new System.Drawing.Size(295, 210);
            this.dataGridOtherDemo.TabIndex = 1;
            this.dataGridOtherDemo.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cmbType);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(295, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(3, 3);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(131, 20);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSystem.Controls.Add(this.chkAutoSaveLayOut);
            this.tabPageSystem.Controls.Add(this.lblSaveLayoutWithExist);
            this.tabPageSystem.Controls.Add(this.chkUseLayout);
            this.tabPageSystem.Controls.Add(this.lblUseLayoutFromStart);
            this.tabPageSystem.Controls.Add(this.lblSaveLogDays2);
            this.tabPageSystem.Controls.Add(this.txtLogSaveDays);
            this.tabPageSystem.Controls.Add(this.lblSaveLogDays);
            this.tabPageSystem.Controls.Add(this.lblAnyMin2);
            this.tabPageSystem.Controls.Add(this.lblAnyDay2);
            this.tabPageSystem.Controls.Add(this.lblAnySec2);
            this.tabPageSystem.Controls.Add(this.chkHiddenPrice);
            this.tabPageSystem.Controls.Add(this.txtMulD);
            this.tabPageSystem.Controls.Add(this.txtMulM);
            this.tabPageSystem.Controls.Add(this.txtMulS);
            this.tabPageSystem.Controls.Add(this.lblHidePrice);
            this.tabPageSystem.Controls.Add(this.lblAnyDay);
            this.tabPageSystem.Controls.Add(this.lblAnyMin);
            this.tabPageSystem.Controls.Add(this.lblAnySec);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(561, 244);
            this.tabPageSystem.TabIndex = 2;
            this.tabPageSystem.Text = "系统参数";
            // 
            // chkAutoSaveLayOut
            // 
            this.chkAutoSaveLayOut.AutoSize = true;
            this.chkAutoSaveLayOut.Checked = true;
            this.chkAutoSaveLayOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoSaveLayOut.Location = new System.Drawing.Point(381, 46);
            this.chkAutoSaveLayOut.Name = "chkAutoSaveLayOut";
            this.chkAutoSaveLayOut.Size = new System.Drawing.Size(15, 14);
            this.chkAutoSaveLayOut.TabIndex = 18;
            this.chkAutoSaveLayOut.UseVisualStyleBackColor = true;
            this.chkAutoSaveLayOut.Visible = false;
            // 
            // lblSaveLayoutWithExist
            // 
            this.lblSaveLayoutWithExist.AutoSize = true;
            this.lblSaveLayoutWithExist.Location = new System.Drawing.Point(261, 46);
            this.lblSaveLayoutWithExist.Name = "lblSaveLayoutWithExist";
            this.lblSaveLayoutWithExist.Size = new System.Drawing.Size(89, 12);
            this.lblSaveLayoutWithExist.TabIndex = 17;
            this.lblSaveLayoutWithExist.Text = "退出时保存布局";
            this.lblSaveLayoutWithExist.Visible = false;
            // 
            // chkUseLayout
            // 
            this.chkUseLayout.AutoSize = true;
            this.chkUseLayout.Checked = true;
            this.chkUseLayout.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseLayout.Location = new System.Drawing.Point(381, 18);
            this.chkUseLayout.Name = "chkUseLayout";
            this.chkUseLayout.Size = new System.Drawing.Size(15, 14);
            this.chkUseLayout.TabIndex = 16;
            this.chkUseLayout.UseVisualStyleBackColor = true;
            this.chkUseLayout.Visible = false;
            // 
            // lblUseLayoutFromStart
            // 
            this.lblUseLayoutFromStart.AutoSize = true;
            this.lblUseLayoutFromStart.Location = new System.Drawing.Point(261, 18);
            this.lblUseLayoutFromStart.Name = "lblUseLayoutFromStart";
            this.lblUseLayoutFromStart.Size = new System.Drawing.Size(89, 12);
            this.lblUseLayoutFromStart.TabIndex = 15;
            this.lblUseLayoutFromStart.Text = "启动时加载布局";
            this.lblUseLayoutFromStart.Visible = false;
            // 
            // lblSaveLogDays2
            // 
            this.lblSaveLogDays2.AutoSize = true;
            this.lblSaveLogDays2.Location = new System.Drawing.Point(154, 129);
            this.lblSaveLogDays2.Name = "lblSaveLogDays2";
            this.lblSaveLogDays2.Size = new System.Drawing.Size(17, 12);
            this.lblSaveLogDays2.TabIndex = 14;
            this.lblSaveLogDays2.Text = "日";
            this.lblSaveLogDays2.Visible = false;
            // 
            // txtLogSaveDays
            // 
            this.txtLogSaveDays.Location = new System.Drawing.Point(100, 128);
            this.txtLogSaveDays.Name = "txtLogSaveDays";
            this.txtLogSaveDays.Size = new System.Drawing.Size(50, 21);
            this.txtLogSaveDays.TabIndex = 13;
            this.txtLogSaveDays.Text = "10";
            this.txtLogSaveDays.Visible = false;
            // 
            // lblSaveLogDays
            // 
            this.lblSaveLogDays.AutoSize = true;
            this.lblSaveLogDays.Location = new System.Drawing.Point(14, 129);
            this.lblSaveLogDays.Name = "lblSaveLogDays";
            this.lblSaveLogDays.Size = new System.Drawing.Size(77, 12);
            this.lblSaveLogDays.TabIndex = 12;
            this.lblSaveLogDays.Text = "日志保存天数";
            this.lblSaveLogDays.Visible = false;
            // 
            // lblAnyMin2
            // 
            this.lblAnyMin2.AutoSize = true;
            this.lblAnyMin2.Location = new System.Drawing.Point(154, 46);
            this.lblAnyMin2.Name = "lblAnyMin2";
            this.lblAnyMin2.Size = new System.Drawing.Size(29, 12);
            this.lblAnyMin2.TabIndex = 11;
            this.lblAnyMin2.Text = "分钟";
            // 
            // lblAnyDay2
            // 
            this.lblAnyDay2.AutoSize = true;
            this.lblAnyDay2.Location = new System.Drawing.Point(154, 74);
            this.lblAnyDay2.Name = "lblAnyDay2";
            this.lblAnyDay2.Size = new System.Drawing.Size(17, 12);
            this.lblAnyDay2.TabIndex = 10;
            this.lblAnyDay2.Text = "日";
            // 
            // lblAnySec2
            // 
            this.lblAnySec2.AutoSize = true;
            this.lblAnySec2.Location = new System.Drawing.Point(154, 18);
            this.lblAnySec2.Name = "lblAnySec2";
            this.lblAnySec2.Size = new System.Drawing.Size(17, 12);
            this.lblAnySec2.TabIndex = 9;
            this.lblAnySec2.Text = "秒";
            // 
            // chkHiddenPrice
            // 
            this.chkHiddenPrice.AutoSize = true;
            this.chkHiddenPrice.Checked = true;
            this.chkHiddenPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHiddenPrice.Location = new System.Drawing.Point(100, 102);
            this.chkHiddenPrice.Name = "chkHiddenPrice";
            this.chkHiddenPrice.Size = new System.Drawing.Size(15, 14);
            this.chkHiddenPrice.TabIndex = 7;
            this.chkHiddenPrice.UseVisualStyleBackColor = true;
            this.chkHiddenPrice.Visible = false;
            // 
            // txtMulD
            // 
            this.txtMulD.Location = new System.Drawing.Point(100, 73);
            this.txtMulD.Name = "txtMulD";
            this.txtMulD.Size = new System.Drawing.Size(50, 21);
            this.txtMulD.TabIndex = 6;
            this.txtMulD.Text = "2";
            // 
            // txtMulM
            // 
            this.txtMulM.Location = new System.Drawing.Point(100, 45);
            this.txtMulM.Name = "txtMulM";
            this.txtMulM.Size = new System.Drawing.Size(50, 21);
            this.txtMulM.TabIndex = 5;
            this.txtMulM.Text = "10";
            // 
            // txtMulS
            // 
            this.txtMulS.Location = new System.Drawing.Point(100, 18);
            this.txtMulS.Name = "txtMulS";
            this.txtMulS.Size = new System.Drawing.Size(50, 21);
            this.txtMulS.TabIndex = 4;
            this.txtMulS.Text = "15";
            // 
            // lblHidePrice
            // 
            this.lblHidePrice.AutoSize = true;
            this.lblHidePrice.Location = new System.Drawing.Point(14, 102);
            this.lblHidePrice.Name = "lblHidePrice";
            this.lblHidePrice.Size = new System.Drawing.Size(77, 12);
            this.lblHidePrice.TabIndex = 3;
            this.lblHidePrice.Text = "显示隐藏价格";
            this.lblHidePrice.Visible = false;
            // 
            // lblAnyDay
            // 
            this.lblAnyDay.AutoSize = true;
            this.lblAnyDay.Location = new System.Drawing.Point(14, 74);
            this.lblAnyDay.Name = "lblAnyDay";
            this.lblAnyDay.Size = new System.Drawing.Size(65, 12);
            this.lblAnyDay.TabIndex = 2;
            this.lblAnyDay.Text = "任意天数线";
            // 
            // lblAnyMin
            // 
            this.lblAnyMin.AutoSize = true;
            this.lblAnyMin.Location = new System.Drawing.Point(14, 46);
            this.lblAnyMin.Name = "lblAnyMin";
            this.lblAnyMin.Size = new System.Drawing.Size(65, 12);
            this.lblAnyMin.TabIndex = 1;
            this.lblAnyMin.Text = "任意分钟线";
            // 
            // lblAnySec
            // 
            this.lblAnySec.AutoSize = true;
            this.lblAnySec.Location = new System.Drawing.Point(14, 18);
            this.lblAnySec.Name = "lblAnySec";
            this.lblAnySec.Size = new System.Drawing.Size(65, 12);
            this.lblAnySec.TabIndex = 0;
            this.lblAnySec.Text = "任意秒钟线";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(386, 274);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 21);
            this.btnConfirm.TabIndex = 80;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(474, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 81;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(6, 274);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 21);
            this.btnDefault.TabIndex = 79;
            this.btnDefault.Text = "重置";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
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
            // btn_reDefault
            // 
            this.btn_reDefault.Location = new System.Drawing.Point(106, 274);
            this.btn_reDefault.Name = "btn_reDefault";
            this.btn_reDefault.Size = new System.Drawing.Size(75, 21);
            this.btn_reDefault.TabIndex = 83;
            this.btn_reDefault.Text = "默认风格";
            this.btn_reDefault.UseVisualStyleBackColor = true;
            this.btn_reDefault.Click += new System.EventHandler(this.btn_reDefault_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 296);
            this.Controls.Add(this.btn_reDefault);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.tabSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选项";
            this.ToolTipText = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSetting_FormClosed);
            this.Shown += new System.EventHandler(this.FormSetting_Shown);
            this.tabSetting.ResumeLayout(false);
            this.tabPagePicColor.ResumeLayout(false);
            this.picpanel.ResumeLayout(false);
            this.picpanel.PerformLayout();
            this.panel_other.ResumeLayout(false);
            this.panel_other.PerformLayout();
            this.splitPicColor.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPicColor)).EndInit();
            this.splitPicColor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitGrid.Panel1.ResumeLayout(false);
            this.splitGrid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitGrid)).EndInit();
            this.splitGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDemo)).EndInit();
            this.pangrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOtherDemo)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage tabPagePicColor;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SplitContainer splitPicColor;
        private System.Windows.Forms.Label lblSolution;
        private System.Windows.Forms.ComboBox comboColorStyle;
        private System.Windows.Forms.ListBox lstClg;
        private System.Windows.Forms.Label lblCat;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitGrid;
        private System.Windows.Forms.Panel panPic;
        private BaseLib.DoubleBufferDataGridView dataGridViewDemo;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUpDown;
        private System.Windows.Forms.ComboBox cmbUpDown;
        private System.Windows.Forms.Label lblCellHeight;
        private System.Windows.Forms.ComboBox cmbCellHeight;
        private System.Windows.Forms.Label lblHidePrice;
        private System.Windows.Forms.Label lblAnyDay;
        private System.Windows.Forms.Label lblAnyMin;
        private System.Windows.Forms.Label lblAnySec;
        private System.Windows.Forms.TextBox txtMulD;
        private System.Windows.Forms.TextBox txtMulM;
        private System.Windows.Forms.TextBox txtMulS;
        private System.Windows.Forms.CheckBox chkHiddenPrice;
        private System.Windows.Forms.Label lblAnySec2;
        private System.Windows.Forms.Label lblAnyMin2;
        private System.Windows.Forms.Label lblAnyDay2;
        private System.Windows.Forms.Label lblColorSample;
        private System.Windows.Forms.Label lblSaveLogDays;
        private System.Windows.Forms.Label lblSaveLogDays2;
        private System.Windows.Forms.TextBox txtLogSaveDays;
        private System.Windows.Forms.Label lblUseLayoutFromStart;
        private System.Windows.Forms.CheckBox chkUseLayout;
        private System.Windows.Forms.Label lblSaveLayoutWithExist;
        private System.Windows.Forms.CheckBox chkAutoSaveLayOut;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Panel picpanel;
        private System.Windows.Forms.Panel pangrid;
        private BaseLib.DoubleBufferDataGridView dataGridOtherDemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblNoChange;
        private System.Windows.Forms.Panel panel_other;
        private System.Windows.Forms.ComboBox cmbOtherCellHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_reDefault;
    }
}
