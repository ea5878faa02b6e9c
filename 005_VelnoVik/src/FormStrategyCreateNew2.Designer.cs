using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
	public partial class FormStrategyCreateNew2 : ZDBaseForm, FormInterface
	{
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.btn_Set = new ZDSimpleButton();
			this.txt_strategyName = new ZDTextEdit();
			this.label_strategyCode = new Label();
			this.label_strategyName = new Label();
			this.txt_strategyCode = new ZDTextEdit();
			this.panel_strategyCreate_topFill_top8 = new Panel();
			this.panelWithCustomBorder2 = new PanelWithCustomBorder();
			this.panel_strategyCreate_topFill_top6 = new Panel();
			this.panel_TimeSetings = new Panel();
			this.groupBox_TimeSetings = new ZDGroupControl();
			this.zdButton_deleteSpan = new ZDSimpleButton();
			this.zdButton_AddtimeSpan = new ZDSimpleButton();
			this.zdButton_TimeTemplate = new ZDSimpleButton();
			this.zdDataGridView_TimeSpan = new ZDDataGridView();
			this.Column1 = new DataGridViewComboBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewComboBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewCheckBoxColumn();
			this.label11 = new Label();
			this.panel_titleTimeSettings = new Panel();
			this.pictureBox_timesettings = new PictureBox();
			this.zdCheckBoxEX_TimeSettings = new ZDCheckEdit();
			this.label4 = new Label();
			this.tableLayoutPanel_ChufaAndMenuAuto = new TableLayoutPanel();
			this.panel_strategyCreate_ChufaTisojian = new PanelWithCustomBorder();
			this.groupBox_HoldCondition = new ZDGroupControl();
			this.chk_2 = new ZDCheckEdit();
			this.chk_3 = new ZDCheckEdit();
			this.chk_1 = new ZDCheckEdit();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.txt_safeDeep = new ZDSpinEdit();
			this.label7 = new Label();
			this.txt_SuportQuantity = new ZDSpinEdit();
			this.label6 = new Label();
			this.label5 = new Label();
			this.txt_mainRange = new ZDSpinEdit();
			this.panel_strategyCreate_topFill_MenuAuto = new Panel();
			this.groupBox_HandsStrategy = new ZDGroupControl();
			this.chk_Beidong_Failed_P_Zhudong = new ZDCheckEdit();
			this.chk_4 = new ZDCheckEdit();
			this.label_msg9 = new Label();
			this.txt_manualPingZhuDongBeyondNum = new ZDSpinEdit();
			this.label_msg10 = new Label();
			this.txt_manualZhuiDanBeyondNum = new ZDSpinEdit();
			this.groupBox_AutoStrategy = new ZDGroupControl();
			this.txt_autoZhuiBeiDongDots = new ZDSpinEdit();
			this.chk_6 = new ZDCheckEdit();
			this.txt_autoPingZhuDongDots = new ZDSpinEdit();
			this.chk_5 = new ZDCheckEdit();
			this.panel_Auto2 = new Panel();
			this.txt_autoZhiSunDot = new ZDSpinEdit();
			this.rdo_3 = new ZDRadioButton();
			this.txt_autoZhiSunPingZhuDongDots = new ZDSpinEdit();
			this.txt_autoZhiSunZhuiBeiDongDots = new ZDSpinEdit();
			this.rdo_4 = new ZDRadioButton();
			this.panel_Auto1 = new Panel();
			this.txt_autoGuaDanSeconds = new ZDSpinEdit();
			this.rdo_1 = new ZDRadioButton();
			this.rdo_2 = new ZDRadioButton();
			this.panel_TitleChuFaStrategy = new Panel();
			this.pictureBox_Zhuidancelue = new PictureBox();
			this.chk_enable = new ZDCheckEdit();
			this.label_Setings = new Label();
			this.label15 = new Label();
			this.btn_cancel = new ZDSimpleButton();
			this.btn_save = new ZDSimpleButton();
			this.panel_strategyCreate_topFill_top3 = new Panel();
			this.groupBox_StrategySettings = new ZDGroupControl();
			this.zdButton3_pictureBox3 = new ZDSimpleButton();
			this.zdButton2_pictureBox2 = new ZDSimpleButton();
			this.zdButton1_pictureBox1 = new ZDSimpleButton();
			this.txt_passive2_lot = new ZDSpinEdit();
			this.txt_active_lot = new ZDSpinEdit();
			this.label_active = new Label();
			this.txt_passive_lot = new ZDSpinEdit();
			this.label_hands = new Label();
			this.txt_passive2_cj = new ZDSpinEdit();
			this.comboBox_triggerMode_1 = new ZDLookUpEdit();
			this.label_Math = new Label();
			this.label_ContractName = new Label();
			this.txt_active_cj = new ZDSpinEdit();
			this.label_priceFormula = new Label();
			this.rdo_difference = new ZDRadioButton();
			this.txt_passive_cj = new ZDSpinEdit();
			this.rdo_parity = new ZDRadioButton();
			this.label_direction_passive2 = new Label();
			this.txt_formula = new ZDTextEdit();
			this.label_cj = new Label();
			this.btn_insertFormula = new ZDSimpleButton();
			this.comboBox_OrderType_TradeStrategy_2 = new ZDLookUpEdit();
			this.label_msg1 = new Label();
			this.comboBox_OrderType_TradeStrategy_1 = new ZDLookUpEdit();
			this.txt_minChange = new ZDSpinEdit();
			this.label_type = new Label();
			this.label_msg2 = new Label();
			this.comboBox_OrderType_TradeStrategy_3 = new ZDLookUpEdit();
			this.btn_direction = new ZDSimpleButton();
			this.txt_active_code = new ZDTextEdit();
			this.txt_maxOrderNum = new ZDSpinEdit();
			this.label_direction_passive = new Label();
			this.label_passive = new Label();
			this.label_direction_active = new Label();
			this.label_msg3 = new Label();
			this.label_passive2 = new Label();
			this.txt_passive_code2 = new ZDTextEdit();
			this.txt_passive_code = new ZDTextEdit();
			this.treeView_codeList = new TreeView();
			this.panel_topLeft2 = new PanelWithCustomBorder();
			this.dgv_StrategyList = new DoubleBufferDataGridView();
			this.label_strategyNameSeted = new Label();
			this.label_doubleSelected = new Label();
			this.panel_top = new PanelWithCustomBorder();
			this.panel_topFill = new PanelWithCustomBorder();
			this.panel_strategyCreate_bottom = new Panel();
			((System.ComponentModel.ISupportInitialize)(this.txt_strategyName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_strategyCode.Properties)).BeginInit();
			this.panel_strategyCreate_topFill_top8.SuspendLayout();
			this.panelWithCustomBorder2.SuspendLayout();
			this.panel_strategyCreate_topFill_top6.SuspendLayout();
			this.panel_TimeSetings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_TimeSetings)).BeginInit();
			this.groupBox_TimeSetings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zdDataGridView_TimeSpan)).BeginInit();
			this.panel_titleTimeSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_timesettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX_TimeSettings.Properties)).BeginInit();
			this.tableLayoutPanel_ChufaAndMenuAuto.SuspendLayout();
			this.panel_strategyCreate_ChufaTisojian.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_HoldCondition)).BeginInit();
			this.groupBox_HoldCondition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chk_2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_safeDeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_SuportQuantity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_mainRange.Properties)).BeginInit();
			this.panel_strategyCreate_topFill_MenuAuto.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_HandsStrategy)).BeginInit();
			this.groupBox_HandsStrategy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chk_Beidong_Failed_P_Zhudong.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_manualPingZhuDongBeyondNum.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_manualZhuiDanBeyondNum.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_AutoStrategy)).BeginInit();
			this.groupBox_AutoStrategy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhuiBeiDongDots.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoPingZhuDongDots.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_5.Properties)).BeginInit();
			this.panel_Auto2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunDot.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunPingZhuDongDots.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunZhuiBeiDongDots.Properties)).BeginInit();
			this.panel_Auto1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoGuaDanSeconds.Properties)).BeginInit();
			this.panel_TitleChuFaStrategy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Zhuidancelue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_enable.Properties)).BeginInit();
			this.panel_strategyCreate_topFill_top3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_StrategySettings)).BeginInit();
			this.groupBox_StrategySettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive2_lot.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_lot.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_lot.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive2_cj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerMode_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_cj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_cj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_formula.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_minChange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_code.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_maxOrderNum.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_code2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_code.Properties)).BeginInit();
			this.panel_topLeft2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
			this.panel_top.SuspendLayout();
			this.panel_topFill.SuspendLayout();
			this.panel_strategyCreate_bottom.SuspendLayout();
			base.SuspendLayout();
			// 
			// btn_Set
			// 
			this.btn_Set.Cursor = Cursors.Hand;
			this.btn_Set.Font = new Font("宋体", 9f);
			this.btn_Set.Location = new Point(527, 29);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new Size(93, 28);
			this.btn_Set.TabIndex = 33;
			this.btn_Set.Text = "预 设";
			this.btn_Set.UseCustomerStyle = false;
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Visible = false;
			this.btn_Set.Click += new EventHandler(this.btn_Set_Click_1);
			// 
			// txt_strategyName
			// 
			this.txt_strategyName.Location = new Point(98, 53);
			this.txt_strategyName.Margin = new Padding(0);
			this.txt_strategyName.Name = "txt_strategyName";

			this.txt_strategyName.NeedResetSize = true;
			// 
			// txt_strategyName.Properties
			// 
			this.txt_strategyName.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_strategyName.Properties.Appearance.Options.UseFont = true;
			this.txt_strategyName.Properties.AutoHeight = false;
			this.txt_strategyName.Size = new Size(353, 22);
			this.txt_strategyName.TabIndex = 3;
			this.txt_strategyName.UseCustomerStyle = false;
			// 
			// label_strategyCode
			// 
			this.label_strategyCode.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_strategyCode.Location = new Point(13, 26);
			this.label_strategyCode.Name = "label_strategyCode";
			this.label_strategyCode.Size = new Size(80, 23);
			this.label_strategyCode.TabIndex = 0;
			this.label_strategyCode.Text = "策略代码：";
			this.label_strategyCode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_strategyName
			// 
			this.label_strategyName.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_strategyName.Location = new Point(13, 53);
			this.label_strategyName.Name = "label_strategyName";
			this.label_strategyName.Size = new Size(80, 28);
			this.label_strategyName.TabIndex = 2;
			this.label_strategyName.Text = "策略名称：";
			this.label_strategyName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_strategyCode
			// 
			this.txt_strategyCode.Location = new Point(98, 24);
			this.txt_strategyCode.Margin = new Padding(0);
			this.txt_strategyCode.Name = "txt_strategyCode";

			this.txt_strategyCode.NeedResetSize = true;
			// 
			// txt_strategyCode.Properties
			// 
			this.txt_strategyCode.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_strategyCode.Properties.Appearance.Options.UseFont = true;
			this.txt_strategyCode.Properties.AutoHeight = false;
			this.txt_strategyCode.Size = new Size(353, 22);
			this.txt_strategyCode.TabIndex = 1;
			this.txt_strategyCode.UseCustomerStyle = false;
			// 
			// panel_strategyCreate_topFill_top8
			// 
			this.panel_strategyCreate_topFill_top8.Controls.Add(this.panelWithCustomBorder2);
			this.panel_strategyCreate_topFill_top8.Dock = DockStyle.Fill;
			this.panel_strategyCreate_topFill_top8.Location = new Point(0, 364);
			this.panel_strategyCreate_topFill_top8.Margin = new Padding(0);
			this.panel_strategyCreate_topFill_top8.Name = "panel_strategyCreate_topFill_top8";
			this.panel_strategyCreate_topFill_top8.Size = new Size(829, 583);
			this.panel_strategyCreate_topFill_top8.TabIndex = 31;
			// 
			// panelWithCustomBorder2
			// 
			this.panelWithCustomBorder2.BorderColor = Color.Silver;
			this.panelWithCustomBorder2.BorderWidth = 1;
			this.panelWithCustomBorder2.Controls.Add(this.panel_strategyCreate_topFill_top6);
			this.panelWithCustomBorder2.Dock = DockStyle.Fill;
			this.panelWithCustomBorder2.DownBorderFlag = false;
			this.panelWithCustomBorder2.LeftBorderFlag = true;
			this.panelWithCustomBorder2.Location = new Point(0, 0);
			this.panelWithCustomBorder2.Margin = new Padding(0);
			this.panelWithCustomBorder2.Name = "panelWithCustomBorder2";
			this.panelWithCustomBorder2.Padding = new Padding(1, 0, 0, 0);
			this.panelWithCustomBorder2.RightBorderFlag = false;
			this.panelWithCustomBorder2.Size = new Size(829, 583);
			this.panelWithCustomBorder2.TabIndex = 72;
			this.panelWithCustomBorder2.UpBorderFlag = false;
			// 
			// panel_strategyCreate_topFill_top6
			// 
			this.panel_strategyCreate_topFill_top6.Controls.Add(this.panel_TimeSetings);
			this.panel_strategyCreate_topFill_top6.Controls.Add(this.panel_titleTimeSettings);
			this.panel_strategyCreate_topFill_top6.Controls.Add(this.tableLayoutPanel_ChufaAndMenuAuto);
			this.panel_strategyCreate_topFill_top6.Controls.Add(this.panel_TitleChuFaStrategy);
			this.panel_strategyCreate_topFill_top6.Controls.Add(this.label15);
			this.panel_strategyCreate_topFill_top6.Dock = DockStyle.Top;
			this.panel_strategyCreate_topFill_top6.Location = new Point(1, 0);
			this.panel_strategyCreate_topFill_top6.Margin = new Padding(0);
			this.panel_strategyCreate_topFill_top6.Name = "panel_strategyCreate_topFill_top6";
			this.panel_strategyCreate_topFill_top6.Size = new Size(828, 662);
			this.panel_strategyCreate_topFill_top6.TabIndex = 71;
			// 
			// panel_TimeSetings
			// 
			this.panel_TimeSetings.AutoScroll = true;
			this.panel_TimeSetings.Controls.Add(this.groupBox_TimeSetings);
			this.panel_TimeSetings.Dock = DockStyle.Top;
			this.panel_TimeSetings.Location = new Point(0, 359);
			this.panel_TimeSetings.Name = "panel_TimeSetings";
			this.panel_TimeSetings.Padding = new Padding(3);
			this.panel_TimeSetings.Size = new Size(828, 267);
			this.panel_TimeSetings.TabIndex = 84;
			// 
			// groupBox_TimeSetings
			// 
			this.groupBox_TimeSetings.Controls.Add(this.zdButton_deleteSpan);
			this.groupBox_TimeSetings.Controls.Add(this.zdButton_AddtimeSpan);
			this.groupBox_TimeSetings.Controls.Add(this.zdButton_TimeTemplate);
			this.groupBox_TimeSetings.Controls.Add(this.zdDataGridView_TimeSpan);
			this.groupBox_TimeSetings.Controls.Add(this.label11);
			this.groupBox_TimeSetings.Dock = DockStyle.Fill;
			this.groupBox_TimeSetings.Location = new Point(3, 3);
			this.groupBox_TimeSetings.Name = "groupBox_TimeSetings";
			this.groupBox_TimeSetings.Size = new Size(822, 261);
			this.groupBox_TimeSetings.TabIndex = 0;
			this.groupBox_TimeSetings.Text = "交易时间设置";
			this.groupBox_TimeSetings.UseCustomerStyle = true;
			// 
			// zdButton_deleteSpan
			// 
			this.zdButton_deleteSpan.Cursor = Cursors.Hand;
			this.zdButton_deleteSpan.Font = new Font("宋体", 9f);
			this.zdButton_deleteSpan.Location = new Point(577, 93);
			this.zdButton_deleteSpan.Name = "zdButton_deleteSpan";
			this.zdButton_deleteSpan.Size = new Size(93, 28);
			this.zdButton_deleteSpan.TabIndex = 24;
			this.zdButton_deleteSpan.Text = "删除";
			this.zdButton_deleteSpan.UseCustomerStyle = true;
			this.zdButton_deleteSpan.Click += new EventHandler(this.zdButton_deleteSpan_Click);
			// 
			// zdButton_AddtimeSpan
			// 
			this.zdButton_AddtimeSpan.Cursor = Cursors.Hand;
			this.zdButton_AddtimeSpan.Font = new Font("宋体", 9f);
			this.zdButton_AddtimeSpan.Location = new Point(577, 58);
			this.zdButton_AddtimeSpan.Name = "zdButton_AddtimeSpan";
			this.zdButton_AddtimeSpan.Size = new Size(93, 28);
			this.zdButton_AddtimeSpan.TabIndex = 23;
			this.zdButton_AddtimeSpan.Text = "插入";
			this.zdButton_AddtimeSpan.UseCustomerStyle = true;
			this.zdButton_AddtimeSpan.Click += new EventHandler(this.zdButton_AddtimeSpan_Click);
			// 
			// zdButton_TimeTemplate
			// 
			this.zdButton_TimeTemplate.Cursor = Cursors.Hand;
			this.zdButton_TimeTemplate.Font = new Font("宋体", 9f);
			this.zdButton_TimeTemplate.Location = new Point(577, 127);
			this.zdButton_TimeTemplate.Name = "zdButton_TimeTemplate";
			this.zdButton_TimeTemplate.Size = new Size(93, 28);
			this.zdButton_TimeTemplate.TabIndex = 22;
			this.zdButton_TimeTemplate.Text = "交易时间模板";
			this.zdButton_TimeTemplate.UseCustomerStyle = true;
			this.zdButton_TimeTemplate.UseVisualStyleBackColor = true;
			this.zdButton_TimeTemplate.Click += new EventHandler(this.zdButton_TimeTemplate_Click);
			// 
			// zdDataGridView_TimeSpan
			// 
			this.zdDataGridView_TimeSpan.brush_back_data = Color.Empty;
			this.zdDataGridView_TimeSpan.brush_font_data = Color.Empty;
			this.zdDataGridView_TimeSpan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.zdDataGridView_TimeSpan.Columns.AddRange(new DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3,
			this.Column4,
			this.Column5});
			this.zdDataGridView_TimeSpan.Font = new Font("新宋体", 9f);
			this.zdDataGridView_TimeSpan.Location = new Point(15, 58);
			this.zdDataGridView_TimeSpan.MultiSelect = false;
			this.zdDataGridView_TimeSpan.Name = "zdDataGridView_TimeSpan";
			this.zdDataGridView_TimeSpan.RowTemplate.Height = 23;
			this.zdDataGridView_TimeSpan.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.zdDataGridView_TimeSpan.Size = new Size(543, 154);
			this.zdDataGridView_TimeSpan.TabIndex = 1;
			this.zdDataGridView_TimeSpan.UseCustomerStyle = true;
			this.zdDataGridView_TimeSpan.CellContentClick += new DataGridViewCellEventHandler(this.zdDataGridView_TimeSpan_CellContentClick);
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "OpenDay";
			this.Column1.FlatStyle = FlatStyle.Flat;
			this.Column1.HeaderText = "开盘";
			this.Column1.Items.AddRange(new object[] {
			"星期一",
			"星期二",
			"星期三",
			"星期四",
			"星期五",
			"星期六",
			"星期天"});
			this.Column1.Name = "Column1";
			this.Column1.Resizable = DataGridViewTriState.True;
			this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "OpenTime";
			this.Column2.HeaderText = "时间";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "CloseDay";
			this.Column3.FlatStyle = FlatStyle.Flat;
			this.Column3.HeaderText = "收盘";
			this.Column3.Items.AddRange(new object[] {
			"星期一",
			"星期二",
			"星期三",
			"星期四",
			"星期五",
			"星期六",
			"星期天"});
			this.Column3.Name = "Column3";
			this.Column3.Resizable = DataGridViewTriState.True;
			this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "CloseTime";
			this.Column4.HeaderText = "时间";
			this.Column4.Name = "Column4";
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "ISCheck";
			this.Column5.FlatStyle = FlatStyle.Flat;
			this.Column5.HeaderText = "时段结束";
			this.Column5.Name = "Column5";
			this.Column5.Resizable = DataGridViewTriState.True;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label11.Location = new Point(15, 31);
			this.label11.Name = "label11";
			this.label11.Size = new Size(53, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = "北京时间";
			this.label11.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel_titleTimeSettings
			// 
			this.panel_titleTimeSettings.Controls.Add(this.pictureBox_timesettings);
			this.panel_titleTimeSettings.Controls.Add(this.zdCheckBoxEX_TimeSettings);
			this.panel_titleTimeSettings.Controls.Add(this.label4);
			this.panel_titleTimeSettings.Dock = DockStyle.Top;
			this.panel_titleTimeSettings.Location = new Point(0, 332);
			this.panel_titleTimeSettings.Name = "panel_titleTimeSettings";
			this.panel_titleTimeSettings.Size = new Size(828, 27);
			this.panel_titleTimeSettings.TabIndex = 86;
			// 
			// pictureBox_timesettings
			// 
			this.pictureBox_timesettings.Image = BaseLib.Properties.GlobalResources.toggleSwitch_off;
			this.pictureBox_timesettings.Location = new Point(790, 6);
			this.pictureBox_timesettings.Name = "pictureBox_timesettings";
			this.pictureBox_timesettings.Size = new Size(12, 16);
			this.pictureBox_timesettings.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox_timesettings.TabIndex = 225;
			this.pictureBox_timesettings.TabStop = false;
			this.pictureBox_timesettings.Click += new EventHandler(this.TimeSetting_Click);
			// 
			// zdCheckBoxEX_TimeSettings
			// 
			this.zdCheckBoxEX_TimeSettings.Location = new Point(185, 3);
			this.zdCheckBoxEX_TimeSettings.Name = "zdCheckBoxEX_TimeSettings";
			// 
			// zdCheckBoxEX_TimeSettings.Properties
			// 
			this.zdCheckBoxEX_TimeSettings.Properties.Appearance.Font = new Font("宋体", 9f);
			this.zdCheckBoxEX_TimeSettings.Properties.Appearance.Options.UseFont = true;
			this.zdCheckBoxEX_TimeSettings.Properties.Caption = "启用";
			this.zdCheckBoxEX_TimeSettings.Size = new Size(71, 19);
			this.zdCheckBoxEX_TimeSettings.TabIndex = 223;
			this.zdCheckBoxEX_TimeSettings.UseCustomerStyle = false;
			this.zdCheckBoxEX_TimeSettings.CheckedChanged += new EventHandler(this.zdCheckBoxEX_TimeSettingsChenged);
			// 
			// label4
			// 
			this.label4.Font = new Font("宋体", 9f);
			this.label4.ForeColor = Color.FromArgb(32, 31, 53);
			this.label4.Location = new Point(15, 5);
			this.label4.Name = "label4";
			this.label4.Size = new Size(113, 20);
			this.label4.TabIndex = 222;
			this.label4.Text = "交易时间设置";
			// 
			// tableLayoutPanel_ChufaAndMenuAuto
			// 
			this.tableLayoutPanel_ChufaAndMenuAuto.ColumnCount = 1;
			this.tableLayoutPanel_ChufaAndMenuAuto.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel_ChufaAndMenuAuto.Controls.Add(this.panel_strategyCreate_ChufaTisojian, 0, 0);
			this.tableLayoutPanel_ChufaAndMenuAuto.Controls.Add(this.panel_strategyCreate_topFill_MenuAuto, 0, 1);
			this.tableLayoutPanel_ChufaAndMenuAuto.Dock = DockStyle.Top;
			this.tableLayoutPanel_ChufaAndMenuAuto.Location = new Point(0, 28);
			this.tableLayoutPanel_ChufaAndMenuAuto.Name = "tableLayoutPanel_ChufaAndMenuAuto";
			this.tableLayoutPanel_ChufaAndMenuAuto.RowCount = 2;
			this.tableLayoutPanel_ChufaAndMenuAuto.RowStyles.Add(new RowStyle(SizeType.Percent, 45.39474f));
			this.tableLayoutPanel_ChufaAndMenuAuto.RowStyles.Add(new RowStyle(SizeType.Percent, 54.60526f));
			this.tableLayoutPanel_ChufaAndMenuAuto.Size = new Size(828, 304);
			this.tableLayoutPanel_ChufaAndMenuAuto.TabIndex = 85;
			// 
			// panel_strategyCreate_ChufaTisojian
			// 
			this.panel_strategyCreate_ChufaTisojian.AutoScroll = true;
			this.panel_strategyCreate_ChufaTisojian.BorderColor = Color.Silver;
			this.panel_strategyCreate_ChufaTisojian.BorderWidth = 1;
			this.panel_strategyCreate_ChufaTisojian.Controls.Add(this.groupBox_HoldCondition);
			this.panel_strategyCreate_ChufaTisojian.Dock = DockStyle.Fill;
			this.panel_strategyCreate_ChufaTisojian.DownBorderFlag = true;
			this.panel_strategyCreate_ChufaTisojian.LeftBorderFlag = false;
			this.panel_strategyCreate_ChufaTisojian.Location = new Point(3, 3);
			this.panel_strategyCreate_ChufaTisojian.Name = "panel_strategyCreate_ChufaTisojian";
			this.panel_strategyCreate_ChufaTisojian.Padding = new Padding(3);
			this.panel_strategyCreate_ChufaTisojian.RightBorderFlag = false;
			this.panel_strategyCreate_ChufaTisojian.Size = new Size(822, 132);
			this.panel_strategyCreate_ChufaTisojian.TabIndex = 30;
			this.panel_strategyCreate_ChufaTisojian.UpBorderFlag = true;
			// 
			// groupBox_HoldCondition
			// 
			this.groupBox_HoldCondition.Controls.Add(this.chk_2);
			this.groupBox_HoldCondition.Controls.Add(this.chk_3);
			this.groupBox_HoldCondition.Controls.Add(this.chk_1);
			this.groupBox_HoldCondition.Controls.Add(this.label10);
			this.groupBox_HoldCondition.Controls.Add(this.label9);
			this.groupBox_HoldCondition.Controls.Add(this.label8);
			this.groupBox_HoldCondition.Controls.Add(this.txt_safeDeep);
			this.groupBox_HoldCondition.Controls.Add(this.label7);
			this.groupBox_HoldCondition.Controls.Add(this.txt_SuportQuantity);
			this.groupBox_HoldCondition.Controls.Add(this.label6);
			this.groupBox_HoldCondition.Controls.Add(this.label5);
			this.groupBox_HoldCondition.Controls.Add(this.txt_mainRange);
			this.groupBox_HoldCondition.Dock = DockStyle.Fill;
			this.groupBox_HoldCondition.Location = new Point(3, 3);
			this.groupBox_HoldCondition.Name = "groupBox_HoldCondition";
			this.groupBox_HoldCondition.Size = new Size(816, 126);
			this.groupBox_HoldCondition.TabIndex = 28;
			this.groupBox_HoldCondition.Text = "触发条件";
			this.groupBox_HoldCondition.UseCustomerStyle = false;
			// 
			// chk_2
			// 
			this.chk_2.Location = new Point(86, 95);
			this.chk_2.Name = "chk_2";
			this.chk_2.Properties.Caption = "";
			this.chk_2.Size = new Size(17, 19);
			this.chk_2.TabIndex = 19;
			this.chk_2.UseCustomerStyle = false;
			this.chk_2.CheckedChanged += new EventHandler(this.CheckedChanged_DUipangua);
			this.chk_2.EnabledChanged += new EventHandler(this.CheckedChanged);
			// 
			// chk_3
			// 
			this.chk_3.Location = new Point(15, 23);
			this.chk_3.Name = "chk_3";
			// 
			// chk_3.Properties
			// 
			this.chk_3.Properties.Appearance.Font = new Font("宋体", 9f);
			this.chk_3.Properties.Appearance.ForeColor = Color.Black;
			this.chk_3.Properties.Appearance.Options.UseFont = true;
			this.chk_3.Properties.Appearance.Options.UseForeColor = true;
			this.chk_3.Properties.AutoHeight = false;
			this.chk_3.Properties.Caption = "主动腿:";
			this.chk_3.Size = new Size(84, 28);
			this.chk_3.TabIndex = 24;
			this.chk_3.UseCustomerStyle = false;
			this.chk_3.CheckedChanged += new EventHandler(this.CheckedChanged_Active);
			this.chk_3.EnabledChanged += new EventHandler(this.CheckedChanged);
			// 
			// chk_1
			// 
			this.chk_1.Location = new Point(15, 58);
			this.chk_1.Name = "chk_1";
			// 
			// chk_1.Properties
			// 
			this.chk_1.Properties.Appearance.Font = new Font("宋体", 9f);
			this.chk_1.Properties.Appearance.ForeColor = Color.Black;
			this.chk_1.Properties.Appearance.Options.UseFont = true;
			this.chk_1.Properties.Appearance.Options.UseForeColor = true;
			this.chk_1.Properties.AutoHeight = false;
			this.chk_1.Properties.Caption = "被动腿:";
			this.chk_1.Size = new Size(84, 28);
			this.chk_1.TabIndex = 22;
			this.chk_1.UseCustomerStyle = false;
			this.chk_1.CheckedChanged += new EventHandler(this.CheckedChanged_Beidong);
			this.chk_1.EnabledChanged += new EventHandler(this.CheckedChanged);
			// 
			// label10
			// 
			this.label10.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label10.Location = new Point(109, 89);
			this.label10.Name = "label10";
			this.label10.Size = new Size(258, 28);
			this.label10.TabIndex = 32;
			this.label10.Text = "对盘挂单量不满足以上设定，被动腿价格增加";
			this.label10.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new Font("宋体", 9f);
			this.label9.Location = new Point(449, 97);
			this.label9.Name = "label9";
			this.label9.Size = new Size(41, 12);
			this.label9.TabIndex = 31;
			this.label9.Text = "点触发";
			this.label9.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new Font("宋体", 9f);
			this.label8.Location = new Point(314, 66);
			this.label8.Name = "label8";
			this.label8.Size = new Size(53, 12);
			this.label8.TabIndex = 30;
			this.label8.Text = "才可触发";
			this.label8.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_safeDeep
			// 
			this.txt_safeDeep.Enabled = false;
			this.txt_safeDeep.Location = new Point(368, 92);
			this.txt_safeDeep.Margin = new Padding(0);
			this.txt_safeDeep.Name = "txt_safeDeep";

			this.txt_safeDeep.NeedResetSize = true;
			// 
			// txt_safeDeep.Properties
			// 
			this.txt_safeDeep.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_safeDeep.Properties.Appearance.Options.UseFont = true;
			this.txt_safeDeep.Properties.AutoHeight = false;
			this.txt_safeDeep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_safeDeep.Properties.IsFloatValue = false;
			this.txt_safeDeep.Properties.Mask.EditMask = "G00";
			this.txt_safeDeep.Size = new Size(73, 22);
			this.txt_safeDeep.SpinEditType = SpinEditType.Quality;
			this.txt_safeDeep.TabIndex = 20;
			this.txt_safeDeep.UseCustomerStyle = false;
			// 
			// label7
			// 
			this.label7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label7.Location = new Point(115, 58);
			this.label7.Name = "label7";
			this.label7.Size = new Size(124, 28);
			this.label7.TabIndex = 29;
			this.label7.Text = "行情对盘挂单量超过";
			this.label7.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_SuportQuantity
			// 
			this.txt_SuportQuantity.Enabled = false;
			this.txt_SuportQuantity.Location = new Point(242, 61);
			this.txt_SuportQuantity.Margin = new Padding(0);
			this.txt_SuportQuantity.Name = "txt_SuportQuantity";

			this.txt_SuportQuantity.NeedResetSize = true;
			// 
			// txt_SuportQuantity.Properties
			// 
			this.txt_SuportQuantity.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_SuportQuantity.Properties.Appearance.Options.UseFont = true;
			this.txt_SuportQuantity.Properties.AutoHeight = false;
			this.txt_SuportQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_SuportQuantity.Properties.IsFloatValue = false;
			this.txt_SuportQuantity.Properties.Mask.EditMask = "G00";
			this.txt_SuportQuantity.Size = new Size(69, 22);
			this.txt_SuportQuantity.SpinEditType = SpinEditType.Quality;
			this.txt_SuportQuantity.TabIndex = 23;
			this.txt_SuportQuantity.UseCustomerStyle = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new Font("宋体", 9f);
			this.label6.Location = new Point(346, 31);
			this.label6.Name = "label6";
			this.label6.Size = new Size(77, 12);
			this.label6.TabIndex = 28;
			this.label6.Text = "点内即可触发";
			this.label6.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(115, 23);
			this.label5.Name = "label5";
			this.label5.Size = new Size(153, 28);
			this.label5.TabIndex = 20;
			this.label5.Text = "计算价格在行情对盘价上下";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_mainRange
			// 
			this.txt_mainRange.Enabled = false;
			this.txt_mainRange.Location = new Point(270, 26);
			this.txt_mainRange.Margin = new Padding(0);
			this.txt_mainRange.Name = "txt_mainRange";

			this.txt_mainRange.NeedResetSize = true;
			// 
			// txt_mainRange.Properties
			// 
			this.txt_mainRange.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_mainRange.Properties.Appearance.Options.UseFont = true;
			this.txt_mainRange.Properties.AutoHeight = false;
			this.txt_mainRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_mainRange.Properties.IsFloatValue = false;
			this.txt_mainRange.Properties.Mask.EditMask = "G00";
			this.txt_mainRange.Size = new Size(69, 22);
			this.txt_mainRange.SpinEditType = SpinEditType.Quality;
			this.txt_mainRange.TabIndex = 26;
			this.txt_mainRange.UseCustomerStyle = false;
			// 
			// panel_strategyCreate_topFill_MenuAuto
			// 
			this.panel_strategyCreate_topFill_MenuAuto.Controls.Add(this.groupBox_HandsStrategy);
			this.panel_strategyCreate_topFill_MenuAuto.Controls.Add(this.groupBox_AutoStrategy);
			this.panel_strategyCreate_topFill_MenuAuto.Dock = DockStyle.Fill;
			this.panel_strategyCreate_topFill_MenuAuto.Location = new Point(3, 141);
			this.panel_strategyCreate_topFill_MenuAuto.Name = "panel_strategyCreate_topFill_MenuAuto";
			this.panel_strategyCreate_topFill_MenuAuto.Padding = new Padding(3);
			this.panel_strategyCreate_topFill_MenuAuto.Size = new Size(822, 160);
			this.panel_strategyCreate_topFill_MenuAuto.TabIndex = 83;
			// 
			// groupBox_HandsStrategy
			// 
			this.groupBox_HandsStrategy.Controls.Add(this.chk_Beidong_Failed_P_Zhudong);
			this.groupBox_HandsStrategy.Controls.Add(this.chk_4);
			this.groupBox_HandsStrategy.Controls.Add(this.label_msg9);
			this.groupBox_HandsStrategy.Controls.Add(this.txt_manualPingZhuDongBeyondNum);
			this.groupBox_HandsStrategy.Controls.Add(this.label_msg10);
			this.groupBox_HandsStrategy.Controls.Add(this.txt_manualZhuiDanBeyondNum);
			this.groupBox_HandsStrategy.Dock = DockStyle.Left;
			this.groupBox_HandsStrategy.Location = new Point(3, 3);
			this.groupBox_HandsStrategy.Name = "groupBox_HandsStrategy";
			this.groupBox_HandsStrategy.Size = new Size(323, 154);
			this.groupBox_HandsStrategy.TabIndex = 93;
			this.groupBox_HandsStrategy.Text = "手动策略";
			this.groupBox_HandsStrategy.UseCustomerStyle = true;
			// 
			// chk_Beidong_Failed_P_Zhudong
			// 
			this.chk_Beidong_Failed_P_Zhudong.Location = new Point(16, 125);
			this.chk_Beidong_Failed_P_Zhudong.Name = "chk_Beidong_Failed_P_Zhudong";
			// 
			// chk_Beidong_Failed_P_Zhudong.Properties
			// 
			this.chk_Beidong_Failed_P_Zhudong.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chk_Beidong_Failed_P_Zhudong.Properties.Appearance.Options.UseFont = true;
			this.chk_Beidong_Failed_P_Zhudong.Properties.Caption = "被动腿下单失败时平主动腿";
			this.chk_Beidong_Failed_P_Zhudong.Size = new Size(252, 19);
			this.chk_Beidong_Failed_P_Zhudong.TabIndex = 45;
			this.chk_Beidong_Failed_P_Zhudong.UseCustomerStyle = false;
			// 
			// chk_4
			// 
			this.chk_4.EditValue = true;
			this.chk_4.Location = new Point(15, 23);
			this.chk_4.Name = "chk_4";
			// 
			// chk_4.Properties
			// 
			this.chk_4.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chk_4.Properties.Appearance.Options.UseFont = true;
			this.chk_4.Properties.Caption = "被动腿挂单超过10秒，自动弹出追单提示";
			this.chk_4.Size = new Size(252, 19);
			this.chk_4.TabIndex = 39;
			this.chk_4.UseCustomerStyle = false;
			// 
			// label_msg9
			// 
			this.label_msg9.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_msg9.Location = new Point(15, 88);
			this.label_msg9.Name = "label_msg9";
			this.label_msg9.Size = new Size(104, 28);
			this.label_msg9.TabIndex = 40;
			this.label_msg9.Text = "平主动时滑点数";
			this.label_msg9.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_manualPingZhuDongBeyondNum
			// 
			this.txt_manualPingZhuDongBeyondNum.Location = new Point(122, 94);
			this.txt_manualPingZhuDongBeyondNum.Margin = new Padding(0);
			this.txt_manualPingZhuDongBeyondNum.Name = "txt_manualPingZhuDongBeyondNum";

			this.txt_manualPingZhuDongBeyondNum.NeedResetSize = true;
			// 
			// txt_manualPingZhuDongBeyondNum.Properties
			// 
			this.txt_manualPingZhuDongBeyondNum.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_manualPingZhuDongBeyondNum.Properties.Appearance.Options.UseFont = true;
			this.txt_manualPingZhuDongBeyondNum.Properties.AutoHeight = false;
			this.txt_manualPingZhuDongBeyondNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_manualPingZhuDongBeyondNum.Properties.IsFloatValue = false;
			this.txt_manualPingZhuDongBeyondNum.Properties.Mask.EditMask = "G00";
			this.txt_manualPingZhuDongBeyondNum.Size = new Size(136, 22);
			this.txt_manualPingZhuDongBeyondNum.SpinEditType = SpinEditType.Quality;
			this.txt_manualPingZhuDongBeyondNum.TabIndex = 41;
			this.txt_manualPingZhuDongBeyondNum.UseCustomerStyle = false;
			// 
			// label_msg10
			// 
			this.label_msg10.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_msg10.Location = new Point(14, 58);
			this.label_msg10.Name = "label_msg10";
			this.label_msg10.Size = new Size(105, 28);
			this.label_msg10.TabIndex = 43;
			this.label_msg10.Text = "追被动时滑点数";
			this.label_msg10.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_manualZhuiDanBeyondNum
			// 
			this.txt_manualZhuiDanBeyondNum.Location = new Point(122, 61);
			this.txt_manualZhuiDanBeyondNum.Margin = new Padding(0);
			this.txt_manualZhuiDanBeyondNum.Name = "txt_manualZhuiDanBeyondNum";

			this.txt_manualZhuiDanBeyondNum.NeedResetSize = true;
			// 
			// txt_manualZhuiDanBeyondNum.Properties
			// 
			this.txt_manualZhuiDanBeyondNum.Properties.Appearance.BackColor = Color.White;
			this.txt_manualZhuiDanBeyondNum.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_manualZhuiDanBeyondNum.Properties.Appearance.Options.UseBackColor = true;
			this.txt_manualZhuiDanBeyondNum.Properties.Appearance.Options.UseFont = true;
			this.txt_manualZhuiDanBeyondNum.Properties.AutoHeight = false;
			this.txt_manualZhuiDanBeyondNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_manualZhuiDanBeyondNum.Properties.IsFloatValue = false;
			this.txt_manualZhuiDanBeyondNum.Properties.Mask.EditMask = "G00";
			this.txt_manualZhuiDanBeyondNum.Size = new Size(136, 22);
			this.txt_manualZhuiDanBeyondNum.SpinEditType = SpinEditType.Quality;
			this.txt_manualZhuiDanBeyondNum.TabIndex = 44;
			this.txt_manualZhuiDanBeyondNum.UseCustomerStyle = false;
			// 
			// groupBox_AutoStrategy
			// 
			this.groupBox_AutoStrategy.Controls.Add(this.txt_autoZhuiBeiDongDots);
			this.groupBox_AutoStrategy.Controls.Add(this.chk_6);
			this.groupBox_AutoStrategy.Controls.Add(this.txt_autoPingZhuDongDots);
			this.groupBox_AutoStrategy.Controls.Add(this.chk_5);
			this.groupBox_AutoStrategy.Controls.Add(this.panel_Auto2);
			this.groupBox_AutoStrategy.Controls.Add(this.panel_Auto1);
			this.groupBox_AutoStrategy.Dock = DockStyle.Right;
			this.groupBox_AutoStrategy.Location = new Point(333, 3);
			this.groupBox_AutoStrategy.Name = "groupBox_AutoStrategy";
			this.groupBox_AutoStrategy.Size = new Size(486, 154);
			this.groupBox_AutoStrategy.TabIndex = 94;
			this.groupBox_AutoStrategy.Text = "自动追单";
			this.groupBox_AutoStrategy.UseCustomerStyle = true;
			// 
			// txt_autoZhuiBeiDongDots
			// 
			this.txt_autoZhuiBeiDongDots.Location = new Point(175, 57);
			this.txt_autoZhuiBeiDongDots.Margin = new Padding(0);
			this.txt_autoZhuiBeiDongDots.Name = "txt_autoZhuiBeiDongDots";

			this.txt_autoZhuiBeiDongDots.NeedResetSize = true;
			// 
			// txt_autoZhuiBeiDongDots.Properties
			// 
			this.txt_autoZhuiBeiDongDots.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoZhuiBeiDongDots.Properties.Appearance.Options.UseFont = true;
			this.txt_autoZhuiBeiDongDots.Properties.AutoHeight = false;
			this.txt_autoZhuiBeiDongDots.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoZhuiBeiDongDots.Properties.IsFloatValue = false;
			this.txt_autoZhuiBeiDongDots.Properties.Mask.EditMask = "G00";
			this.txt_autoZhuiBeiDongDots.Size = new Size(47, 22);
			this.txt_autoZhuiBeiDongDots.SpinEditType = SpinEditType.Quality;
			this.txt_autoZhuiBeiDongDots.TabIndex = 55;
			this.txt_autoZhuiBeiDongDots.UseCustomerStyle = false;
			// 
			// chk_6
			// 
			this.chk_6.Location = new Point(15, 97);
			this.chk_6.Name = "chk_6";
			// 
			// chk_6.Properties
			// 
			this.chk_6.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chk_6.Properties.Appearance.Options.UseFont = true;
			this.chk_6.Properties.Caption = "被动腿亏损超过设定价位";
			this.chk_6.Size = new Size(184, 19);
			this.chk_6.TabIndex = 64;
			this.chk_6.UseCustomerStyle = false;
			this.chk_6.CheckedChanged += new EventHandler(this.CheckPrice);
			// 
			// txt_autoPingZhuDongDots
			// 
			this.txt_autoPingZhuDongDots.Location = new Point(370, 54);
			this.txt_autoPingZhuDongDots.Margin = new Padding(0);
			this.txt_autoPingZhuDongDots.Name = "txt_autoPingZhuDongDots";

			this.txt_autoPingZhuDongDots.NeedResetSize = true;
			// 
			// txt_autoPingZhuDongDots.Properties
			// 
			this.txt_autoPingZhuDongDots.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoPingZhuDongDots.Properties.Appearance.Options.UseFont = true;
			this.txt_autoPingZhuDongDots.Properties.AutoHeight = false;
			this.txt_autoPingZhuDongDots.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoPingZhuDongDots.Properties.IsFloatValue = false;
			this.txt_autoPingZhuDongDots.Properties.Mask.EditMask = "G00";
			this.txt_autoPingZhuDongDots.Size = new Size(47, 22);
			this.txt_autoPingZhuDongDots.SpinEditType = SpinEditType.Quality;
			this.txt_autoPingZhuDongDots.TabIndex = 57;
			this.txt_autoPingZhuDongDots.UseCustomerStyle = false;
			// 
			// chk_5
			// 
			this.chk_5.Location = new Point(15, 28);
			this.chk_5.Name = "chk_5";
			// 
			// chk_5.Properties
			// 
			this.chk_5.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chk_5.Properties.Appearance.Options.UseFont = true;
			this.chk_5.Properties.Caption = "被动腿挂单超过设定时间(秒)";
			this.chk_5.Size = new Size(190, 19);
			this.chk_5.TabIndex = 52;
			this.chk_5.UseCustomerStyle = false;
			this.chk_5.CheckedChanged += new EventHandler(this.CheckTimes);
			// 
			// panel_Auto2
			// 
			this.panel_Auto2.Controls.Add(this.txt_autoZhiSunDot);
			this.panel_Auto2.Controls.Add(this.rdo_3);
			this.panel_Auto2.Controls.Add(this.txt_autoZhiSunPingZhuDongDots);
			this.panel_Auto2.Controls.Add(this.txt_autoZhiSunZhuiBeiDongDots);
			this.panel_Auto2.Controls.Add(this.rdo_4);
			this.panel_Auto2.Location = new Point(2, 82);
			this.panel_Auto2.Name = "panel_Auto2";
			this.panel_Auto2.Size = new Size(482, 69);
			this.panel_Auto2.TabIndex = 70;
			this.panel_Auto2.Paint += new PaintEventHandler(this.Panel_Auto2_Paint);
			// 
			// txt_autoZhiSunDot
			// 
			this.txt_autoZhiSunDot.Enabled = false;
			this.txt_autoZhiSunDot.Location = new Point(204, 12);
			this.txt_autoZhiSunDot.Margin = new Padding(0);
			this.txt_autoZhiSunDot.Name = "txt_autoZhiSunDot";

			this.txt_autoZhiSunDot.NeedResetSize = true;
			// 
			// txt_autoZhiSunDot.Properties
			// 
			this.txt_autoZhiSunDot.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoZhiSunDot.Properties.Appearance.Options.UseFont = true;
			this.txt_autoZhiSunDot.Properties.AutoHeight = false;
			this.txt_autoZhiSunDot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoZhiSunDot.Properties.IsFloatValue = false;
			this.txt_autoZhiSunDot.Properties.Mask.EditMask = "G00";
			this.txt_autoZhiSunDot.Size = new Size(47, 22);
			this.txt_autoZhiSunDot.SpinEditType = SpinEditType.Quality;
			this.txt_autoZhiSunDot.TabIndex = 65;
			this.txt_autoZhiSunDot.UseCustomerStyle = false;
			// 
			// rdo_3
			// 
			this.rdo_3.BackColor = SystemColors.Control;
			this.rdo_3.Checked = true;
			this.rdo_3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_3.Location = new Point(38, 41);
			this.rdo_3.Name = "rdo_3";
			this.rdo_3.ReadOnly = false;
			this.rdo_3.Size = new Size(125, 24);
			this.rdo_3.TabIndex = 62;
			this.rdo_3.TabStop = true;
			this.rdo_3.Text = "追被动，滑点数";
			this.rdo_3.UseVisualStyleBackColor = false;
			this.rdo_3.CheckedChanged += new EventHandler(this.Rdo_3_CheckedChanged);
			// 
			// txt_autoZhiSunPingZhuDongDots
			// 
			this.txt_autoZhiSunPingZhuDongDots.Location = new Point(370, 40);
			this.txt_autoZhiSunPingZhuDongDots.Margin = new Padding(0);
			this.txt_autoZhiSunPingZhuDongDots.Name = "txt_autoZhiSunPingZhuDongDots";

			this.txt_autoZhiSunPingZhuDongDots.NeedResetSize = true;
			// 
			// txt_autoZhiSunPingZhuDongDots.Properties
			// 
			this.txt_autoZhiSunPingZhuDongDots.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoZhiSunPingZhuDongDots.Properties.Appearance.Options.UseFont = true;
			this.txt_autoZhiSunPingZhuDongDots.Properties.AutoHeight = false;
			this.txt_autoZhiSunPingZhuDongDots.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoZhiSunPingZhuDongDots.Properties.IsFloatValue = false;
			this.txt_autoZhiSunPingZhuDongDots.Properties.Mask.EditMask = "G00";
			this.txt_autoZhiSunPingZhuDongDots.Size = new Size(47, 22);
			this.txt_autoZhiSunPingZhuDongDots.SpinEditType = SpinEditType.Quality;
			this.txt_autoZhiSunPingZhuDongDots.TabIndex = 69;
			this.txt_autoZhiSunPingZhuDongDots.UseCustomerStyle = false;
			// 
			// txt_autoZhiSunZhuiBeiDongDots
			// 
			this.txt_autoZhiSunZhuiBeiDongDots.Location = new Point(175, 40);
			this.txt_autoZhiSunZhuiBeiDongDots.Margin = new Padding(0);
			this.txt_autoZhiSunZhuiBeiDongDots.Name = "txt_autoZhiSunZhuiBeiDongDots";

			this.txt_autoZhiSunZhuiBeiDongDots.NeedResetSize = true;
			// 
			// txt_autoZhiSunZhuiBeiDongDots.Properties
			// 
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.Appearance.Options.UseFont = true;
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.AutoHeight = false;
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.IsFloatValue = false;
			this.txt_autoZhiSunZhuiBeiDongDots.Properties.Mask.EditMask = "G00";
			this.txt_autoZhiSunZhuiBeiDongDots.Size = new Size(47, 22);
			this.txt_autoZhiSunZhuiBeiDongDots.SpinEditType = SpinEditType.Quality;
			this.txt_autoZhiSunZhuiBeiDongDots.TabIndex = 67;
			this.txt_autoZhiSunZhuiBeiDongDots.UseCustomerStyle = false;
			// 
			// rdo_4
			// 
			this.rdo_4.BackColor = SystemColors.Control;
			this.rdo_4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_4.Location = new Point(242, 37);
			this.rdo_4.Name = "rdo_4";
			this.rdo_4.ReadOnly = false;
			this.rdo_4.Size = new Size(125, 28);
			this.rdo_4.TabIndex = 63;
			this.rdo_4.Text = "平主动，滑点数";
			this.rdo_4.UseVisualStyleBackColor = false;
			// 
			// panel_Auto1
			// 
			this.panel_Auto1.Controls.Add(this.txt_autoGuaDanSeconds);
			this.panel_Auto1.Controls.Add(this.rdo_1);
			this.panel_Auto1.Controls.Add(this.rdo_2);
			this.panel_Auto1.Dock = DockStyle.Top;
			this.panel_Auto1.Location = new Point(2, 21);
			this.panel_Auto1.Name = "panel_Auto1";
			this.panel_Auto1.Size = new Size(482, 65);
			this.panel_Auto1.TabIndex = 71;
			// 
			// txt_autoGuaDanSeconds
			// 
			this.txt_autoGuaDanSeconds.Enabled = false;
			this.txt_autoGuaDanSeconds.Location = new Point(206, 5);
			this.txt_autoGuaDanSeconds.Margin = new Padding(0);
			this.txt_autoGuaDanSeconds.Name = "txt_autoGuaDanSeconds";

			this.txt_autoGuaDanSeconds.NeedResetSize = true;
			// 
			// txt_autoGuaDanSeconds.Properties
			// 
			this.txt_autoGuaDanSeconds.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_autoGuaDanSeconds.Properties.Appearance.Options.UseFont = true;
			this.txt_autoGuaDanSeconds.Properties.AutoHeight = false;
			this.txt_autoGuaDanSeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_autoGuaDanSeconds.Properties.IsFloatValue = false;
			this.txt_autoGuaDanSeconds.Properties.Mask.EditMask = "G00";
			this.txt_autoGuaDanSeconds.Size = new Size(47, 22);
			this.txt_autoGuaDanSeconds.SpinEditType = SpinEditType.Quality;
			this.txt_autoGuaDanSeconds.TabIndex = 53;
			this.txt_autoGuaDanSeconds.UseCustomerStyle = false;
			// 
			// rdo_1
			// 
			this.rdo_1.Checked = true;
			this.rdo_1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_1.Location = new Point(38, 35);
			this.rdo_1.Name = "rdo_1";
			this.rdo_1.ReadOnly = false;
			this.rdo_1.Size = new Size(117, 25);
			this.rdo_1.TabIndex = 50;
			this.rdo_1.TabStop = true;
			this.rdo_1.Text = "追被动，滑点数";
			this.rdo_1.UseVisualStyleBackColor = false;
			// 
			// rdo_2
			// 
			this.rdo_2.BackColor = SystemColors.Control;
			this.rdo_2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_2.Location = new Point(241, 31);
			this.rdo_2.Name = "rdo_2";
			this.rdo_2.ReadOnly = false;
			this.rdo_2.Size = new Size(111, 28);
			this.rdo_2.TabIndex = 51;
			this.rdo_2.Text = "平主动，滑点数";
			this.rdo_2.UseVisualStyleBackColor = false;
			// 
			// panel_TitleChuFaStrategy
			// 
			this.panel_TitleChuFaStrategy.Controls.Add(this.pictureBox_Zhuidancelue);
			this.panel_TitleChuFaStrategy.Controls.Add(this.chk_enable);
			this.panel_TitleChuFaStrategy.Controls.Add(this.label_Setings);
			this.panel_TitleChuFaStrategy.Dock = DockStyle.Top;
			this.panel_TitleChuFaStrategy.Location = new Point(0, 0);
			this.panel_TitleChuFaStrategy.Name = "panel_TitleChuFaStrategy";
			this.panel_TitleChuFaStrategy.Size = new Size(828, 28);
			this.panel_TitleChuFaStrategy.TabIndex = 84;
			// 
			// pictureBox_Zhuidancelue
			// 
			this.pictureBox_Zhuidancelue.Image = BaseLib.Properties.GlobalResources.toggleSwitch_off;
			this.pictureBox_Zhuidancelue.Location = new Point(790, 6);
			this.pictureBox_Zhuidancelue.Name = "pictureBox_Zhuidancelue";
			this.pictureBox_Zhuidancelue.Size = new Size(12, 19);
			this.pictureBox_Zhuidancelue.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox_Zhuidancelue.TabIndex = 222;
			this.pictureBox_Zhuidancelue.TabStop = false;
			this.pictureBox_Zhuidancelue.Click += new EventHandler(this.ChuFaAndStrategy_Click);
			// 
			// chk_enable
			// 
			this.chk_enable.EditValue = true;
			this.chk_enable.Location = new Point(185, 3);
			this.chk_enable.Name = "chk_enable";
			// 
			// chk_enable.Properties
			// 
			this.chk_enable.Properties.Appearance.Font = new Font("宋体", 9f);
			this.chk_enable.Properties.Appearance.Options.UseFont = true;
			this.chk_enable.Properties.Caption = "启用";
			this.chk_enable.Size = new Size(71, 19);
			this.chk_enable.TabIndex = 20;
			this.chk_enable.UseCustomerStyle = false;
			this.chk_enable.CheckedChanged += new EventHandler(this.CheckedChanged);
			// 
			// label_Setings
			// 
			this.label_Setings.Font = new Font("宋体", 9f);
			this.label_Setings.ForeColor = Color.FromArgb(32, 31, 53);
			this.label_Setings.Location = new Point(15, 5);
			this.label_Setings.Name = "label_Setings";
			this.label_Setings.Size = new Size(146, 18);
			this.label_Setings.TabIndex = 218;
			this.label_Setings.Text = "触发条件&追单策略\r\n";
			this.label_Setings.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Setings.Click += new EventHandler(this.BetterSettingClick);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new Point(159, 31);
			this.label15.Name = "label15";
			this.label15.Size = new Size(0, 14);
			this.label15.TabIndex = 44;
			// 
			// btn_cancel
			// 
			this.btn_cancel.Cursor = Cursors.Hand;
			this.btn_cancel.Font = new Font("宋体", 9f);
			this.btn_cancel.Location = new Point(879, 7);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new Size(93, 28);
			this.btn_cancel.TabIndex = 29;
			this.btn_cancel.Text = "关闭";
			this.btn_cancel.UseCustomerStyle = false;
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new EventHandler(this.btn_Cancel_Click);
			// 
			// btn_save
			// 
			this.btn_save.Cursor = Cursors.Hand;
			this.btn_save.Font = new Font("宋体", 9f);
			this.btn_save.Location = new Point(731, 7);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new Size(93, 28);
			this.btn_save.TabIndex = 8;
			this.btn_save.Text = "保存";
			this.btn_save.UseCustomerStyle = false;
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new EventHandler(this.btn_save_Click);
			// 
			// panel_strategyCreate_topFill_top3
			// 
			this.panel_strategyCreate_topFill_top3.BackColor = Color.Transparent;
			this.panel_strategyCreate_topFill_top3.Controls.Add(this.groupBox_StrategySettings);
			this.panel_strategyCreate_topFill_top3.Dock = DockStyle.Top;
			this.panel_strategyCreate_topFill_top3.Location = new Point(0, 0);
			this.panel_strategyCreate_topFill_top3.Margin = new Padding(0);
			this.panel_strategyCreate_topFill_top3.Name = "panel_strategyCreate_topFill_top3";
			this.panel_strategyCreate_topFill_top3.Size = new Size(829, 364);
			this.panel_strategyCreate_topFill_top3.TabIndex = 15;
			this.panel_strategyCreate_topFill_top3.Click += new EventHandler(this.TimeSetting_Click);
			// 
			// groupBox_StrategySettings
			// 
			this.groupBox_StrategySettings.Controls.Add(this.zdButton3_pictureBox3);
			this.groupBox_StrategySettings.Controls.Add(this.zdButton2_pictureBox2);
			this.groupBox_StrategySettings.Controls.Add(this.zdButton1_pictureBox1);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive2_lot);
			this.groupBox_StrategySettings.Controls.Add(this.txt_strategyName);
			this.groupBox_StrategySettings.Controls.Add(this.txt_active_lot);
			this.groupBox_StrategySettings.Controls.Add(this.txt_strategyCode);
			this.groupBox_StrategySettings.Controls.Add(this.label_active);
			this.groupBox_StrategySettings.Controls.Add(this.label_strategyName);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive_lot);
			this.groupBox_StrategySettings.Controls.Add(this.label_strategyCode);
			this.groupBox_StrategySettings.Controls.Add(this.label_hands);
			this.groupBox_StrategySettings.Controls.Add(this.btn_Set);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive2_cj);
			this.groupBox_StrategySettings.Controls.Add(this.comboBox_triggerMode_1);
			this.groupBox_StrategySettings.Controls.Add(this.label_Math);
			this.groupBox_StrategySettings.Controls.Add(this.label_ContractName);
			this.groupBox_StrategySettings.Controls.Add(this.txt_active_cj);
			this.groupBox_StrategySettings.Controls.Add(this.label_priceFormula);
			this.groupBox_StrategySettings.Controls.Add(this.rdo_difference);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive_cj);
			this.groupBox_StrategySettings.Controls.Add(this.rdo_parity);
			this.groupBox_StrategySettings.Controls.Add(this.label_direction_passive2);
			this.groupBox_StrategySettings.Controls.Add(this.txt_formula);
			this.groupBox_StrategySettings.Controls.Add(this.label_cj);
			this.groupBox_StrategySettings.Controls.Add(this.btn_insertFormula);
			this.groupBox_StrategySettings.Controls.Add(this.comboBox_OrderType_TradeStrategy_2);
			this.groupBox_StrategySettings.Controls.Add(this.label_msg1);
			this.groupBox_StrategySettings.Controls.Add(this.comboBox_OrderType_TradeStrategy_1);
			this.groupBox_StrategySettings.Controls.Add(this.txt_minChange);
			this.groupBox_StrategySettings.Controls.Add(this.label_type);
			this.groupBox_StrategySettings.Controls.Add(this.label_msg2);
			this.groupBox_StrategySettings.Controls.Add(this.comboBox_OrderType_TradeStrategy_3);
			this.groupBox_StrategySettings.Controls.Add(this.btn_direction);
			this.groupBox_StrategySettings.Controls.Add(this.txt_active_code);
			this.groupBox_StrategySettings.Controls.Add(this.txt_maxOrderNum);
			this.groupBox_StrategySettings.Controls.Add(this.label_direction_passive);
			this.groupBox_StrategySettings.Controls.Add(this.label_passive);
			this.groupBox_StrategySettings.Controls.Add(this.label_direction_active);
			this.groupBox_StrategySettings.Controls.Add(this.label_msg3);
			this.groupBox_StrategySettings.Controls.Add(this.label_passive2);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive_code2);
			this.groupBox_StrategySettings.Controls.Add(this.txt_passive_code);
			this.groupBox_StrategySettings.Dock = DockStyle.Fill;
			this.groupBox_StrategySettings.Location = new Point(0, 0);
			this.groupBox_StrategySettings.Name = "groupBox_StrategySettings";
			this.groupBox_StrategySettings.Size = new Size(829, 364);
			this.groupBox_StrategySettings.TabIndex = 220;
			this.groupBox_StrategySettings.Text = "策略设置";
			this.groupBox_StrategySettings.UseCustomerStyle = true;
			// 
			// zdButton3_pictureBox3
			// 
			this.zdButton3_pictureBox3.Cursor = Cursors.Hand;
			this.zdButton3_pictureBox3.Font = new Font("宋体", 9f);
			this.zdButton3_pictureBox3.Location = new Point(170, 184);
			this.zdButton3_pictureBox3.Margin = new Padding(0);
			this.zdButton3_pictureBox3.Name = "zdButton3_pictureBox3";
			this.zdButton3_pictureBox3.Size = new Size(25, 25);
			this.zdButton3_pictureBox3.TabIndex = 225;
			this.zdButton3_pictureBox3.Text = "X";
			this.zdButton3_pictureBox3.UseCustomerStyle = false;
			this.zdButton3_pictureBox3.UseVisualStyleBackColor = true;
			this.zdButton3_pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
			// 
			// zdButton2_pictureBox2
			// 
			this.zdButton2_pictureBox2.Cursor = Cursors.Hand;
			this.zdButton2_pictureBox2.Font = new Font("宋体", 9f);
			this.zdButton2_pictureBox2.Location = new Point(170, 156);
			this.zdButton2_pictureBox2.Margin = new Padding(0);
			this.zdButton2_pictureBox2.Name = "zdButton2_pictureBox2";
			this.zdButton2_pictureBox2.Size = new Size(25, 25);
			this.zdButton2_pictureBox2.TabIndex = 224;
			this.zdButton2_pictureBox2.Text = "X";
			this.zdButton2_pictureBox2.UseCustomerStyle = false;
			this.zdButton2_pictureBox2.UseVisualStyleBackColor = true;
			this.zdButton2_pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
			// 
			// zdButton1_pictureBox1
			// 
			this.zdButton1_pictureBox1.Cursor = Cursors.Hand;
			this.zdButton1_pictureBox1.Font = new Font("宋体", 9f);
			this.zdButton1_pictureBox1.Location = new Point(170, 127);
			this.zdButton1_pictureBox1.Margin = new Padding(0);
			this.zdButton1_pictureBox1.Name = "zdButton1_pictureBox1";
			this.zdButton1_pictureBox1.Size = new Size(25, 25);
			this.zdButton1_pictureBox1.TabIndex = 223;
			this.zdButton1_pictureBox1.Text = "X";
			this.zdButton1_pictureBox1.UseCustomerStyle = false;
			this.zdButton1_pictureBox1.UseVisualStyleBackColor = true;
			this.zdButton1_pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			// 
			// txt_passive2_lot
			// 
			this.txt_passive2_lot.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txt_passive2_lot.Location = new Point(355, 187);
			this.txt_passive2_lot.Margin = new Padding(0);
			this.txt_passive2_lot.Name = "txt_passive2_lot";

			this.txt_passive2_lot.NeedResetSize = true;
			// 
			// txt_passive2_lot.Properties
			// 
			this.txt_passive2_lot.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive2_lot.Properties.Appearance.Options.UseFont = true;
			this.txt_passive2_lot.Properties.AutoHeight = false;
			this.txt_passive2_lot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_passive2_lot.Properties.IsFloatValue = false;
			this.txt_passive2_lot.Properties.Mask.EditMask = "G00";
			this.txt_passive2_lot.Size = new Size(66, 22);
			this.txt_passive2_lot.SpinEditType = SpinEditType.Quality;
			this.txt_passive2_lot.TabIndex = 133;
			this.txt_passive2_lot.UseCustomerStyle = false;
			// 
			// txt_active_lot
			// 
			this.txt_active_lot.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txt_active_lot.Location = new Point(355, 130);
			this.txt_active_lot.Margin = new Padding(0);
			this.txt_active_lot.Name = "txt_active_lot";

			this.txt_active_lot.NeedResetSize = true;
			// 
			// txt_active_lot.Properties
			// 
			this.txt_active_lot.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_active_lot.Properties.Appearance.Options.UseFont = true;
			this.txt_active_lot.Properties.AutoHeight = false;
			this.txt_active_lot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_active_lot.Properties.IsFloatValue = false;
			this.txt_active_lot.Properties.Mask.EditMask = "G00";
			this.txt_active_lot.Size = new Size(66, 22);
			this.txt_active_lot.SpinEditType = SpinEditType.Quality;
			this.txt_active_lot.TabIndex = 121;
			this.txt_active_lot.UseCustomerStyle = false;
			// 
			// label_active
			// 
			this.label_active.AutoSize = true;
			this.label_active.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_active.Location = new Point(18, 134);
			this.label_active.Name = "label_active";
			this.label_active.Size = new Size(29, 12);
			this.label_active.TabIndex = 2;
			this.label_active.Text = "主动";
			this.label_active.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_passive_lot
			// 
			this.txt_passive_lot.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txt_passive_lot.Location = new Point(355, 159);
			this.txt_passive_lot.Margin = new Padding(0);
			this.txt_passive_lot.Name = "txt_passive_lot";

			this.txt_passive_lot.NeedResetSize = true;
			// 
			// txt_passive_lot.Properties
			// 
			this.txt_passive_lot.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive_lot.Properties.Appearance.Options.UseFont = true;
			this.txt_passive_lot.Properties.AutoHeight = false;
			this.txt_passive_lot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_passive_lot.Properties.IsFloatValue = false;
			this.txt_passive_lot.Properties.Mask.EditMask = "G00";
			this.txt_passive_lot.Size = new Size(66, 22);
			this.txt_passive_lot.SpinEditType = SpinEditType.Quality;
			this.txt_passive_lot.TabIndex = 123;
			this.txt_passive_lot.UseCustomerStyle = false;
			// 
			// label_hands
			// 
			this.label_hands.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_hands.Location = new Point(362, 94);
			this.label_hands.Name = "label_hands";
			this.label_hands.Size = new Size(61, 29);
			this.label_hands.TabIndex = 125;
			this.label_hands.Text = "手数";
			this.label_hands.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txt_passive2_cj
			// 
			this.txt_passive2_cj.CanFuShu = true;
			this.txt_passive2_cj.Location = new Point(432, 187);
			this.txt_passive2_cj.Margin = new Padding(0);
			this.txt_passive2_cj.Name = "txt_passive2_cj";

			this.txt_passive2_cj.NeedResetSize = true;
			// 
			// txt_passive2_cj.Properties
			// 
			this.txt_passive2_cj.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive2_cj.Properties.Appearance.Options.UseFont = true;
			this.txt_passive2_cj.Properties.AutoHeight = false;
			this.txt_passive2_cj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_passive2_cj.Properties.IsFloatValue = false;
			this.txt_passive2_cj.Properties.Mask.EditMask = "G00";
			this.txt_passive2_cj.Size = new Size(70, 22);
			this.txt_passive2_cj.SpinEditType = SpinEditType.Quality;
			this.txt_passive2_cj.TabIndex = 128;
			this.txt_passive2_cj.UseCustomerStyle = false;
			// 
			// comboBox_triggerMode_1
			// 
			this.comboBox_triggerMode_1.IsNeedSetValue = true;
			this.comboBox_triggerMode_1.Location = new Point(235, 327);
			this.comboBox_triggerMode_1.Margin = new Padding(0);
			this.comboBox_triggerMode_1.Name = "comboBox_triggerMode_1";

			this.comboBox_triggerMode_1.NeedResetSize = true;
			// 
			// comboBox_triggerMode_1.Properties
			// 
			this.comboBox_triggerMode_1.Properties.Appearance.BackColor = Color.White;
			this.comboBox_triggerMode_1.Properties.Appearance.Font = new Font("宋体", 9f);
			this.comboBox_triggerMode_1.Properties.Appearance.Options.UseBackColor = true;
			this.comboBox_triggerMode_1.Properties.Appearance.Options.UseFont = true;
			this.comboBox_triggerMode_1.Properties.AppearanceDropDown.Font = new Font("宋体", 9f);
			this.comboBox_triggerMode_1.Properties.AppearanceDropDown.Options.UseFont = true;
			this.comboBox_triggerMode_1.Properties.AutoHeight = false;
			this.comboBox_triggerMode_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBox_triggerMode_1.Properties.NullText = "";
			this.comboBox_triggerMode_1.Size = new Size(170, 22);
			this.comboBox_triggerMode_1.TabIndex = 213;
			this.comboBox_triggerMode_1.UseCustomerStyle = false;
			// 
			// label_Math
			// 
			this.label_Math.AutoSize = true;
			this.label_Math.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_Math.Location = new Point(477, 247);
			this.label_Math.Name = "label_Math";
			this.label_Math.Size = new Size(245, 12);
			this.label_Math.TabIndex = 219;
			this.label_Math.Text = "公式支持:x*A + y*B +z*C | (A+B)/C | A/B ";
			this.label_Math.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_ContractName
			// 
			this.label_ContractName.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_ContractName.Location = new Point(64, 94);
			this.label_ContractName.Name = "label_ContractName";
			this.label_ContractName.Size = new Size(106, 28);
			this.label_ContractName.TabIndex = 6;
			this.label_ContractName.Text = "合约代码";
			this.label_ContractName.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txt_active_cj
			// 
			this.txt_active_cj.CanFuShu = true;
			this.txt_active_cj.Location = new Point(431, 130);
			this.txt_active_cj.Margin = new Padding(0);
			this.txt_active_cj.Name = "txt_active_cj";

			this.txt_active_cj.NeedResetSize = true;
			// 
			// txt_active_cj.Properties
			// 
			this.txt_active_cj.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_active_cj.Properties.Appearance.Options.UseFont = true;
			this.txt_active_cj.Properties.AutoHeight = false;
			this.txt_active_cj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_active_cj.Properties.IsFloatValue = false;
			this.txt_active_cj.Properties.Mask.EditMask = "G00";
			this.txt_active_cj.Size = new Size(71, 22);
			this.txt_active_cj.SpinEditType = SpinEditType.Quality;
			this.txt_active_cj.TabIndex = 9;
			this.txt_active_cj.UseCustomerStyle = false;
			// 
			// label_priceFormula
			// 
			this.label_priceFormula.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_priceFormula.Location = new Point(13, 236);
			this.label_priceFormula.Name = "label_priceFormula";
			this.label_priceFormula.Size = new Size(62, 28);
			this.label_priceFormula.TabIndex = 14;
			this.label_priceFormula.Text = "价格公式";
			this.label_priceFormula.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// rdo_difference
			// 
			this.rdo_difference.Checked = true;
			this.rdo_difference.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_difference.Location = new Point(93, 236);
			this.rdo_difference.Name = "rdo_difference";
			this.rdo_difference.ReadOnly = false;
			this.rdo_difference.Size = new Size(62, 28);
			this.rdo_difference.TabIndex = 15;
			this.rdo_difference.TabStop = true;
			this.rdo_difference.Text = "差价";
			this.rdo_difference.UseVisualStyleBackColor = true;
			this.rdo_difference.CheckedChanged += new EventHandler(this.rdo_difference_CheckedChanged);
			this.rdo_difference.MouseHover += new EventHandler(this.SpreadMouseHover);
			// 
			// txt_passive_cj
			// 
			this.txt_passive_cj.CanFuShu = true;
			this.txt_passive_cj.Location = new Point(431, 159);
			this.txt_passive_cj.Margin = new Padding(0);
			this.txt_passive_cj.Name = "txt_passive_cj";

			this.txt_passive_cj.NeedResetSize = true;
			// 
			// txt_passive_cj.Properties
			// 
			this.txt_passive_cj.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive_cj.Properties.Appearance.Options.UseFont = true;
			this.txt_passive_cj.Properties.AutoHeight = false;
			this.txt_passive_cj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_passive_cj.Properties.IsFloatValue = false;
			this.txt_passive_cj.Properties.Mask.EditMask = "G00";
			this.txt_passive_cj.Size = new Size(71, 22);
			this.txt_passive_cj.SpinEditType = SpinEditType.Quality;
			this.txt_passive_cj.TabIndex = 11;
			this.txt_passive_cj.UseCustomerStyle = false;
			// 
			// rdo_parity
			// 
			this.rdo_parity.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rdo_parity.Location = new Point(161, 236);
			this.rdo_parity.Name = "rdo_parity";
			this.rdo_parity.ReadOnly = false;
			this.rdo_parity.Size = new Size(71, 28);
			this.rdo_parity.TabIndex = 16;
			this.rdo_parity.Text = "比价";
			this.rdo_parity.UseVisualStyleBackColor = true;
			this.rdo_parity.MouseHover += new EventHandler(this.ShangMouseHover);
			// 
			// label_direction_passive2
			// 
			this.label_direction_passive2.AutoSize = true;
			this.label_direction_passive2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_direction_passive2.Location = new Point(221, 193);
			this.label_direction_passive2.Name = "label_direction_passive2";
			this.label_direction_passive2.Size = new Size(17, 12);
			this.label_direction_passive2.TabIndex = 132;
			this.label_direction_passive2.Text = "卖";
			this.label_direction_passive2.TextAlign = ContentAlignment.MiddleCenter;
			this.label_direction_passive2.TextChanged += new EventHandler(this.label_buySale_TextChanged);
			// 
			// txt_formula
			// 
			this.txt_formula.Location = new Point(235, 240);
			this.txt_formula.Margin = new Padding(0);
			this.txt_formula.Name = "txt_formula";

			this.txt_formula.NeedResetSize = true;
			// 
			// txt_formula.Properties
			// 
			this.txt_formula.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_formula.Properties.Appearance.Options.UseFont = true;
			this.txt_formula.Properties.AutoHeight = false;
			this.txt_formula.Properties.Mask.EditMask = "N00";
			this.txt_formula.Size = new Size(170, 22);
			this.txt_formula.TabIndex = 17;
			this.txt_formula.UseCustomerStyle = false;
			this.txt_formula.MouseHover += new EventHandler(this.FormulaCalculateMouseTips);
			this.txt_formula.MouseMove += new MouseEventHandler(this.FormulaCalculateMouseMoveTips);
			// 
			// label_cj
			// 
			this.label_cj.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_cj.Location = new Point(424, 94);
			this.label_cj.Name = "label_cj";
			this.label_cj.Size = new Size(93, 29);
			this.label_cj.TabIndex = 13;
			this.label_cj.Text = "超价";
			this.label_cj.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btn_insertFormula
			// 
			this.btn_insertFormula.Cursor = Cursors.Hand;
			this.btn_insertFormula.Font = new Font("宋体", 9f);
			this.btn_insertFormula.Location = new Point(410, 239);
			this.btn_insertFormula.Name = "btn_insertFormula";
			this.btn_insertFormula.Size = new Size(58, 28);
			this.btn_insertFormula.TabIndex = 18;
			this.btn_insertFormula.Text = "插入";
			this.btn_insertFormula.UseCustomerStyle = false;
			this.btn_insertFormula.UseVisualStyleBackColor = true;
			this.btn_insertFormula.Visible = false;
			// 
			// comboBox_OrderType_TradeStrategy_2
			// 
			this.comboBox_OrderType_TradeStrategy_2.IsNeedSetValue = true;
			this.comboBox_OrderType_TradeStrategy_2.Location = new Point(277, 159);
			this.comboBox_OrderType_TradeStrategy_2.Margin = new Padding(0);
			this.comboBox_OrderType_TradeStrategy_2.Name = "comboBox_OrderType_TradeStrategy_2";

			this.comboBox_OrderType_TradeStrategy_2.NeedResetSize = true;
			// 
			// comboBox_OrderType_TradeStrategy_2.Properties
			// 
			this.comboBox_OrderType_TradeStrategy_2.Properties.Appearance.BackColor = Color.White;
			this.comboBox_OrderType_TradeStrategy_2.Properties.Appearance.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_2.Properties.Appearance.Options.UseBackColor = true;
			this.comboBox_OrderType_TradeStrategy_2.Properties.Appearance.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_2.Properties.AppearanceDropDown.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_2.Properties.AppearanceDropDown.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_2.Properties.AutoHeight = false;
			this.comboBox_OrderType_TradeStrategy_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBox_OrderType_TradeStrategy_2.Properties.NullText = "";
			this.comboBox_OrderType_TradeStrategy_2.Size = new Size(68, 22);
			this.comboBox_OrderType_TradeStrategy_2.TabIndex = 117;
			this.comboBox_OrderType_TradeStrategy_2.UseCustomerStyle = false;
			this.comboBox_OrderType_TradeStrategy_2.EditValueChanged += new EventHandler(this.ComboBox_OrderType_TradeStrategy_2_EditValueChanged);
			// 
			// label_msg1
			// 
			this.label_msg1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_msg1.Location = new Point(13, 264);
			this.label_msg1.Name = "label_msg1";
			this.label_msg1.Size = new Size(93, 28);
			this.label_msg1.TabIndex = 19;
			this.label_msg1.Text = "策略最小跳点";
			this.label_msg1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBox_OrderType_TradeStrategy_1
			// 
			this.comboBox_OrderType_TradeStrategy_1.IsNeedSetValue = true;
			this.comboBox_OrderType_TradeStrategy_1.Location = new Point(277, 130);
			this.comboBox_OrderType_TradeStrategy_1.Margin = new Padding(0);
			this.comboBox_OrderType_TradeStrategy_1.Name = "comboBox_OrderType_TradeStrategy_1";

			this.comboBox_OrderType_TradeStrategy_1.NeedResetSize = true;
			// 
			// comboBox_OrderType_TradeStrategy_1.Properties
			// 
			this.comboBox_OrderType_TradeStrategy_1.Properties.Appearance.BackColor = Color.White;
			this.comboBox_OrderType_TradeStrategy_1.Properties.Appearance.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_1.Properties.Appearance.Options.UseBackColor = true;
			this.comboBox_OrderType_TradeStrategy_1.Properties.Appearance.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_1.Properties.AppearanceDropDown.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_1.Properties.AppearanceDropDown.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_1.Properties.AutoHeight = false;
			this.comboBox_OrderType_TradeStrategy_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBox_OrderType_TradeStrategy_1.Properties.NullText = "";
			this.comboBox_OrderType_TradeStrategy_1.Size = new Size(68, 22);
			this.comboBox_OrderType_TradeStrategy_1.TabIndex = 116;
			this.comboBox_OrderType_TradeStrategy_1.UseCustomerStyle = false;
			this.comboBox_OrderType_TradeStrategy_1.EditValueChanged += new EventHandler(this.ComboBox_OrderType_TradeStrategy_1_EditValueChanged);
			// 
			// txt_minChange
			// 
			this.txt_minChange.Location = new Point(235, 269);
			this.txt_minChange.Margin = new Padding(0);
			this.txt_minChange.Name = "txt_minChange";

			this.txt_minChange.NeedResetSize = true;
			// 
			// txt_minChange.Properties
			// 
			this.txt_minChange.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_minChange.Properties.Appearance.Options.UseFont = true;
			this.txt_minChange.Properties.AutoHeight = false;
			this.txt_minChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_minChange.Properties.IsFloatValue = false;
			this.txt_minChange.Properties.Mask.EditMask = "G00";
			this.txt_minChange.Size = new Size(170, 22);
			this.txt_minChange.SpinEditType = SpinEditType.Quality;
			this.txt_minChange.TabIndex = 20;
			this.txt_minChange.UseCustomerStyle = false;
			// 
			// label_type
			// 
			this.label_type.Location = new Point(277, 94);
			this.label_type.Name = "label_type";
			this.label_type.Size = new Size(68, 28);
			this.label_type.TabIndex = 120;
			this.label_type.Text = "类型";
			this.label_type.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label_msg2
			// 
			this.label_msg2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_msg2.Location = new Point(13, 293);
			this.label_msg2.Name = "label_msg2";
			this.label_msg2.Size = new Size(146, 28);
			this.label_msg2.TabIndex = 21;
			this.label_msg2.Text = "主动腿单次最大下单量";
			this.label_msg2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBox_OrderType_TradeStrategy_3
			// 
			this.comboBox_OrderType_TradeStrategy_3.IsNeedSetValue = true;
			this.comboBox_OrderType_TradeStrategy_3.Location = new Point(277, 187);
			this.comboBox_OrderType_TradeStrategy_3.Margin = new Padding(0);
			this.comboBox_OrderType_TradeStrategy_3.Name = "comboBox_OrderType_TradeStrategy_3";

			this.comboBox_OrderType_TradeStrategy_3.NeedResetSize = true;
			// 
			// comboBox_OrderType_TradeStrategy_3.Properties
			// 
			this.comboBox_OrderType_TradeStrategy_3.Properties.Appearance.BackColor = Color.White;
			this.comboBox_OrderType_TradeStrategy_3.Properties.Appearance.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_3.Properties.Appearance.Options.UseBackColor = true;
			this.comboBox_OrderType_TradeStrategy_3.Properties.Appearance.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_3.Properties.AppearanceDropDown.Font = new Font("宋体", 9f);
			this.comboBox_OrderType_TradeStrategy_3.Properties.AppearanceDropDown.Options.UseFont = true;
			this.comboBox_OrderType_TradeStrategy_3.Properties.AutoHeight = false;
			this.comboBox_OrderType_TradeStrategy_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBox_OrderType_TradeStrategy_3.Properties.NullText = "";
			this.comboBox_OrderType_TradeStrategy_3.Size = new Size(68, 22);
			this.comboBox_OrderType_TradeStrategy_3.TabIndex = 131;
			this.comboBox_OrderType_TradeStrategy_3.UseCustomerStyle = false;
			this.comboBox_OrderType_TradeStrategy_3.EditValueChanged += new EventHandler(this.ComboBox_OrderType_TradeStrategy_3_EditValueChanged);
			// 
			// btn_direction
			// 
			this.btn_direction.Cursor = Cursors.Hand;
			this.btn_direction.Font = new Font("宋体", 9f);
			this.btn_direction.Location = new Point(211, 94);
			this.btn_direction.Margin = new Padding(0);
			this.btn_direction.Name = "btn_direction";
			this.btn_direction.Size = new Size(41, 28);
			this.btn_direction.TabIndex = 135;
			this.btn_direction.Text = "模式";
			this.btn_direction.UseCustomerStyle = false;
			this.btn_direction.UseVisualStyleBackColor = true;
			this.btn_direction.Click += new EventHandler(this.btn_direction_Click);
			// 
			// txt_active_code
			// 
			this.txt_active_code.EditValue = "";
			this.txt_active_code.Location = new Point(66, 130);
			this.txt_active_code.Margin = new Padding(0);
			this.txt_active_code.Name = "txt_active_code";

			this.txt_active_code.NeedResetSize = true;
			// 
			// txt_active_code.Properties
			// 
			this.txt_active_code.Properties.Appearance.BackColor = Color.White;
			this.txt_active_code.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_active_code.Properties.Appearance.Options.UseBackColor = true;
			this.txt_active_code.Properties.Appearance.Options.UseFont = true;
			this.txt_active_code.Properties.AutoHeight = false;
			this.txt_active_code.Properties.Mask.EditMask = "N00";
			this.txt_active_code.Properties.ReadOnly = true;
			this.txt_active_code.Size = new Size(104, 22);
			this.txt_active_code.TabIndex = 3;
			this.txt_active_code.UseCustomerStyle = false;
			// 
			// txt_maxOrderNum
			// 
			this.txt_maxOrderNum.Location = new Point(235, 298);
			this.txt_maxOrderNum.Margin = new Padding(0);
			this.txt_maxOrderNum.Name = "txt_maxOrderNum";

			this.txt_maxOrderNum.NeedResetSize = true;
			// 
			// txt_maxOrderNum.Properties
			// 
			this.txt_maxOrderNum.Properties.Appearance.Font = new Font("宋体", 9f);
			this.txt_maxOrderNum.Properties.Appearance.Options.UseFont = true;
			this.txt_maxOrderNum.Properties.AutoHeight = false;
			this.txt_maxOrderNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_maxOrderNum.Properties.IsFloatValue = false;
			this.txt_maxOrderNum.Properties.Mask.EditMask = "G00";
			this.txt_maxOrderNum.Size = new Size(170, 22);
			this.txt_maxOrderNum.SpinEditType = SpinEditType.Quality;
			this.txt_maxOrderNum.TabIndex = 22;
			this.txt_maxOrderNum.UseCustomerStyle = false;
			// 
			// label_direction_passive
			// 
			this.label_direction_passive.AutoSize = true;
			this.label_direction_passive.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_direction_passive.Location = new Point(221, 164);
			this.label_direction_passive.Name = "label_direction_passive";
			this.label_direction_passive.Size = new Size(17, 12);
			this.label_direction_passive.TabIndex = 119;
			this.label_direction_passive.Text = "卖";
			this.label_direction_passive.TextAlign = ContentAlignment.MiddleCenter;
			this.label_direction_passive.TextChanged += new EventHandler(this.label_buySale_TextChanged);
			// 
			// label_passive
			// 
			this.label_passive.AutoSize = true;
			this.label_passive.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_passive.Location = new Point(18, 163);
			this.label_passive.Name = "label_passive";
			this.label_passive.Size = new Size(29, 12);
			this.label_passive.TabIndex = 4;
			this.label_passive.Text = "被动";
			this.label_passive.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_direction_active
			// 
			this.label_direction_active.AutoSize = true;
			this.label_direction_active.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_direction_active.Location = new Point(221, 134);
			this.label_direction_active.Name = "label_direction_active";
			this.label_direction_active.Size = new Size(17, 12);
			this.label_direction_active.TabIndex = 118;
			this.label_direction_active.Text = "买";
			this.label_direction_active.TextAlign = ContentAlignment.MiddleCenter;
			this.label_direction_active.TextChanged += new EventHandler(this.label_buySale_TextChanged);
			// 
			// label_msg3
			// 
			this.label_msg3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_msg3.Location = new Point(13, 323);
			this.label_msg3.Name = "label_msg3";
			this.label_msg3.Size = new Size(146, 28);
			this.label_msg3.TabIndex = 23;
			this.label_msg3.Text = "被动腿触发时下单价格";
			this.label_msg3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_passive2
			// 
			this.label_passive2.AutoSize = true;
			this.label_passive2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_passive2.Location = new Point(18, 191);
			this.label_passive2.Name = "label_passive2";
			this.label_passive2.Size = new Size(29, 12);
			this.label_passive2.TabIndex = 126;
			this.label_passive2.Text = "被动";
			this.label_passive2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_passive_code2
			// 
			this.txt_passive_code2.Location = new Point(66, 187);
			this.txt_passive_code2.Margin = new Padding(0);
			this.txt_passive_code2.Name = "txt_passive_code2";

			this.txt_passive_code2.NeedResetSize = true;
			// 
			// txt_passive_code2.Properties
			// 
			this.txt_passive_code2.Properties.Appearance.BackColor = Color.White;
			this.txt_passive_code2.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive_code2.Properties.Appearance.Options.UseBackColor = true;
			this.txt_passive_code2.Properties.Appearance.Options.UseFont = true;
			this.txt_passive_code2.Properties.AutoHeight = false;
			this.txt_passive_code2.Properties.Mask.EditMask = "N00";
			this.txt_passive_code2.Properties.ReadOnly = true;
			this.txt_passive_code2.Size = new Size(104, 22);
			this.txt_passive_code2.TabIndex = 127;
			this.txt_passive_code2.UseCustomerStyle = false;
			// 
			// txt_passive_code
			// 
			this.txt_passive_code.Location = new Point(66, 159);
			this.txt_passive_code.Margin = new Padding(0);
			this.txt_passive_code.Name = "txt_passive_code";

			this.txt_passive_code.NeedResetSize = true;
			// 
			// txt_passive_code.Properties
			// 
			this.txt_passive_code.Properties.Appearance.BackColor = Color.White;
			this.txt_passive_code.Properties.Appearance.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txt_passive_code.Properties.Appearance.Options.UseBackColor = true;
			this.txt_passive_code.Properties.Appearance.Options.UseFont = true;
			this.txt_passive_code.Properties.AutoHeight = false;
			this.txt_passive_code.Properties.Mask.EditMask = "N00";
			this.txt_passive_code.Properties.ReadOnly = true;
			this.txt_passive_code.Size = new Size(104, 22);
			this.txt_passive_code.TabIndex = 5;
			this.txt_passive_code.UseCustomerStyle = false;
			this.txt_passive_code.EditValueChanged += new EventHandler(this.Txt_passive_code_EditValueChanged);
			// 
			// treeView_codeList
			// 
			this.treeView_codeList.BorderStyle = BorderStyle.None;
			this.treeView_codeList.Dock = DockStyle.Top;
			this.treeView_codeList.Location = new Point(3, 31);
			this.treeView_codeList.Margin = new Padding(0);
			this.treeView_codeList.Name = "treeView_codeList";
			this.treeView_codeList.Size = new Size(276, 239);
			this.treeView_codeList.TabIndex = 2;
			this.treeView_codeList.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView_codeList_NodeMouseDoubleClick);
			// 
			// panel_topLeft2
			// 
			this.panel_topLeft2.BorderColor = Color.Silver;
			this.panel_topLeft2.BorderWidth = 1;
			this.panel_topLeft2.Controls.Add(this.dgv_StrategyList);
			this.panel_topLeft2.Controls.Add(this.label_strategyNameSeted);
			this.panel_topLeft2.Controls.Add(this.treeView_codeList);
			this.panel_topLeft2.Controls.Add(this.label_doubleSelected);
			this.panel_topLeft2.Dock = DockStyle.Left;
			this.panel_topLeft2.DownBorderFlag = false;
			this.panel_topLeft2.LeftBorderFlag = true;
			this.panel_topLeft2.Location = new Point(0, 0);
			this.panel_topLeft2.Margin = new Padding(0);
			this.panel_topLeft2.Name = "panel_topLeft2";
			this.panel_topLeft2.Padding = new Padding(3, 0, 2, 0);
			this.panel_topLeft2.RightBorderFlag = true;
			this.panel_topLeft2.Size = new Size(281, 947);
			this.panel_topLeft2.TabIndex = 4;
			this.panel_topLeft2.UpBorderFlag = false;
			// 
			// dgv_StrategyList
			// 
			this.dgv_StrategyList.AddScrollRowCount = true;
			this.dgv_StrategyList.BackgroundColor = Color.White;
			this.dgv_StrategyList.BorderStyle = BorderStyle.None;
			this.dgv_StrategyList.brush_back_data = Color.Empty;
			this.dgv_StrategyList.brush_font_data = Color.Empty;
			this.dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			this.dgv_StrategyList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_StrategyList.ColumnHeadersVisible = false;
			this.dgv_StrategyList.Dock = DockStyle.Fill;
			this.dgv_StrategyList.Font = new Font("微软雅黑", 9f);
			this.dgv_StrategyList.Location = new Point(3, 303);
			this.dgv_StrategyList.Name = "dgv_StrategyList";
			this.dgv_StrategyList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgv_StrategyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgv_StrategyList.RowHeadersVisible = false;
			this.dgv_StrategyList.RowTemplate.Height = 23;
			this.dgv_StrategyList.Size = new Size(276, 644);
			this.dgv_StrategyList.TabIndex = 5;
			this.dgv_StrategyList.UseCustomerScrollBar = true;
			// 
			// label_strategyNameSeted
			// 
			this.label_strategyNameSeted.Dock = DockStyle.Top;
			this.label_strategyNameSeted.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_strategyNameSeted.Location = new Point(3, 270);
			this.label_strategyNameSeted.Name = "label_strategyNameSeted";
			this.label_strategyNameSeted.Size = new Size(276, 33);
			this.label_strategyNameSeted.TabIndex = 0;
			this.label_strategyNameSeted.Text = "已设置策略";
			this.label_strategyNameSeted.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_doubleSelected
			// 
			this.label_doubleSelected.Dock = DockStyle.Top;
			this.label_doubleSelected.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label_doubleSelected.Location = new Point(3, 0);
			this.label_doubleSelected.Name = "label_doubleSelected";
			this.label_doubleSelected.Size = new Size(276, 31);
			this.label_doubleSelected.TabIndex = 4;
			this.label_doubleSelected.Text = "双击选择合约";
			this.label_doubleSelected.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel_top
			// 
			this.panel_top.BorderColor = Color.Silver;
			this.panel_top.BorderWidth = 1;
			this.panel_top.Controls.Add(this.panel_topFill);
			this.panel_top.Controls.Add(this.panel_topLeft2);
			this.panel_top.Dock = DockStyle.Fill;
			this.panel_top.DownBorderFlag = true;
			this.panel_top.LeftBorderFlag = false;
			this.panel_top.Location = new Point(0, 0);
			this.panel_top.Margin = new Padding(0);
			this.panel_top.Name = "panel_top";
			this.panel_top.Padding = new Padding(0, 0, 0, 2);
			this.panel_top.RightBorderFlag = false;
			this.panel_top.Size = new Size(1110, 949);
			this.panel_top.TabIndex = 5;
			this.panel_top.UpBorderFlag = false;
			// 
			// panel_topFill
			// 
			this.panel_topFill.BorderColor = Color.Silver;
			this.panel_topFill.BorderWidth = 2;
			this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top8);
			this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top3);
			this.panel_topFill.Dock = DockStyle.Fill;
			this.panel_topFill.DownBorderFlag = false;
			this.panel_topFill.LeftBorderFlag = false;
			this.panel_topFill.Location = new Point(281, 0);
			this.panel_topFill.Name = "panel_topFill";
			this.panel_topFill.RightBorderFlag = false;
			this.panel_topFill.Size = new Size(829, 947);
			this.panel_topFill.TabIndex = 5;
			this.panel_topFill.UpBorderFlag = false;
			// 
			// panel_strategyCreate_bottom
			// 
			this.panel_strategyCreate_bottom.Controls.Add(this.btn_cancel);
			this.panel_strategyCreate_bottom.Controls.Add(this.btn_save);
			this.panel_strategyCreate_bottom.Dock = DockStyle.Bottom;
			this.panel_strategyCreate_bottom.Location = new Point(0, 949);
			this.panel_strategyCreate_bottom.Name = "panel_strategyCreate_bottom";
			this.panel_strategyCreate_bottom.Size = new Size(1110, 47);
			this.panel_strategyCreate_bottom.TabIndex = 6;
			// 
			// FormStrategyCreateNew2
			// 
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1110, 996);
			this.Controls.Add(this.panel_top);
			this.Controls.Add(this.panel_strategyCreate_bottom);
			this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximumSize = new Size(1126, 1034);
			this.MinimumSize = new Size(1126, 503);
			this.Name = "FormStrategyCreateNew2";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "新增策略";
			this.UseCustomerStyle = false;
			this.Load += new EventHandler(this.FormStrategyCreate_Load);
			((System.ComponentModel.ISupportInitialize)(this.txt_strategyName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_strategyCode.Properties)).EndInit();
			this.panel_strategyCreate_topFill_top8.ResumeLayout(false);
			this.panelWithCustomBorder2.ResumeLayout(false);
			this.panel_strategyCreate_topFill_top6.ResumeLayout(false);
			this.panel_strategyCreate_topFill_top6.PerformLayout();
			this.panel_TimeSetings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox_TimeSetings)).EndInit();
			this.groupBox_TimeSetings.ResumeLayout(false);
			this.groupBox_TimeSetings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zdDataGridView_TimeSpan)).EndInit();
			this.panel_titleTimeSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_timesettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX_TimeSettings.Properties)).EndInit();
			this.tableLayoutPanel_ChufaAndMenuAuto.ResumeLayout(false);
			this.panel_strategyCreate_ChufaTisojian.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox_HoldCondition)).EndInit();
			this.groupBox_HoldCondition.ResumeLayout(false);
			this.groupBox_HoldCondition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chk_2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_safeDeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_SuportQuantity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_mainRange.Properties)).EndInit();
			this.panel_strategyCreate_topFill_MenuAuto.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox_HandsStrategy)).EndInit();
			this.groupBox_HandsStrategy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chk_Beidong_Failed_P_Zhudong.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_manualPingZhuDongBeyondNum.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_manualZhuiDanBeyondNum.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_AutoStrategy)).EndInit();
			this.groupBox_AutoStrategy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhuiBeiDongDots.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoPingZhuDongDots.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_5.Properties)).EndInit();
			this.panel_Auto2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunDot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunPingZhuDongDots.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_autoZhiSunZhuiBeiDongDots.Properties)).EndInit();
			this.panel_Auto1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_autoGuaDanSeconds.Properties)).EndInit();
			this.panel_TitleChuFaStrategy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Zhuidancelue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_enable.Properties)).EndInit();
			this.panel_strategyCreate_topFill_top3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox_StrategySettings)).EndInit();
			this.groupBox_StrategySettings.ResumeLayout(false);
			this.groupBox_StrategySettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive2_lot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_lot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_lot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive2_cj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_triggerMode_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_cj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_cj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_formula.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_minChange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_OrderType_TradeStrategy_3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_active_code.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_maxOrderNum.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_code2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_passive_code.Properties)).EndInit();
			this.panel_topLeft2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
			this.panel_top.ResumeLayout(false);
			this.panel_topFill.ResumeLayout(false);
			this.panel_strategyCreate_bottom.ResumeLayout(false);
			base.ResumeLayout(false);

		}

		private ZDSimpleButton btn_Set;
		private ZDTextEdit txt_strategyName;
		private Label label_strategyCode;
		private Label label_strategyName;
		private ZDTextEdit txt_strategyCode;
		private Panel panel_strategyCreate_topFill_top8;
		private PanelWithCustomBorder panelWithCustomBorder2;
		private Panel panel_strategyCreate_topFill_top6;
		private Panel panel_TimeSetings;
		private ZDGroupControl groupBox_TimeSetings;
		private ZDSimpleButton zdButton_deleteSpan;
		private ZDSimpleButton zdButton_AddtimeSpan;
		private ZDSimpleButton zdButton_TimeTemplate;
		private ZDDataGridView zdDataGridView_TimeSpan;
		private DataGridViewComboBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewComboBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewCheckBoxColumn Column5;
		private Label label11;
		private Panel panel_titleTimeSettings;
		private PictureBox pictureBox_timesettings;
		private ZDCheckEdit zdCheckBoxEX_TimeSettings;
		private Label label4;
		private TableLayoutPanel tableLayoutPanel_ChufaAndMenuAuto;
		private PanelWithCustomBorder panel_strategyCreate_ChufaTisojian;
		private ZDGroupControl groupBox_HoldCondition;
		private ZDCheckEdit chk_2;
		private ZDCheckEdit chk_3;
		private ZDCheckEdit chk_1;
		private Label label10;
		private Label label9;
		private Label label8;
		private ZDSpinEdit txt_safeDeep;
		private Label label7;
		private ZDSpinEdit txt_SuportQuantity;
		private Label label6;
		private Label label5;
		private ZDSpinEdit txt_mainRange;
		private Panel panel_strategyCreate_topFill_MenuAuto;
		private ZDGroupControl groupBox_HandsStrategy;
		private ZDCheckEdit chk_Beidong_Failed_P_Zhudong;
		private ZDCheckEdit chk_4;
		private Label label_msg9;
		private ZDSpinEdit txt_manualPingZhuDongBeyondNum;
		private Label label_msg10;
		private ZDSpinEdit txt_manualZhuiDanBeyondNum;
		private ZDGroupControl groupBox_AutoStrategy;
		private ZDSpinEdit txt_autoZhuiBeiDongDots;
		private ZDCheckEdit chk_6;
		private ZDSpinEdit txt_autoPingZhuDongDots;
		private ZDCheckEdit chk_5;
		private Panel panel_Auto2;
		private ZDSpinEdit txt_autoZhiSunDot;
		private ZDRadioButton rdo_3;
		private ZDSpinEdit txt_autoZhiSunPingZhuDongDots;
		private ZDSpinEdit txt_autoZhiSunZhuiBeiDongDots;
		private ZDRadioButton rdo_4;
		private Panel panel_Auto1;
		private ZDSpinEdit txt_autoGuaDanSeconds;
		private ZDRadioButton rdo_1;
		private ZDRadioButton rdo_2;
		private Panel panel_TitleChuFaStrategy;
		private PictureBox pictureBox_Zhuidancelue;
		private ZDCheckEdit chk_enable;
		private Label label_Setings;
		private Label label15;
		private ZDSimpleButton btn_cancel;
		private ZDSimpleButton btn_save;
		private Panel panel_strategyCreate_topFill_top3;
		private ZDGroupControl groupBox_StrategySettings;
		private ZDSimpleButton zdButton3_pictureBox3;
		private ZDSimpleButton zdButton2_pictureBox2;
		private ZDSimpleButton zdButton1_pictureBox1;
		private ZDSpinEdit txt_passive2_lot;
		private ZDSpinEdit txt_active_lot;
		private Label label_active;
		private ZDSpinEdit txt_passive_lot;
		private Label label_hands;
		private ZDSpinEdit txt_passive2_cj;
		private ZDLookUpEdit comboBox_triggerMode_1;
		private Label label_Math;
		private Label label_ContractName;
		private ZDSpinEdit txt_active_cj;
		private Label label_priceFormula;
		private ZDRadioButton rdo_difference;
		private ZDSpinEdit txt_passive_cj;
		private ZDRadioButton rdo_parity;
		private Label label_direction_passive2;
		private ZDTextEdit txt_formula;
		private Label label_cj;
		private ZDSimpleButton btn_insertFormula;
		private ZDLookUpEdit comboBox_OrderType_TradeStrategy_2;
		private Label label_msg1;
		private ZDLookUpEdit comboBox_OrderType_TradeStrategy_1;
		private ZDSpinEdit txt_minChange;
		private Label label_type;
		private Label label_msg2;
		private ZDLookUpEdit comboBox_OrderType_TradeStrategy_3;
		private ZDSimpleButton btn_direction;
		private ZDTextEdit txt_active_code;
		private ZDSpinEdit txt_maxOrderNum;
		private Label label_direction_passive;
		private Label label_passive;
		private Label label_direction_active;
		private Label label_msg3;
		private Label label_passive2;
		private ZDTextEdit txt_passive_code2;
		private ZDTextEdit txt_passive_code;
		private TreeView treeView_codeList;
		private PanelWithCustomBorder panel_topLeft2;
		private DoubleBufferDataGridView dgv_StrategyList;
		private Label label_strategyNameSeted;
		private Label label_doubleSelected;
		private PanelWithCustomBorder panel_top;
		private PanelWithCustomBorder panel_topFill;
		private Panel panel_strategyCreate_bottom;
		private SizeF AutoScaleDimensions;
		private Size ClientSize;
		private Size MaximumSize;
		private Size MinimumSize;
	}
}
