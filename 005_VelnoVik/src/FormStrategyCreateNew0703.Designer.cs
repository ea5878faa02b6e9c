using BaseLib;
namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703
    {
        /// <summary>
        /// 设计器必需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_strategyCreate_topFill_top1 = new BaseLib.PanelWithCustomBorder();
            this.btn_Set = new BaseLib.ZDButton();
            this.label_showMsg = new System.Windows.Forms.Label();
            this.txt_strategyName = new BaseLib.ZDTextBoxBack();
            this.label_strategyCode = new System.Windows.Forms.Label();
            this.label_strategyName = new System.Windows.Forms.Label();
            this.txt_strategyCode = new BaseLib.ZDTextBoxBack();
            this.panel_strategyCreate_topFill_top8 = new System.Windows.Forms.Panel();
            this.panelWithCustomBorder2 = new BaseLib.PanelWithCustomBorder();
            this.panel_strategyCreate_topFill_top7 = new System.Windows.Forms.Panel();
            this.rdo_3 = new BaseLib.RadioButtonEx();
            this.rdo_4 = new BaseLib.RadioButtonEx();
            this.chk_6 = new BaseLib.ZDCheckBoxEX();
            this.txt_autoZhiSunDot = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown15 = new BaseLib.ZDNumericUpDown();
            this.txt_autoZhiSunZhuiBeiDongDots = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown14 = new BaseLib.ZDNumericUpDown();
            this.txt_autoZhiSunPingZhuDongDots = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown13 = new BaseLib.ZDNumericUpDown();
            this.panel_strategyCreate_topFill_top6 = new System.Windows.Forms.Panel();
            this.label_msg12 = new System.Windows.Forms.Label();
            this.txt_autoPingZhuDongDots = new BaseLib.ZDTextBoxBack();
            this.rdo_1 = new BaseLib.RadioButtonEx();
            this.rdo_2 = new BaseLib.RadioButtonEx();
            this.chk_5 = new BaseLib.ZDCheckBoxEX();
            this.txt_autoGuaDanSeconds = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown10 = new BaseLib.ZDNumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_autoZhuiBeiDongDots = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown11 = new BaseLib.ZDNumericUpDown();
            this.zdNumericUpDown12 = new BaseLib.ZDNumericUpDown();
            this.panel_strategyCreate_topFill_top5 = new System.Windows.Forms.Panel();
            this.label_msg8 = new System.Windows.Forms.Label();
            this.chk_4 = new BaseLib.ZDCheckBoxEX();
            this.label_msg9 = new System.Windows.Forms.Label();
            this.txt_manualPingZhuDongBeyondNum = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown8 = new BaseLib.ZDNumericUpDown();
            this.label_msg10 = new System.Windows.Forms.Label();
            this.txt_manualZhuiDanBeyondNum = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown9 = new BaseLib.ZDNumericUpDown();
            this.panel_strategyCreate_topFill_top9 = new BaseLib.PanelWithCustomBorder();
            this.label_msg7 = new System.Windows.Forms.Label();
            this.btn_cancel = new BaseLib.ZDButton();
            this.chk_3 = new BaseLib.ZDCheckBoxEX();
            this.btn_changeMonth = new BaseLib.ZDButton();
            this.btn_save = new BaseLib.ZDButton();
            this.btn_add = new BaseLib.ZDButton();
            this.panel_strategyCreate_topFill_top4 = new BaseLib.PanelWithCustomBorder();
            this.zdNumericUpDown7 = new BaseLib.ZDNumericUpDown();
            this.txt_mainRange = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown6 = new BaseLib.ZDNumericUpDown();
            this.txt_SuportQuantity = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown3 = new BaseLib.ZDNumericUpDown();
            this.txt_safeDeep = new BaseLib.ZDTextBoxBack();
            this.label_triggerMode = new System.Windows.Forms.Label();
            this.chk_2 = new BaseLib.ZDCheckBoxEX();
            this.chk_1 = new BaseLib.ZDCheckBoxEX();
            this.chk_enable = new BaseLib.ZDCheckBoxEX();
            this.panel_strategyCreate_topFill_top3 = new System.Windows.Forms.Panel();
            this.label_MATH = new System.Windows.Forms.Label();
            this.label_SetingsBetter = new System.Windows.Forms.Label();
            this.zdNumericUpDown21 = new BaseLib.ZDNumericUpDown();
            this.comboBox_triggerMode_1 = new BaseLib.ZDComboBox();
            this.label_msg3 = new System.Windows.Forms.Label();
            this.txt_maxOrderNum = new BaseLib.ZDTextBoxBack();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.txt_minChange = new BaseLib.ZDTextBoxBack();
            this.label_msg1 = new System.Windows.Forms.Label();
            this.btn_insertFormula = new BaseLib.ZDButton();
            this.txt_formula = new BaseLib.ZDTextBoxBack();
            this.rdo_parity = new BaseLib.ZDRadioButton();
            this.rdo_difference = new BaseLib.ZDRadioButton();
            this.label_priceFormula = new System.Windows.Forms.Label();
            this.panel_strategyCreate_topFill_top2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_strategyCreate = new System.Windows.Forms.TableLayoutPanel();
            this.label_mode = new System.Windows.Forms.Label();
            this.zdNumericUpDown19 = new BaseLib.ZDNumericUpDown();
            this.txt_passive2_lot = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown5 = new BaseLib.ZDNumericUpDown();
            this.label_active = new System.Windows.Forms.Label();
            this.txt_active_lot = new BaseLib.ZDTextBoxBack();
            this.txt_passive_lot = new BaseLib.ZDTextBoxBack();
            this.zdNumericUpDown20 = new BaseLib.ZDNumericUpDown();
            this.txt_passive2_cj = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeStrategy_3 = new BaseLib.ZDComboBox();
            this.label_hands = new System.Windows.Forms.Label();
            this.label_passive = new System.Windows.Forms.Label();
            this.label_passive2 = new System.Windows.Forms.Label();
            this.zdNumericUpDown2 = new BaseLib.ZDNumericUpDown();
            this.zdNumericUpDown1 = new BaseLib.ZDNumericUpDown();
            this.txt_active_code = new BaseLib.ZDTextBoxBack();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txt_active_cj = new BaseLib.ZDTextBoxBack();
            this.txt_passive_cj = new BaseLib.ZDTextBoxBack();
            this.txt_passive_code = new BaseLib.ZDTextBoxBack();
            this.txt_passive_code2 = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeStrategy_2 = new BaseLib.ZDComboBox();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeStrategy_1 = new BaseLib.ZDComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_ContractName = new System.Windows.Forms.Label();
            this.label_cj = new System.Windows.Forms.Label();
            this.zdNumericUpDown4 = new BaseLib.ZDNumericUpDown();
            this.zdButton_Passive1BuySell = new BaseLib.ZDButton();
            this.zdButton_nagtive1BuySell = new BaseLib.ZDButton();
            this.zdButton_nagtive2BuySell = new BaseLib.ZDButton();
            this.label_DirectionNew = new System.Windows.Forms.Label();
            this.treeView_codeList = new System.Windows.Forms.TreeView();
            this.panel_topLeft2 = new BaseLib.PanelWithCustomBorder();
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            this.label_strategyNameSeted = new System.Windows.Forms.Label();
            this.label_doubleSelected = new System.Windows.Forms.Label();
            this.panel_top = new BaseLib.PanelWithCustomBorder();
            this.panel_topFill = new BaseLib.PanelWithCustomBorder();
            this.panel_strategyCreate_bottom = new System.Windows.Forms.Panel();
            this.panel_strategyCreate_topFill_top1.SuspendLayout();
            this.panel_strategyCreate_topFill_top8.SuspendLayout();
            this.panelWithCustomBorder2.SuspendLayout();
            this.panel_strategyCreate_topFill_top7.SuspendLayout();
            this.panel_strategyCreate_topFill_top6.SuspendLayout();
            this.panel_strategyCreate_topFill_top5.SuspendLayout();
            this.panel_strategyCreate_topFill_top9.SuspendLayout();
            this.panel_strategyCreate_topFill_top4.SuspendLayout();
            this.panel_strategyCreate_topFill_top3.SuspendLayout();
            this.panel_strategyCreate_topFill_top2.SuspendLayout();
            this.tableLayoutPanel_strategyCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_topLeft2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_topFill.SuspendLayout();
            this.panel_strategyCreate_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_strategyCreate_topFill_top1
            // 
            this.panel_strategyCreate_topFill_top1.BorderColor = System.Drawing.Color.Silver;
            this.panel_strategyCreate_topFill_top1.BorderWidth = 2;
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.btn_Set);
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.label_showMsg);
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.txt_strategyName);
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.label_strategyCode);
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.label_strategyName);
            this.panel_strategyCreate_topFill_top1.Controls.Add(this.txt_strategyCode);
            this.panel_strategyCreate_topFill_top1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top1.DownBorderFlag = false;
            this.panel_strategyCreate_topFill_top1.LeftBorderFlag = false;
            this.panel_strategyCreate_topFill_top1.Location = new System.Drawing.Point(0, 0);
            this.panel_strategyCreate_topFill_top1.Name = "panel_strategyCreate_topFill_top1";
            this.panel_strategyCreate_topFill_top1.RightBorderFlag = false;
            this.panel_strategyCreate_topFill_top1.Size = new System.Drawing.Size(653, 55);
            this.panel_strategyCreate_topFill_top1.TabIndex = 0;
            this.panel_strategyCreate_topFill_top1.UpBorderFlag = false;
            // 
            // btn_Set
            // 
            this.btn_Set.alpha = 255;
            this.btn_Set.arc = 2;
            this.btn_Set.BorderColor = System.Drawing.Color.Silver;
            this.btn_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Set.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Set.Location = new System.Drawing.Point(400, 7);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.needDrawXuXian = false;
            this.btn_Set.Size = new System.Drawing.Size(69, 41);
            this.btn_Set.TabIndex = 33;
            this.btn_Set.Text = "预 设";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click_1);
            // 
            // label_showMsg
            // 
            this.label_showMsg.AutoSize = true;
            this.label_showMsg.Location = new System.Drawing.Point(506, 7);
            this.label_showMsg.Name = "label_showMsg";
            this.label_showMsg.Size = new System.Drawing.Size(23, 12);
            this.label_showMsg.TabIndex = 32;
            this.label_showMsg.Text = "123";
            this.label_showMsg.Visible = false;
            // 
            // txt_strategyName
            // 
            this.txt_strategyName.AutoSelectDigit = false;
            this.txt_strategyName.BackColor = System.Drawing.Color.Black;
            this.txt_strategyName.BorderColor = System.Drawing.Color.Silver;
            this.txt_strategyName.CanFuShu = false;
            this.txt_strategyName.isFocusedAutoTrimDot = false;
            this.txt_strategyName.IsIntData = true;
            this.txt_strategyName.IsLock = false;
            this.txt_strategyName.Location = new System.Drawing.Point(86, 29);
            this.txt_strategyName.Margin = new System.Windows.Forms.Padding(0);
            this.txt_strategyName.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_strategyName.MouseWheelChangeValue = false;
            this.txt_strategyName.MultiLine = false;
            this.txt_strategyName.Name = "txt_strategyName";
            this.txt_strategyName.needSelectAll = false;
            this.txt_strategyName.PassworChar = '\0';
            this.txt_strategyName.ReadOnly = false;
            this.txt_strategyName.Size = new System.Drawing.Size(303, 22);
            this.txt_strategyName.stockInfo = null;
            this.txt_strategyName.TabIndex = 3;
            // 
            // label_strategyCode
            // 
            this.label_strategyCode.Location = new System.Drawing.Point(4, 10);
            this.label_strategyCode.Name = "label_strategyCode";
            this.label_strategyCode.Size = new System.Drawing.Size(74, 12);
            this.label_strategyCode.TabIndex = 0;
            this.label_strategyCode.Text = "策略代码：";
            this.label_strategyCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_strategyName
            // 
            this.label_strategyName.Location = new System.Drawing.Point(0, 33);
            this.label_strategyName.Name = "label_strategyName";
            this.label_strategyName.Size = new System.Drawing.Size(78, 12);
            this.label_strategyName.TabIndex = 2;
            this.label_strategyName.Text = "策略名称：";
            this.label_strategyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_strategyCode
            // 
            this.txt_strategyCode.AutoSelectDigit = false;
            this.txt_strategyCode.BackColor = System.Drawing.Color.Black;
            this.txt_strategyCode.BorderColor = System.Drawing.Color.Silver;
            this.txt_strategyCode.CanFuShu = false;
            this.txt_strategyCode.isFocusedAutoTrimDot = false;
            this.txt_strategyCode.IsIntData = true;
            this.txt_strategyCode.IsLock = false;
            this.txt_strategyCode.Location = new System.Drawing.Point(86, 5);
            this.txt_strategyCode.Margin = new System.Windows.Forms.Padding(0);
            this.txt_strategyCode.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_strategyCode.MouseWheelChangeValue = false;
            this.txt_strategyCode.MultiLine = false;
            this.txt_strategyCode.Name = "txt_strategyCode";
            this.txt_strategyCode.needSelectAll = false;
            this.txt_strategyCode.PassworChar = '\0';
            this.txt_strategyCode.ReadOnly = false;
            this.txt_strategyCode.Size = new System.Drawing.Size(303, 22);
            this.txt_strategyCode.stockInfo = null;
            this.txt_strategyCode.TabIndex = 1;
            // 
            // panel_strategyCreate_topFill_top8
            // 
            this.panel_strategyCreate_topFill_top8.Controls.Add(this.panelWithCustomBorder2);
            this.panel_strategyCreate_topFill_top8.Controls.Add(this.panel_strategyCreate_topFill_top5);
            this.panel_strategyCreate_topFill_top8.Controls.Add(this.panel_strategyCreate_topFill_top9);
            this.panel_strategyCreate_topFill_top8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategyCreate_topFill_top8.Location = new System.Drawing.Point(0, 386);
            this.panel_strategyCreate_topFill_top8.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top8.Name = "panel_strategyCreate_topFill_top8";
            this.panel_strategyCreate_topFill_top8.Size = new System.Drawing.Size(653, 156);
            this.panel_strategyCreate_topFill_top8.TabIndex = 31;
            // 
            // panelWithCustomBorder2
            // 
            this.panelWithCustomBorder2.BorderColor = System.Drawing.Color.Silver;
            this.panelWithCustomBorder2.BorderWidth = 1;
            this.panelWithCustomBorder2.Controls.Add(this.panel_strategyCreate_topFill_top7);
            this.panelWithCustomBorder2.Controls.Add(this.panel_strategyCreate_topFill_top6);
            this.panelWithCustomBorder2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWithCustomBorder2.DownBorderFlag = false;
            this.panelWithCustomBorder2.LeftBorderFlag = true;
            this.panelWithCustomBorder2.Location = new System.Drawing.Point(273, 31);
            this.panelWithCustomBorder2.Margin = new System.Windows.Forms.Padding(0);
            this.panelWithCustomBorder2.Name = "panelWithCustomBorder2";
            this.panelWithCustomBorder2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panelWithCustomBorder2.RightBorderFlag = false;
            this.panelWithCustomBorder2.Size = new System.Drawing.Size(380, 125);
            this.panelWithCustomBorder2.TabIndex = 72;
            this.panelWithCustomBorder2.UpBorderFlag = false;
            // 
            // panel_strategyCreate_topFill_top7
            // 
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.rdo_3);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.rdo_4);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.chk_6);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.txt_autoZhiSunDot);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.zdNumericUpDown15);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.txt_autoZhiSunZhuiBeiDongDots);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.zdNumericUpDown14);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.txt_autoZhiSunPingZhuDongDots);
            this.panel_strategyCreate_topFill_top7.Controls.Add(this.zdNumericUpDown13);
            this.panel_strategyCreate_topFill_top7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategyCreate_topFill_top7.Location = new System.Drawing.Point(1, 70);
            this.panel_strategyCreate_topFill_top7.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top7.Name = "panel_strategyCreate_topFill_top7";
            this.panel_strategyCreate_topFill_top7.Size = new System.Drawing.Size(379, 55);
            this.panel_strategyCreate_topFill_top7.TabIndex = 72;
            // 
            // rdo_3
            // 
            this.rdo_3.AutoSize = true;
            this.rdo_3.Checked = true;
            this.rdo_3.Location = new System.Drawing.Point(26, 28);
            this.rdo_3.Name = "rdo_3";
            this.rdo_3.Size = new System.Drawing.Size(107, 16);
            this.rdo_3.TabIndex = 51;
            this.rdo_3.TabStop = true;
            this.rdo_3.Text = "追被动，滑点数";
            this.rdo_3.UseVisualStyleBackColor = true;
            this.rdo_3.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.rdo_3.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rdo_4
            // 
            this.rdo_4.AutoSize = true;
            this.rdo_4.Location = new System.Drawing.Point(192, 28);
            this.rdo_4.Name = "rdo_4";
            this.rdo_4.Size = new System.Drawing.Size(107, 16);
            this.rdo_4.TabIndex = 52;
            this.rdo_4.Text = "平主动，滑点数";
            this.rdo_4.UseVisualStyleBackColor = true;
            this.rdo_4.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.rdo_4.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // chk_6
            // 
            this.chk_6.AutoSize = true;
            this.chk_6.Location = new System.Drawing.Point(8, -1);
            this.chk_6.Name = "chk_6";
            this.chk_6.ReadOnly = false;
            this.chk_6.Size = new System.Drawing.Size(165, 24);
            this.chk_6.TabIndex = 53;
            this.chk_6.Text = "被动腿亏损超过设定价位";
            this.chk_6.UseVisualStyleBackColor = true;
            this.chk_6.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_6.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_6.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // txt_autoZhiSunDot
            // 
            this.txt_autoZhiSunDot.AutoSelectDigit = false;
            this.txt_autoZhiSunDot.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhiSunDot.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhiSunDot.CanFuShu = false;
            this.txt_autoZhiSunDot.isFocusedAutoTrimDot = false;
            this.txt_autoZhiSunDot.IsIntData = true;
            this.txt_autoZhiSunDot.IsLock = false;
            this.txt_autoZhiSunDot.Location = new System.Drawing.Point(176, 0);
            this.txt_autoZhiSunDot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhiSunDot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoZhiSunDot.MouseWheelChangeValue = false;
            this.txt_autoZhiSunDot.MultiLine = false;
            this.txt_autoZhiSunDot.Name = "txt_autoZhiSunDot";
            this.txt_autoZhiSunDot.needSelectAll = false;
            this.txt_autoZhiSunDot.PassworChar = '\0';
            this.txt_autoZhiSunDot.ReadOnly = false;
            this.txt_autoZhiSunDot.Size = new System.Drawing.Size(30, 22);
            this.txt_autoZhiSunDot.stockInfo = null;
            this.txt_autoZhiSunDot.TabIndex = 54;
            // 
            // zdNumericUpDown15
            // 
            this.zdNumericUpDown15.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown15.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown15.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown15.Location = new System.Drawing.Point(206, 0);
            this.zdNumericUpDown15.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown15.Name = "zdNumericUpDown15";
            this.zdNumericUpDown15.ReadOnly = false;
            this.zdNumericUpDown15.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown15.TabIndex = 55;
            this.zdNumericUpDown15.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown15.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_autoZhiSunZhuiBeiDongDots
            // 
            this.txt_autoZhiSunZhuiBeiDongDots.AutoSelectDigit = false;
            this.txt_autoZhiSunZhuiBeiDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhiSunZhuiBeiDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhiSunZhuiBeiDongDots.CanFuShu = false;
            this.txt_autoZhiSunZhuiBeiDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhiSunZhuiBeiDongDots.IsIntData = true;
            this.txt_autoZhiSunZhuiBeiDongDots.IsLock = false;
            this.txt_autoZhiSunZhuiBeiDongDots.Location = new System.Drawing.Point(136, 25);
            this.txt_autoZhiSunZhuiBeiDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhiSunZhuiBeiDongDots.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoZhiSunZhuiBeiDongDots.MouseWheelChangeValue = false;
            this.txt_autoZhiSunZhuiBeiDongDots.MultiLine = false;
            this.txt_autoZhiSunZhuiBeiDongDots.Name = "txt_autoZhiSunZhuiBeiDongDots";
            this.txt_autoZhiSunZhuiBeiDongDots.needSelectAll = false;
            this.txt_autoZhiSunZhuiBeiDongDots.PassworChar = '\0';
            this.txt_autoZhiSunZhuiBeiDongDots.ReadOnly = false;
            this.txt_autoZhiSunZhuiBeiDongDots.Size = new System.Drawing.Size(30, 22);
            this.txt_autoZhiSunZhuiBeiDongDots.stockInfo = null;
            this.txt_autoZhiSunZhuiBeiDongDots.TabIndex = 57;
            // 
            // zdNumericUpDown14
            // 
            this.zdNumericUpDown14.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown14.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown14.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown14.Location = new System.Drawing.Point(166, 25);
            this.zdNumericUpDown14.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown14.Name = "zdNumericUpDown14";
            this.zdNumericUpDown14.ReadOnly = false;
            this.zdNumericUpDown14.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown14.TabIndex = 58;
            this.zdNumericUpDown14.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown14.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_autoZhiSunPingZhuDongDots
            // 
            this.txt_autoZhiSunPingZhuDongDots.AutoSelectDigit = false;
            this.txt_autoZhiSunPingZhuDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhiSunPingZhuDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhiSunPingZhuDongDots.CanFuShu = false;
            this.txt_autoZhiSunPingZhuDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhiSunPingZhuDongDots.IsIntData = true;
            this.txt_autoZhiSunPingZhuDongDots.IsLock = false;
            this.txt_autoZhiSunPingZhuDongDots.Location = new System.Drawing.Point(302, 25);
            this.txt_autoZhiSunPingZhuDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhiSunPingZhuDongDots.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoZhiSunPingZhuDongDots.MouseWheelChangeValue = false;
            this.txt_autoZhiSunPingZhuDongDots.MultiLine = false;
            this.txt_autoZhiSunPingZhuDongDots.Name = "txt_autoZhiSunPingZhuDongDots";
            this.txt_autoZhiSunPingZhuDongDots.needSelectAll = false;
            this.txt_autoZhiSunPingZhuDongDots.PassworChar = '\0';
            this.txt_autoZhiSunPingZhuDongDots.ReadOnly = false;
            this.txt_autoZhiSunPingZhuDongDots.Size = new System.Drawing.Size(30, 22);
            this.txt_autoZhiSunPingZhuDongDots.stockInfo = null;
            this.txt_autoZhiSunPingZhuDongDots.TabIndex = 60;
            // 
            // zdNumericUpDown13
            // 
            this.zdNumericUpDown13.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown13.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown13.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown13.Location = new System.Drawing.Point(332, 25);
            this.zdNumericUpDown13.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown13.Name = "zdNumericUpDown13";
            this.zdNumericUpDown13.ReadOnly = false;
            this.zdNumericUpDown13.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown13.TabIndex = 61;
            this.zdNumericUpDown13.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown13.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // panel_strategyCreate_topFill_top6
            // 
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.label_msg12);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.txt_autoPingZhuDongDots);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.rdo_1);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.rdo_2);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.chk_5);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.txt_autoGuaDanSeconds);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.zdNumericUpDown10);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.label15);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.txt_autoZhuiBeiDongDots);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.zdNumericUpDown11);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.zdNumericUpDown12);
            this.panel_strategyCreate_topFill_top6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top6.Location = new System.Drawing.Point(1, 0);
            this.panel_strategyCreate_topFill_top6.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top6.Name = "panel_strategyCreate_topFill_top6";
            this.panel_strategyCreate_topFill_top6.Size = new System.Drawing.Size(379, 70);
            this.panel_strategyCreate_topFill_top6.TabIndex = 71;
            // 
            // label_msg12
            // 
            this.label_msg12.AutoSize = true;
            this.label_msg12.Location = new System.Drawing.Point(14, 7);
            this.label_msg12.Name = "label_msg12";
            this.label_msg12.Size = new System.Drawing.Size(53, 12);
            this.label_msg12.TabIndex = 40;
            this.label_msg12.Text = "自动策略";
            // 
            // txt_autoPingZhuDongDots
            // 
            this.txt_autoPingZhuDongDots.AutoSelectDigit = false;
            this.txt_autoPingZhuDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoPingZhuDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoPingZhuDongDots.CanFuShu = false;
            this.txt_autoPingZhuDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoPingZhuDongDots.IsIntData = true;
            this.txt_autoPingZhuDongDots.IsLock = false;
            this.txt_autoPingZhuDongDots.Location = new System.Drawing.Point(302, 48);
            this.txt_autoPingZhuDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoPingZhuDongDots.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoPingZhuDongDots.MouseWheelChangeValue = false;
            this.txt_autoPingZhuDongDots.MultiLine = false;
            this.txt_autoPingZhuDongDots.Name = "txt_autoPingZhuDongDots";
            this.txt_autoPingZhuDongDots.needSelectAll = false;
            this.txt_autoPingZhuDongDots.PassworChar = '\0';
            this.txt_autoPingZhuDongDots.ReadOnly = false;
            this.txt_autoPingZhuDongDots.Size = new System.Drawing.Size(30, 22);
            this.txt_autoPingZhuDongDots.stockInfo = null;
            this.txt_autoPingZhuDongDots.TabIndex = 48;
            // 
            // rdo_1
            // 
            this.rdo_1.AutoSize = true;
            this.rdo_1.Checked = true;
            this.rdo_1.Location = new System.Drawing.Point(26, 50);
            this.rdo_1.Name = "rdo_1";
            this.rdo_1.Size = new System.Drawing.Size(107, 16);
            this.rdo_1.TabIndex = 15;
            this.rdo_1.TabStop = true;
            this.rdo_1.Text = "追被动，滑点数";
            this.rdo_1.UseVisualStyleBackColor = true;
            this.rdo_1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.rdo_1.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rdo_2
            // 
            this.rdo_2.AutoSize = true;
            this.rdo_2.Location = new System.Drawing.Point(192, 50);
            this.rdo_2.Name = "rdo_2";
            this.rdo_2.Size = new System.Drawing.Size(107, 16);
            this.rdo_2.TabIndex = 16;
            this.rdo_2.Text = "平主动，滑点数";
            this.rdo_2.UseVisualStyleBackColor = true;
            this.rdo_2.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.rdo_2.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // chk_5
            // 
            this.chk_5.AutoSize = true;
            this.chk_5.Location = new System.Drawing.Point(8, 21);
            this.chk_5.Name = "chk_5";
            this.chk_5.ReadOnly = false;
            this.chk_5.Size = new System.Drawing.Size(190, 24);
            this.chk_5.TabIndex = 41;
            this.chk_5.Text = "被动腿挂单超过设定时间(秒)";
            this.chk_5.UseVisualStyleBackColor = true;
            this.chk_5.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_5.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_5.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // txt_autoGuaDanSeconds
            // 
            this.txt_autoGuaDanSeconds.AutoSelectDigit = false;
            this.txt_autoGuaDanSeconds.BackColor = System.Drawing.Color.Black;
            this.txt_autoGuaDanSeconds.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoGuaDanSeconds.CanFuShu = false;
            this.txt_autoGuaDanSeconds.isFocusedAutoTrimDot = false;
            this.txt_autoGuaDanSeconds.IsIntData = true;
            this.txt_autoGuaDanSeconds.IsLock = false;
            this.txt_autoGuaDanSeconds.Location = new System.Drawing.Point(199, 22);
            this.txt_autoGuaDanSeconds.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoGuaDanSeconds.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoGuaDanSeconds.MouseWheelChangeValue = false;
            this.txt_autoGuaDanSeconds.MultiLine = false;
            this.txt_autoGuaDanSeconds.Name = "txt_autoGuaDanSeconds";
            this.txt_autoGuaDanSeconds.needSelectAll = false;
            this.txt_autoGuaDanSeconds.PassworChar = '\0';
            this.txt_autoGuaDanSeconds.ReadOnly = false;
            this.txt_autoGuaDanSeconds.Size = new System.Drawing.Size(30, 22);
            this.txt_autoGuaDanSeconds.stockInfo = null;
            this.txt_autoGuaDanSeconds.TabIndex = 42;
            // 
            // zdNumericUpDown10
            // 
            this.zdNumericUpDown10.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown10.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown10.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown10.Location = new System.Drawing.Point(229, 22);
            this.zdNumericUpDown10.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown10.Name = "zdNumericUpDown10";
            this.zdNumericUpDown10.ReadOnly = false;
            this.zdNumericUpDown10.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown10.TabIndex = 43;
            this.zdNumericUpDown10.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown10.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(136, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 12);
            this.label15.TabIndex = 44;
            // 
            // txt_autoZhuiBeiDongDots
            // 
            this.txt_autoZhuiBeiDongDots.AutoSelectDigit = false;
            this.txt_autoZhuiBeiDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhuiBeiDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhuiBeiDongDots.CanFuShu = false;
            this.txt_autoZhuiBeiDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhuiBeiDongDots.IsIntData = true;
            this.txt_autoZhuiBeiDongDots.IsLock = false;
            this.txt_autoZhuiBeiDongDots.Location = new System.Drawing.Point(136, 47);
            this.txt_autoZhuiBeiDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhuiBeiDongDots.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_autoZhuiBeiDongDots.MouseWheelChangeValue = false;
            this.txt_autoZhuiBeiDongDots.MultiLine = false;
            this.txt_autoZhuiBeiDongDots.Name = "txt_autoZhuiBeiDongDots";
            this.txt_autoZhuiBeiDongDots.needSelectAll = false;
            this.txt_autoZhuiBeiDongDots.PassworChar = '\0';
            this.txt_autoZhuiBeiDongDots.ReadOnly = false;
            this.txt_autoZhuiBeiDongDots.Size = new System.Drawing.Size(30, 22);
            this.txt_autoZhuiBeiDongDots.stockInfo = null;
            this.txt_autoZhuiBeiDongDots.TabIndex = 45;
            // 
            // zdNumericUpDown11
            // 
            this.zdNumericUpDown11.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown11.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown11.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown11.Location = new System.Drawing.Point(166, 47);
            this.zdNumericUpDown11.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown11.Name = "zdNumericUpDown11";
            this.zdNumericUpDown11.ReadOnly = false;
            this.zdNumericUpDown11.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown11.TabIndex = 46;
            this.zdNumericUpDown11.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown11.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // zdNumericUpDown12
            // 
            this.zdNumericUpDown12.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown12.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown12.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown12.Location = new System.Drawing.Point(332, 49);
            this.zdNumericUpDown12.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown12.Name = "zdNumericUpDown12";
            this.zdNumericUpDown12.ReadOnly = false;
            this.zdNumericUpDown12.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown12.TabIndex = 49;
            this.zdNumericUpDown12.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown12.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // panel_strategyCreate_topFill_top5
            // 
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.label_msg8);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.chk_4);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.label_msg9);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.txt_manualPingZhuDongBeyondNum);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.zdNumericUpDown8);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.label_msg10);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.txt_manualZhuiDanBeyondNum);
            this.panel_strategyCreate_topFill_top5.Controls.Add(this.zdNumericUpDown9);
            this.panel_strategyCreate_topFill_top5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_strategyCreate_topFill_top5.Location = new System.Drawing.Point(0, 31);
            this.panel_strategyCreate_topFill_top5.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top5.Name = "panel_strategyCreate_topFill_top5";
            this.panel_strategyCreate_topFill_top5.Size = new System.Drawing.Size(273, 125);
            this.panel_strategyCreate_topFill_top5.TabIndex = 70;
            // 
            // label_msg8
            // 
            this.label_msg8.AutoSize = true;
            this.label_msg8.Location = new System.Drawing.Point(5, 7);
            this.label_msg8.Name = "label_msg8";
            this.label_msg8.Size = new System.Drawing.Size(53, 12);
            this.label_msg8.TabIndex = 21;
            this.label_msg8.Text = "手动策略";
            // 
            // chk_4
            // 
            this.chk_4.AutoSize = true;
            this.chk_4.Location = new System.Drawing.Point(5, 29);
            this.chk_4.Name = "chk_4";
            this.chk_4.ReadOnly = false;
            this.chk_4.Size = new System.Drawing.Size(252, 24);
            this.chk_4.TabIndex = 32;
            this.chk_4.Text = "被动腿挂单超过10秒，自动弹出追单提示";
            this.chk_4.UseVisualStyleBackColor = true;
            this.chk_4.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_4.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_4.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label_msg9
            // 
            this.label_msg9.AutoSize = true;
            this.label_msg9.Location = new System.Drawing.Point(22, 85);
            this.label_msg9.Name = "label_msg9";
            this.label_msg9.Size = new System.Drawing.Size(89, 12);
            this.label_msg9.TabIndex = 33;
            this.label_msg9.Text = "平主动时滑点数";
            // 
            // txt_manualPingZhuDongBeyondNum
            // 
            this.txt_manualPingZhuDongBeyondNum.AutoSelectDigit = false;
            this.txt_manualPingZhuDongBeyondNum.BackColor = System.Drawing.Color.Black;
            this.txt_manualPingZhuDongBeyondNum.BorderColor = System.Drawing.Color.Silver;
            this.txt_manualPingZhuDongBeyondNum.CanFuShu = false;
            this.txt_manualPingZhuDongBeyondNum.isFocusedAutoTrimDot = false;
            this.txt_manualPingZhuDongBeyondNum.IsIntData = true;
            this.txt_manualPingZhuDongBeyondNum.IsLock = false;
            this.txt_manualPingZhuDongBeyondNum.Location = new System.Drawing.Point(112, 81);
            this.txt_manualPingZhuDongBeyondNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_manualPingZhuDongBeyondNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_manualPingZhuDongBeyondNum.MouseWheelChangeValue = false;
            this.txt_manualPingZhuDongBeyondNum.MultiLine = false;
            this.txt_manualPingZhuDongBeyondNum.Name = "txt_manualPingZhuDongBeyondNum";
            this.txt_manualPingZhuDongBeyondNum.needSelectAll = false;
            this.txt_manualPingZhuDongBeyondNum.PassworChar = '\0';
            this.txt_manualPingZhuDongBeyondNum.ReadOnly = false;
            this.txt_manualPingZhuDongBeyondNum.Size = new System.Drawing.Size(47, 22);
            this.txt_manualPingZhuDongBeyondNum.stockInfo = null;
            this.txt_manualPingZhuDongBeyondNum.TabIndex = 34;
            // 
            // zdNumericUpDown8
            // 
            this.zdNumericUpDown8.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown8.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown8.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown8.Location = new System.Drawing.Point(159, 81);
            this.zdNumericUpDown8.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown8.Name = "zdNumericUpDown8";
            this.zdNumericUpDown8.ReadOnly = false;
            this.zdNumericUpDown8.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown8.TabIndex = 35;
            this.zdNumericUpDown8.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown8.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // label_msg10
            // 
            this.label_msg10.AutoSize = true;
            this.label_msg10.Location = new System.Drawing.Point(22, 60);
            this.label_msg10.Name = "label_msg10";
            this.label_msg10.Size = new System.Drawing.Size(89, 12);
            this.label_msg10.TabIndex = 36;
            this.label_msg10.Text = "追被动时滑点数";
            // 
            // txt_manualZhuiDanBeyondNum
            // 
            this.txt_manualZhuiDanBeyondNum.AutoSelectDigit = false;
            this.txt_manualZhuiDanBeyondNum.BackColor = System.Drawing.Color.Black;
            this.txt_manualZhuiDanBeyondNum.BorderColor = System.Drawing.Color.Silver;
            this.txt_manualZhuiDanBeyondNum.CanFuShu = false;
            this.txt_manualZhuiDanBeyondNum.isFocusedAutoTrimDot = false;
            this.txt_manualZhuiDanBeyondNum.IsIntData = true;
            this.txt_manualZhuiDanBeyondNum.IsLock = false;
            this.txt_manualZhuiDanBeyondNum.Location = new System.Drawing.Point(112, 55);
            this.txt_manualZhuiDanBeyondNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_manualZhuiDanBeyondNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_manualZhuiDanBeyondNum.MouseWheelChangeValue = false;
            this.txt_manualZhuiDanBeyondNum.MultiLine = false;
            this.txt_manualZhuiDanBeyondNum.Name = "txt_manualZhuiDanBeyondNum";
            this.txt_manualZhuiDanBeyondNum.needSelectAll = false;
            this.txt_manualZhuiDanBeyondNum.PassworChar = '\0';
            this.txt_manualZhuiDanBeyondNum.ReadOnly = false;
            this.txt_manualZhuiDanBeyondNum.Size = new System.Drawing.Size(47, 22);
            this.txt_manualZhuiDanBeyondNum.stockInfo = null;
            this.txt_manualZhuiDanBeyondNum.TabIndex = 37;
            // 
            // zdNumericUpDown9
            // 
            this.zdNumericUpDown9.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown9.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown9.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown9.Location = new System.Drawing.Point(159, 55);
            this.zdNumericUpDown9.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown9.Name = "zdNumericUpDown9";
            this.zdNumericUpDown9.ReadOnly = false;
            this.zdNumericUpDown9.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown9.TabIndex = 38;
            this.zdNumericUpDown9.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown9.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // panel_strategyCreate_topFill_top9
            // 
            this.panel_strategyCreate_topFill_top9.BorderColor = System.Drawing.Color.Silver;
            this.panel_strategyCreate_topFill_top9.BorderWidth = 1;
            this.panel_strategyCreate_topFill_top9.Controls.Add(this.label_msg7);
            this.panel_strategyCreate_topFill_top9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top9.DownBorderFlag = true;
            this.panel_strategyCreate_topFill_top9.LeftBorderFlag = false;
            this.panel_strategyCreate_topFill_top9.Location = new System.Drawing.Point(0, 0);
            this.panel_strategyCreate_topFill_top9.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top9.Name = "panel_strategyCreate_topFill_top9";
            this.panel_strategyCreate_topFill_top9.RightBorderFlag = false;
            this.panel_strategyCreate_topFill_top9.Size = new System.Drawing.Size(653, 31);
            this.panel_strategyCreate_topFill_top9.TabIndex = 71;
            this.panel_strategyCreate_topFill_top9.UpBorderFlag = false;
            this.panel_strategyCreate_topFill_top9.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_strategyCreate_topFill_top9_Paint);
            // 
            // label_msg7
            // 
            this.label_msg7.AutoSize = true;
            this.label_msg7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg7.Location = new System.Drawing.Point(182, 8);
            this.label_msg7.Name = "label_msg7";
            this.label_msg7.Size = new System.Drawing.Size(67, 14);
            this.label_msg7.TabIndex = 23;
            this.label_msg7.Text = "追单策略";
            // 
            // btn_cancel
            // 
            this.btn_cancel.alpha = 255;
            this.btn_cancel.arc = 2;
            this.btn_cancel.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancel.Location = new System.Drawing.Point(628, 7);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.needDrawXuXian = false;
            this.btn_cancel.Size = new System.Drawing.Size(82, 36);
            this.btn_cancel.TabIndex = 29;
            this.btn_cancel.Text = "关闭";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // chk_3
            // 
            this.chk_3.AutoSize = true;
            this.chk_3.Location = new System.Drawing.Point(6, 77);
            this.chk_3.Name = "chk_3";
            this.chk_3.ReadOnly = false;
            this.chk_3.Size = new System.Drawing.Size(363, 24);
            this.chk_3.TabIndex = 24;
            this.chk_3.Text = "主动腿计算价格在行情对盘价上下设定的价格点数内即可触发";
            this.chk_3.UseVisualStyleBackColor = true;
            this.chk_3.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_3.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_3.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // btn_changeMonth
            // 
            this.btn_changeMonth.alpha = 255;
            this.btn_changeMonth.arc = 2;
            this.btn_changeMonth.BorderColor = System.Drawing.Color.Silver;
            this.btn_changeMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_changeMonth.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_changeMonth.Location = new System.Drawing.Point(289, 8);
            this.btn_changeMonth.Name = "btn_changeMonth";
            this.btn_changeMonth.needDrawXuXian = false;
            this.btn_changeMonth.Size = new System.Drawing.Size(85, 35);
            this.btn_changeMonth.TabIndex = 28;
            this.btn_changeMonth.Text = "换月";
            this.btn_changeMonth.UseVisualStyleBackColor = true;
            this.btn_changeMonth.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_save
            // 
            this.btn_save.alpha = 255;
            this.btn_save.arc = 2;
            this.btn_save.BorderColor = System.Drawing.Color.Silver;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_save.Location = new System.Drawing.Point(463, 8);
            this.btn_save.Name = "btn_save";
            this.btn_save.needDrawXuXian = false;
            this.btn_save.Size = new System.Drawing.Size(82, 35);
            this.btn_save.TabIndex = 8;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_add
            // 
            this.btn_add.alpha = 255;
            this.btn_add.arc = 2;
            this.btn_add.BorderColor = System.Drawing.Color.Silver;
            this.btn_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_add.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_add.Location = new System.Drawing.Point(134, 8);
            this.btn_add.Name = "btn_add";
            this.btn_add.needDrawXuXian = false;
            this.btn_add.Size = new System.Drawing.Size(82, 35);
            this.btn_add.TabIndex = 7;
            this.btn_add.Text = "新增";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // panel_strategyCreate_topFill_top4
            // 
            this.panel_strategyCreate_topFill_top4.BorderColor = System.Drawing.Color.Silver;
            this.panel_strategyCreate_topFill_top4.BorderWidth = 1;
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown7);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.txt_mainRange);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown6);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.txt_SuportQuantity);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.chk_3);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown3);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.txt_safeDeep);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.label_triggerMode);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.chk_2);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.chk_1);
            this.panel_strategyCreate_topFill_top4.Controls.Add(this.chk_enable);
            this.panel_strategyCreate_topFill_top4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top4.DownBorderFlag = true;
            this.panel_strategyCreate_topFill_top4.LeftBorderFlag = false;
            this.panel_strategyCreate_topFill_top4.Location = new System.Drawing.Point(0, 278);
            this.panel_strategyCreate_topFill_top4.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top4.Name = "panel_strategyCreate_topFill_top4";
            this.panel_strategyCreate_topFill_top4.RightBorderFlag = false;
            this.panel_strategyCreate_topFill_top4.Size = new System.Drawing.Size(653, 108);
            this.panel_strategyCreate_topFill_top4.TabIndex = 30;
            this.panel_strategyCreate_topFill_top4.UpBorderFlag = true;
            // 
            // zdNumericUpDown7
            // 
            this.zdNumericUpDown7.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown7.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown7.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown7.Location = new System.Drawing.Point(400, 74);
            this.zdNumericUpDown7.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown7.Name = "zdNumericUpDown7";
            this.zdNumericUpDown7.ReadOnly = false;
            this.zdNumericUpDown7.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown7.TabIndex = 27;
            this.zdNumericUpDown7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown7.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_mainRange
            // 
            this.txt_mainRange.AutoSelectDigit = false;
            this.txt_mainRange.BackColor = System.Drawing.Color.Black;
            this.txt_mainRange.BorderColor = System.Drawing.Color.Silver;
            this.txt_mainRange.CanFuShu = false;
            this.txt_mainRange.isFocusedAutoTrimDot = false;
            this.txt_mainRange.IsIntData = true;
            this.txt_mainRange.IsLock = false;
            this.txt_mainRange.Location = new System.Drawing.Point(353, 74);
            this.txt_mainRange.Margin = new System.Windows.Forms.Padding(0);
            this.txt_mainRange.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_mainRange.MouseWheelChangeValue = false;
            this.txt_mainRange.MultiLine = false;
            this.txt_mainRange.Name = "txt_mainRange";
            this.txt_mainRange.needSelectAll = false;
            this.txt_mainRange.PassworChar = '\0';
            this.txt_mainRange.ReadOnly = false;
            this.txt_mainRange.Size = new System.Drawing.Size(47, 22);
            this.txt_mainRange.stockInfo = null;
            this.txt_mainRange.TabIndex = 26;
            // 
            // zdNumericUpDown6
            // 
            this.zdNumericUpDown6.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown6.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown6.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown6.Location = new System.Drawing.Point(331, 27);
            this.zdNumericUpDown6.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown6.Name = "zdNumericUpDown6";
            this.zdNumericUpDown6.ReadOnly = false;
            this.zdNumericUpDown6.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown6.TabIndex = 24;
            this.zdNumericUpDown6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown6.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_SuportQuantity
            // 
            this.txt_SuportQuantity.AutoSelectDigit = false;
            this.txt_SuportQuantity.BackColor = System.Drawing.Color.Black;
            this.txt_SuportQuantity.BorderColor = System.Drawing.Color.Silver;
            this.txt_SuportQuantity.CanFuShu = false;
            this.txt_SuportQuantity.isFocusedAutoTrimDot = false;
            this.txt_SuportQuantity.IsIntData = true;
            this.txt_SuportQuantity.IsLock = false;
            this.txt_SuportQuantity.Location = new System.Drawing.Point(284, 27);
            this.txt_SuportQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.txt_SuportQuantity.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_SuportQuantity.MouseWheelChangeValue = false;
            this.txt_SuportQuantity.MultiLine = false;
            this.txt_SuportQuantity.Name = "txt_SuportQuantity";
            this.txt_SuportQuantity.needSelectAll = false;
            this.txt_SuportQuantity.PassworChar = '\0';
            this.txt_SuportQuantity.ReadOnly = false;
            this.txt_SuportQuantity.Size = new System.Drawing.Size(47, 22);
            this.txt_SuportQuantity.stockInfo = null;
            this.txt_SuportQuantity.TabIndex = 23;
            // 
            // zdNumericUpDown3
            // 
            this.zdNumericUpDown3.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown3.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown3.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown3.Location = new System.Drawing.Point(447, 49);
            this.zdNumericUpDown3.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown3.Name = "zdNumericUpDown3";
            this.zdNumericUpDown3.ReadOnly = false;
            this.zdNumericUpDown3.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown3.TabIndex = 21;
            this.zdNumericUpDown3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown3.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_safeDeep
            // 
            this.txt_safeDeep.AutoSelectDigit = false;
            this.txt_safeDeep.BackColor = System.Drawing.Color.Black;
            this.txt_safeDeep.BorderColor = System.Drawing.Color.Silver;
            this.txt_safeDeep.CanFuShu = false;
            this.txt_safeDeep.isFocusedAutoTrimDot = false;
            this.txt_safeDeep.IsIntData = true;
            this.txt_safeDeep.IsLock = false;
            this.txt_safeDeep.Location = new System.Drawing.Point(400, 49);
            this.txt_safeDeep.Margin = new System.Windows.Forms.Padding(0);
            this.txt_safeDeep.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_safeDeep.MouseWheelChangeValue = false;
            this.txt_safeDeep.MultiLine = false;
            this.txt_safeDeep.Name = "txt_safeDeep";
            this.txt_safeDeep.needSelectAll = false;
            this.txt_safeDeep.PassworChar = '\0';
            this.txt_safeDeep.ReadOnly = false;
            this.txt_safeDeep.Size = new System.Drawing.Size(47, 22);
            this.txt_safeDeep.stockInfo = null;
            this.txt_safeDeep.TabIndex = 20;
            // 
            // label_triggerMode
            // 
            this.label_triggerMode.AutoSize = true;
            this.label_triggerMode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_triggerMode.Location = new System.Drawing.Point(183, 5);
            this.label_triggerMode.Name = "label_triggerMode";
            this.label_triggerMode.Size = new System.Drawing.Size(67, 14);
            this.label_triggerMode.TabIndex = 14;
            this.label_triggerMode.Text = "触发条件";
            // 
            // chk_2
            // 
            this.chk_2.AutoSize = true;
            this.chk_2.Location = new System.Drawing.Point(39, 53);
            this.chk_2.Name = "chk_2";
            this.chk_2.ReadOnly = false;
            this.chk_2.Size = new System.Drawing.Size(376, 24);
            this.chk_2.TabIndex = 19;
            this.chk_2.Text = "对盘挂单量不满足设定值时，被动腿价格增加设定的滑点数触发";
            this.chk_2.UseVisualStyleBackColor = true;
            this.chk_2.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_2.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_2.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // chk_1
            // 
            this.chk_1.AutoSize = true;
            this.chk_1.Location = new System.Drawing.Point(7, 30);
            this.chk_1.Name = "chk_1";
            this.chk_1.ReadOnly = false;
            this.chk_1.Size = new System.Drawing.Size(289, 24);
            this.chk_1.TabIndex = 22;
            this.chk_1.Text = "被动腿行情对盘挂单量超过设定数量时即可触发";
            this.chk_1.UseVisualStyleBackColor = true;
            this.chk_1.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            this.chk_1.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // chk_enable
            // 
            this.chk_enable.AutoSize = true;
            this.chk_enable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_enable.Location = new System.Drawing.Point(7, 4);
            this.chk_enable.Name = "chk_enable";
            this.chk_enable.ReadOnly = false;
            this.chk_enable.Size = new System.Drawing.Size(61, 27);
            this.chk_enable.TabIndex = 20;
            this.chk_enable.Text = "启用";
            this.chk_enable.UseVisualStyleBackColor = true;
            this.chk_enable.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // panel_strategyCreate_topFill_top3
            // 
            this.panel_strategyCreate_topFill_top3.BackColor = System.Drawing.Color.Transparent;
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_MATH);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_SetingsBetter);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.zdNumericUpDown21);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.comboBox_triggerMode_1);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg3);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.txt_maxOrderNum);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg2);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.txt_minChange);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg1);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.btn_insertFormula);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.txt_formula);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.rdo_parity);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.rdo_difference);
            this.panel_strategyCreate_topFill_top3.Controls.Add(this.label_priceFormula);
            this.panel_strategyCreate_topFill_top3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top3.Location = new System.Drawing.Point(0, 155);
            this.panel_strategyCreate_topFill_top3.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top3.Name = "panel_strategyCreate_topFill_top3";
            this.panel_strategyCreate_topFill_top3.Size = new System.Drawing.Size(653, 123);
            this.panel_strategyCreate_topFill_top3.TabIndex = 15;
            // 
            // label_MATH
            // 
            this.label_MATH.AutoSize = true;
            this.label_MATH.Location = new System.Drawing.Point(345, 53);
            this.label_MATH.Name = "label_MATH";
            this.label_MATH.Size = new System.Drawing.Size(245, 12);
            this.label_MATH.TabIndex = 219;
            this.label_MATH.Text = "公式支持:x*A + y*B +z*C | (A+B)/C | A/B ";
            this.label_MATH.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_SetingsBetter
            // 
            this.label_SetingsBetter.AutoSize = true;
            this.label_SetingsBetter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SetingsBetter.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_SetingsBetter.Location = new System.Drawing.Point(499, 98);
            this.label_SetingsBetter.Name = "label_SetingsBetter";
            this.label_SetingsBetter.Size = new System.Drawing.Size(83, 14);
            this.label_SetingsBetter.TabIndex = 218;
            this.label_SetingsBetter.Text = "高级设置>>";
            this.label_SetingsBetter.Click += new System.EventHandler(this.BetterSettingClick);
            // 
            // zdNumericUpDown21
            // 
            this.zdNumericUpDown21.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown21.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown21.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown21.Location = new System.Drawing.Point(275, 71);
            this.zdNumericUpDown21.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown21.Name = "zdNumericUpDown21";
            this.zdNumericUpDown21.ReadOnly = false;
            this.zdNumericUpDown21.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown21.TabIndex = 214;
            this.zdNumericUpDown21.Tag = "txt_orderRate_active";
            this.zdNumericUpDown21.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown21.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // comboBox_triggerMode_1
            // 
            this.comboBox_triggerMode_1.arc = 4;
            this.comboBox_triggerMode_1.BackColor = System.Drawing.Color.White;
            this.comboBox_triggerMode_1.Color1 = System.Drawing.Color.White;
            this.comboBox_triggerMode_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_triggerMode_1.Color3 = System.Drawing.Color.White;
            this.comboBox_triggerMode_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_triggerMode_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_triggerMode_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_triggerMode_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_triggerMode_1.DropDownHeight = 200;
            this.comboBox_triggerMode_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_triggerMode_1.DropDownWidth = 97;
            this.comboBox_triggerMode_1.IsDroppedDown = false;
            this.comboBox_triggerMode_1.Location = new System.Drawing.Point(192, 95);
            this.comboBox_triggerMode_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_triggerMode_1.MaxDropDownItems = 8;
            this.comboBox_triggerMode_1.Name = "comboBox_triggerMode_1";
            this.comboBox_triggerMode_1.ReadOnly = false;
            this.comboBox_triggerMode_1.SelectedIndex = -1;
            this.comboBox_triggerMode_1.SelectedItem = null;
            this.comboBox_triggerMode_1.Size = new System.Drawing.Size(97, 22);
            this.comboBox_triggerMode_1.Soreted = false;
            this.comboBox_triggerMode_1.TabIndex = 213;
            // 
            // label_msg3
            // 
            this.label_msg3.AutoSize = true;
            this.label_msg3.Location = new System.Drawing.Point(64, 100);
            this.label_msg3.Name = "label_msg3";
            this.label_msg3.Size = new System.Drawing.Size(125, 12);
            this.label_msg3.TabIndex = 23;
            this.label_msg3.Text = "被动腿触发时下单价格";
            this.label_msg3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txt_maxOrderNum
            // 
            this.txt_maxOrderNum.AutoSelectDigit = false;
            this.txt_maxOrderNum.BackColor = System.Drawing.Color.Black;
            this.txt_maxOrderNum.BorderColor = System.Drawing.Color.Silver;
            this.txt_maxOrderNum.CanFuShu = false;
            this.txt_maxOrderNum.isFocusedAutoTrimDot = false;
            this.txt_maxOrderNum.IsIntData = true;
            this.txt_maxOrderNum.IsLock = false;
            this.txt_maxOrderNum.Location = new System.Drawing.Point(192, 71);
            this.txt_maxOrderNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_maxOrderNum.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_maxOrderNum.MouseWheelChangeValue = false;
            this.txt_maxOrderNum.MultiLine = false;
            this.txt_maxOrderNum.Name = "txt_maxOrderNum";
            this.txt_maxOrderNum.needSelectAll = false;
            this.txt_maxOrderNum.PassworChar = '\0';
            this.txt_maxOrderNum.ReadOnly = false;
            this.txt_maxOrderNum.Size = new System.Drawing.Size(83, 22);
            this.txt_maxOrderNum.stockInfo = null;
            this.txt_maxOrderNum.TabIndex = 22;
            this.txt_maxOrderNum.Load += new System.EventHandler(this.FormLoad);
            // 
            // label_msg2
            // 
            this.label_msg2.AutoSize = true;
            this.label_msg2.Location = new System.Drawing.Point(64, 75);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(125, 12);
            this.label_msg2.TabIndex = 21;
            this.label_msg2.Text = "主动腿单次最大下单量";
            this.label_msg2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txt_minChange
            // 
            this.txt_minChange.AutoSelectDigit = false;
            this.txt_minChange.BackColor = System.Drawing.Color.Black;
            this.txt_minChange.BorderColor = System.Drawing.Color.Silver;
            this.txt_minChange.CanFuShu = false;
            this.txt_minChange.isFocusedAutoTrimDot = false;
            this.txt_minChange.IsIntData = true;
            this.txt_minChange.IsLock = false;
            this.txt_minChange.Location = new System.Drawing.Point(143, 48);
            this.txt_minChange.Margin = new System.Windows.Forms.Padding(0);
            this.txt_minChange.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_minChange.MouseWheelChangeValue = false;
            this.txt_minChange.MultiLine = false;
            this.txt_minChange.Name = "txt_minChange";
            this.txt_minChange.needSelectAll = false;
            this.txt_minChange.PassworChar = '\0';
            this.txt_minChange.ReadOnly = false;
            this.txt_minChange.Size = new System.Drawing.Size(146, 22);
            this.txt_minChange.stockInfo = null;
            this.txt_minChange.TabIndex = 20;
            // 
            // label_msg1
            // 
            this.label_msg1.AutoSize = true;
            this.label_msg1.Location = new System.Drawing.Point(66, 53);
            this.label_msg1.Name = "label_msg1";
            this.label_msg1.Size = new System.Drawing.Size(77, 12);
            this.label_msg1.TabIndex = 19;
            this.label_msg1.Text = "策略最小跳点";
            this.label_msg1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btn_insertFormula
            // 
            this.btn_insertFormula.alpha = 255;
            this.btn_insertFormula.arc = 2;
            this.btn_insertFormula.BorderColor = System.Drawing.Color.Silver;
            this.btn_insertFormula.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_insertFormula.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_insertFormula.Location = new System.Drawing.Point(518, 19);
            this.btn_insertFormula.Name = "btn_insertFormula";
            this.btn_insertFormula.needDrawXuXian = false;
            this.btn_insertFormula.Size = new System.Drawing.Size(40, 23);
            this.btn_insertFormula.TabIndex = 18;
            this.btn_insertFormula.Text = "插入";
            this.btn_insertFormula.UseVisualStyleBackColor = true;
            this.btn_insertFormula.Visible = false;
            // 
            // txt_formula
            // 
            this.txt_formula.AutoSelectDigit = false;
            this.txt_formula.BackColor = System.Drawing.Color.Black;
            this.txt_formula.BorderColor = System.Drawing.Color.Silver;
            this.txt_formula.CanFuShu = false;
            this.txt_formula.isFocusedAutoTrimDot = false;
            this.txt_formula.IsIntData = true;
            this.txt_formula.IsLock = false;
            this.txt_formula.Location = new System.Drawing.Point(66, 19);
            this.txt_formula.Margin = new System.Windows.Forms.Padding(0);
            this.txt_formula.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_formula.MouseWheelChangeValue = false;
            this.txt_formula.MultiLine = false;
            this.txt_formula.Name = "txt_formula";
            this.txt_formula.needSelectAll = false;
            this.txt_formula.PassworChar = '\0';
            this.txt_formula.ReadOnly = false;
            this.txt_formula.Size = new System.Drawing.Size(449, 22);
            this.txt_formula.stockInfo = null;
            this.txt_formula.TabIndex = 17;
            this.txt_formula.MouseHover += new System.EventHandler(this.FormulaCalculateMouseTips);
            this.txt_formula.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormulaCalculateMouseMoveTips);
            // 
            // rdo_parity
            // 
            this.rdo_parity.AutoSize = true;
            this.rdo_parity.Location = new System.Drawing.Point(178, 2);
            this.rdo_parity.Name = "rdo_parity";
            this.rdo_parity.ReadOnly = false;
            this.rdo_parity.Size = new System.Drawing.Size(47, 16);
            this.rdo_parity.TabIndex = 16;
            this.rdo_parity.Text = "比价";
            this.rdo_parity.UseVisualStyleBackColor = true;
            this.rdo_parity.MouseHover += new System.EventHandler(this.ShangMouseHover);
            // 
            // rdo_difference
            // 
            this.rdo_difference.AutoSize = true;
            this.rdo_difference.Checked = true;
            this.rdo_difference.Location = new System.Drawing.Point(69, 2);
            this.rdo_difference.Name = "rdo_difference";
            this.rdo_difference.ReadOnly = false;
            this.rdo_difference.Size = new System.Drawing.Size(47, 16);
            this.rdo_difference.TabIndex = 15;
            this.rdo_difference.TabStop = true;
            this.rdo_difference.Text = "差价";
            this.rdo_difference.UseVisualStyleBackColor = true;
            this.rdo_difference.CheckedChanged += new System.EventHandler(this.rdo_difference_CheckedChanged);
            this.rdo_difference.MouseHover += new System.EventHandler(this.SpreadMouseHover);
            // 
            // label_priceFormula
            // 
            this.label_priceFormula.AutoSize = true;
            this.label_priceFormula.Location = new System.Drawing.Point(5, 4);
            this.label_priceFormula.Name = "label_priceFormula";
            this.label_priceFormula.Size = new System.Drawing.Size(53, 12);
            this.label_priceFormula.TabIndex = 14;
            this.label_priceFormula.Text = "价格公式";
            // 
            // panel_strategyCreate_topFill_top2
            // 
            this.panel_strategyCreate_topFill_top2.Controls.Add(this.tableLayoutPanel_strategyCreate);
            this.panel_strategyCreate_topFill_top2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_strategyCreate_topFill_top2.Location = new System.Drawing.Point(0, 55);
            this.panel_strategyCreate_topFill_top2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top2.Name = "panel_strategyCreate_topFill_top2";
            this.panel_strategyCreate_topFill_top2.Size = new System.Drawing.Size(653, 100);
            this.panel_strategyCreate_topFill_top2.TabIndex = 16;
            // 
            // tableLayoutPanel_strategyCreate
            // 
            this.tableLayoutPanel_strategyCreate.ColumnCount = 10;
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_mode, 0, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown19, 8, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive2_lot, 7, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown5, 8, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_active, 0, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_active_lot, 7, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive_lot, 7, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown20, 6, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive2_cj, 5, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.comboBox_OrderType_TradeStrategy_3, 4, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_hands, 7, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_passive, 0, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_passive2, 0, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown2, 6, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown1, 6, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_active_code, 1, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.pictureBox3, 2, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_active_cj, 5, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive_cj, 5, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive_code, 1, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.txt_passive_code2, 1, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.comboBox_OrderType_TradeStrategy_2, 4, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_type, 4, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.comboBox_OrderType_TradeStrategy_1, 4, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.pictureBox1, 2, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.pictureBox2, 2, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_ContractName, 1, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_cj, 5, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown4, 8, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdButton_Passive1BuySell, 3, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdButton_nagtive1BuySell, 3, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdButton_nagtive2BuySell, 3, 3);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_DirectionNew, 3, 0);
            this.tableLayoutPanel_strategyCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_strategyCreate.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_strategyCreate.Name = "tableLayoutPanel_strategyCreate";
            this.tableLayoutPanel_strategyCreate.RowCount = 4;
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_strategyCreate.Size = new System.Drawing.Size(653, 100);
            this.tableLayoutPanel_strategyCreate.TabIndex = 136;
            this.tableLayoutPanel_strategyCreate.Paint += new System.Windows.Forms.PaintEventHandler(this.TableLayoutPanel_strategyCreate_Paint);
            // 
            // label_mode
            // 
            this.label_mode.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_mode.Location = new System.Drawing.Point(3, 0);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(55, 22);
            this.label_mode.TabIndex = 18;
            this.label_mode.Text = "模式";
            this.label_mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdNumericUpDown19
            // 
            this.zdNumericUpDown19.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown19.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown19.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown19.Location = new System.Drawing.Point(466, 66);
            this.zdNumericUpDown19.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown19.Name = "zdNumericUpDown19";
            this.zdNumericUpDown19.ReadOnly = false;
            this.zdNumericUpDown19.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown19.TabIndex = 134;
            this.zdNumericUpDown19.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown19.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_passive2_lot
            // 
            this.txt_passive2_lot.AutoSelectDigit = false;
            this.txt_passive2_lot.BackColor = System.Drawing.Color.Black;
            this.txt_passive2_lot.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive2_lot.CanFuShu = false;
            this.txt_passive2_lot.isFocusedAutoTrimDot = false;
            this.txt_passive2_lot.IsIntData = true;
            this.txt_passive2_lot.IsLock = false;
            this.txt_passive2_lot.Location = new System.Drawing.Point(406, 66);
            this.txt_passive2_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive2_lot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive2_lot.MouseWheelChangeValue = false;
            this.txt_passive2_lot.MultiLine = false;
            this.txt_passive2_lot.Name = "txt_passive2_lot";
            this.txt_passive2_lot.needSelectAll = false;
            this.txt_passive2_lot.PassworChar = '\0';
            this.txt_passive2_lot.ReadOnly = false;
            this.txt_passive2_lot.Size = new System.Drawing.Size(60, 22);
            this.txt_passive2_lot.stockInfo = null;
            this.txt_passive2_lot.TabIndex = 133;
            // 
            // zdNumericUpDown5
            // 
            this.zdNumericUpDown5.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown5.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown5.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown5.Location = new System.Drawing.Point(466, 44);
            this.zdNumericUpDown5.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown5.Name = "zdNumericUpDown5";
            this.zdNumericUpDown5.ReadOnly = false;
            this.zdNumericUpDown5.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown5.TabIndex = 124;
            this.zdNumericUpDown5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown5.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // label_active
            // 
            this.label_active.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_active.Location = new System.Drawing.Point(3, 22);
            this.label_active.Name = "label_active";
            this.label_active.Size = new System.Drawing.Size(55, 22);
            this.label_active.TabIndex = 2;
            this.label_active.Text = "主动";
            this.label_active.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_active_lot
            // 
            this.txt_active_lot.AutoSelectDigit = false;
            this.txt_active_lot.BackColor = System.Drawing.Color.Black;
            this.txt_active_lot.BorderColor = System.Drawing.Color.Silver;
            this.txt_active_lot.CanFuShu = false;
            this.txt_active_lot.isFocusedAutoTrimDot = false;
            this.txt_active_lot.IsIntData = true;
            this.txt_active_lot.IsLock = false;
            this.txt_active_lot.Location = new System.Drawing.Point(406, 22);
            this.txt_active_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_lot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_active_lot.MouseWheelChangeValue = false;
            this.txt_active_lot.MultiLine = false;
            this.txt_active_lot.Name = "txt_active_lot";
            this.txt_active_lot.needSelectAll = false;
            this.txt_active_lot.PassworChar = '\0';
            this.txt_active_lot.ReadOnly = false;
            this.txt_active_lot.Size = new System.Drawing.Size(60, 22);
            this.txt_active_lot.stockInfo = null;
            this.txt_active_lot.TabIndex = 121;
            // 
            // txt_passive_lot
            // 
            this.txt_passive_lot.AutoSelectDigit = false;
            this.txt_passive_lot.BackColor = System.Drawing.Color.Black;
            this.txt_passive_lot.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_lot.CanFuShu = false;
            this.txt_passive_lot.isFocusedAutoTrimDot = false;
            this.txt_passive_lot.IsIntData = true;
            this.txt_passive_lot.IsLock = false;
            this.txt_passive_lot.Location = new System.Drawing.Point(406, 44);
            this.txt_passive_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_lot.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive_lot.MouseWheelChangeValue = false;
            this.txt_passive_lot.MultiLine = false;
            this.txt_passive_lot.Name = "txt_passive_lot";
            this.txt_passive_lot.needSelectAll = false;
            this.txt_passive_lot.PassworChar = '\0';
            this.txt_passive_lot.ReadOnly = false;
            this.txt_passive_lot.Size = new System.Drawing.Size(60, 22);
            this.txt_passive_lot.stockInfo = null;
            this.txt_passive_lot.TabIndex = 123;
            // 
            // zdNumericUpDown20
            // 
            this.zdNumericUpDown20.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown20.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown20.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown20.Location = new System.Drawing.Point(367, 66);
            this.zdNumericUpDown20.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown20.Name = "zdNumericUpDown20";
            this.zdNumericUpDown20.ReadOnly = false;
            this.zdNumericUpDown20.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown20.TabIndex = 129;
            this.zdNumericUpDown20.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown20.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_passive2_cj
            // 
            this.txt_passive2_cj.AutoSelectDigit = false;
            this.txt_passive2_cj.BackColor = System.Drawing.Color.Black;
            this.txt_passive2_cj.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive2_cj.CanFuShu = true;
            this.txt_passive2_cj.isFocusedAutoTrimDot = false;
            this.txt_passive2_cj.IsIntData = true;
            this.txt_passive2_cj.IsLock = false;
            this.txt_passive2_cj.Location = new System.Drawing.Point(307, 66);
            this.txt_passive2_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive2_cj.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive2_cj.MouseWheelChangeValue = false;
            this.txt_passive2_cj.MultiLine = false;
            this.txt_passive2_cj.Name = "txt_passive2_cj";
            this.txt_passive2_cj.needSelectAll = false;
            this.txt_passive2_cj.PassworChar = '\0';
            this.txt_passive2_cj.ReadOnly = false;
            this.txt_passive2_cj.Size = new System.Drawing.Size(60, 22);
            this.txt_passive2_cj.stockInfo = null;
            this.txt_passive2_cj.TabIndex = 128;
            // 
            // comboBox_OrderType_TradeStrategy_3
            // 
            this.comboBox_OrderType_TradeStrategy_3.arc = 4;
            this.comboBox_OrderType_TradeStrategy_3.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_3.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_3.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_TradeStrategy_3.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_3.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_TradeStrategy_3.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_3.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_3.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_TradeStrategy_3.DropDownHeight = 200;
            this.comboBox_OrderType_TradeStrategy_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeStrategy_3.DropDownWidth = 72;
            this.comboBox_OrderType_TradeStrategy_3.IsDroppedDown = false;
            this.comboBox_OrderType_TradeStrategy_3.Location = new System.Drawing.Point(215, 66);
            this.comboBox_OrderType_TradeStrategy_3.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeStrategy_3.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeStrategy_3.Name = "comboBox_OrderType_TradeStrategy_3";
            this.comboBox_OrderType_TradeStrategy_3.ReadOnly = false;
            this.comboBox_OrderType_TradeStrategy_3.SelectedIndex = -1;
            this.comboBox_OrderType_TradeStrategy_3.SelectedItem = null;
            this.comboBox_OrderType_TradeStrategy_3.Size = new System.Drawing.Size(72, 22);
            this.comboBox_OrderType_TradeStrategy_3.Soreted = false;
            this.comboBox_OrderType_TradeStrategy_3.TabIndex = 131;
            // 
            // label_hands
            // 
            this.label_hands.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_hands.Location = new System.Drawing.Point(409, 0);
            this.label_hands.Name = "label_hands";
            this.label_hands.Size = new System.Drawing.Size(54, 22);
            this.label_hands.TabIndex = 125;
            this.label_hands.Text = "手数";
            this.label_hands.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_passive
            // 
            this.label_passive.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_passive.Location = new System.Drawing.Point(3, 44);
            this.label_passive.Name = "label_passive";
            this.label_passive.Size = new System.Drawing.Size(55, 22);
            this.label_passive.TabIndex = 4;
            this.label_passive.Text = "被动";
            this.label_passive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_passive2
            // 
            this.label_passive2.Location = new System.Drawing.Point(3, 66);
            this.label_passive2.Name = "label_passive2";
            this.label_passive2.Size = new System.Drawing.Size(55, 23);
            this.label_passive2.TabIndex = 126;
            this.label_passive2.Text = "被动";
            this.label_passive2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdNumericUpDown2
            // 
            this.zdNumericUpDown2.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown2.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown2.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown2.Location = new System.Drawing.Point(367, 44);
            this.zdNumericUpDown2.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown2.Name = "zdNumericUpDown2";
            this.zdNumericUpDown2.ReadOnly = false;
            this.zdNumericUpDown2.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown2.TabIndex = 12;
            this.zdNumericUpDown2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown2.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // zdNumericUpDown1
            // 
            this.zdNumericUpDown1.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown1.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown1.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown1.Location = new System.Drawing.Point(367, 22);
            this.zdNumericUpDown1.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown1.Name = "zdNumericUpDown1";
            this.zdNumericUpDown1.ReadOnly = false;
            this.zdNumericUpDown1.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown1.TabIndex = 10;
            this.zdNumericUpDown1.Tag = "txt_orderRate_active";
            this.zdNumericUpDown1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown1.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_active_code
            // 
            this.txt_active_code.AutoSelectDigit = false;
            this.txt_active_code.BackColor = System.Drawing.Color.Black;
            this.txt_active_code.BorderColor = System.Drawing.Color.Silver;
            this.txt_active_code.CanFuShu = false;
            this.txt_active_code.isFocusedAutoTrimDot = false;
            this.txt_active_code.IsIntData = true;
            this.txt_active_code.IsLock = false;
            this.txt_active_code.Location = new System.Drawing.Point(61, 22);
            this.txt_active_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_code.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_active_code.MouseWheelChangeValue = false;
            this.txt_active_code.MultiLine = false;
            this.txt_active_code.Name = "txt_active_code";
            this.txt_active_code.needSelectAll = false;
            this.txt_active_code.PassworChar = '\0';
            this.txt_active_code.ReadOnly = true;
            this.txt_active_code.Size = new System.Drawing.Size(95, 22);
            this.txt_active_code.stockInfo = null;
            this.txt_active_code.TabIndex = 3;
            this.txt_active_code.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(156, 66);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 18);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 130;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // txt_active_cj
            // 
            this.txt_active_cj.AutoSelectDigit = false;
            this.txt_active_cj.BackColor = System.Drawing.Color.Black;
            this.txt_active_cj.BorderColor = System.Drawing.Color.Silver;
            this.txt_active_cj.CanFuShu = true;
            this.txt_active_cj.isFocusedAutoTrimDot = false;
            this.txt_active_cj.IsIntData = true;
            this.txt_active_cj.IsLock = false;
            this.txt_active_cj.Location = new System.Drawing.Point(307, 22);
            this.txt_active_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_cj.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_active_cj.MouseWheelChangeValue = false;
            this.txt_active_cj.MultiLine = false;
            this.txt_active_cj.Name = "txt_active_cj";
            this.txt_active_cj.needSelectAll = false;
            this.txt_active_cj.PassworChar = '\0';
            this.txt_active_cj.ReadOnly = false;
            this.txt_active_cj.Size = new System.Drawing.Size(60, 22);
            this.txt_active_cj.stockInfo = null;
            this.txt_active_cj.TabIndex = 9;
            // 
            // txt_passive_cj
            // 
            this.txt_passive_cj.AutoSelectDigit = false;
            this.txt_passive_cj.BackColor = System.Drawing.Color.Black;
            this.txt_passive_cj.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_cj.CanFuShu = true;
            this.txt_passive_cj.isFocusedAutoTrimDot = false;
            this.txt_passive_cj.IsIntData = true;
            this.txt_passive_cj.IsLock = false;
            this.txt_passive_cj.Location = new System.Drawing.Point(307, 44);
            this.txt_passive_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_cj.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive_cj.MouseWheelChangeValue = false;
            this.txt_passive_cj.MultiLine = false;
            this.txt_passive_cj.Name = "txt_passive_cj";
            this.txt_passive_cj.needSelectAll = false;
            this.txt_passive_cj.PassworChar = '\0';
            this.txt_passive_cj.ReadOnly = false;
            this.txt_passive_cj.Size = new System.Drawing.Size(60, 22);
            this.txt_passive_cj.stockInfo = null;
            this.txt_passive_cj.TabIndex = 11;
            // 
            // txt_passive_code
            // 
            this.txt_passive_code.AutoSelectDigit = false;
            this.txt_passive_code.BackColor = System.Drawing.Color.Black;
            this.txt_passive_code.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_code.CanFuShu = false;
            this.txt_passive_code.isFocusedAutoTrimDot = false;
            this.txt_passive_code.IsIntData = true;
            this.txt_passive_code.IsLock = false;
            this.txt_passive_code.Location = new System.Drawing.Point(61, 44);
            this.txt_passive_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_code.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive_code.MouseWheelChangeValue = false;
            this.txt_passive_code.MultiLine = false;
            this.txt_passive_code.Name = "txt_passive_code";
            this.txt_passive_code.needSelectAll = false;
            this.txt_passive_code.PassworChar = '\0';
            this.txt_passive_code.ReadOnly = true;
            this.txt_passive_code.Size = new System.Drawing.Size(95, 22);
            this.txt_passive_code.stockInfo = null;
            this.txt_passive_code.TabIndex = 5;
            this.txt_passive_code.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // txt_passive_code2
            // 
            this.txt_passive_code2.AutoSelectDigit = false;
            this.txt_passive_code2.BackColor = System.Drawing.Color.Black;
            this.txt_passive_code2.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_code2.CanFuShu = false;
            this.txt_passive_code2.isFocusedAutoTrimDot = false;
            this.txt_passive_code2.IsIntData = true;
            this.txt_passive_code2.IsLock = false;
            this.txt_passive_code2.Location = new System.Drawing.Point(61, 66);
            this.txt_passive_code2.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_code2.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_passive_code2.MouseWheelChangeValue = false;
            this.txt_passive_code2.MultiLine = false;
            this.txt_passive_code2.Name = "txt_passive_code2";
            this.txt_passive_code2.needSelectAll = false;
            this.txt_passive_code2.PassworChar = '\0';
            this.txt_passive_code2.ReadOnly = true;
            this.txt_passive_code2.Size = new System.Drawing.Size(95, 22);
            this.txt_passive_code2.stockInfo = null;
            this.txt_passive_code2.TabIndex = 127;
            this.txt_passive_code2.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // comboBox_OrderType_TradeStrategy_2
            // 
            this.comboBox_OrderType_TradeStrategy_2.arc = 4;
            this.comboBox_OrderType_TradeStrategy_2.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_2.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_2.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_TradeStrategy_2.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_2.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_TradeStrategy_2.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_2.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_TradeStrategy_2.DropDownHeight = 200;
            this.comboBox_OrderType_TradeStrategy_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeStrategy_2.DropDownWidth = 72;
            this.comboBox_OrderType_TradeStrategy_2.IsDroppedDown = false;
            this.comboBox_OrderType_TradeStrategy_2.Location = new System.Drawing.Point(215, 44);
            this.comboBox_OrderType_TradeStrategy_2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeStrategy_2.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeStrategy_2.Name = "comboBox_OrderType_TradeStrategy_2";
            this.comboBox_OrderType_TradeStrategy_2.ReadOnly = false;
            this.comboBox_OrderType_TradeStrategy_2.SelectedIndex = -1;
            this.comboBox_OrderType_TradeStrategy_2.SelectedItem = null;
            this.comboBox_OrderType_TradeStrategy_2.Size = new System.Drawing.Size(72, 22);
            this.comboBox_OrderType_TradeStrategy_2.Soreted = false;
            this.comboBox_OrderType_TradeStrategy_2.TabIndex = 117;
            // 
            // label_type
            // 
            this.label_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_type.Location = new System.Drawing.Point(218, 0);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(69, 22);
            this.label_type.TabIndex = 120;
            this.label_type.Text = "类型";
            this.label_type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_OrderType_TradeStrategy_1
            // 
            this.comboBox_OrderType_TradeStrategy_1.arc = 4;
            this.comboBox_OrderType_TradeStrategy_1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_TradeStrategy_1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_TradeStrategy_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeStrategy_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_TradeStrategy_1.DropDownHeight = 200;
            this.comboBox_OrderType_TradeStrategy_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeStrategy_1.DropDownWidth = 72;
            this.comboBox_OrderType_TradeStrategy_1.IsDroppedDown = false;
            this.comboBox_OrderType_TradeStrategy_1.Location = new System.Drawing.Point(215, 22);
            this.comboBox_OrderType_TradeStrategy_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeStrategy_1.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeStrategy_1.Name = "comboBox_OrderType_TradeStrategy_1";
            this.comboBox_OrderType_TradeStrategy_1.ReadOnly = false;
            this.comboBox_OrderType_TradeStrategy_1.SelectedIndex = -1;
            this.comboBox_OrderType_TradeStrategy_1.SelectedItem = null;
            this.comboBox_OrderType_TradeStrategy_1.Size = new System.Drawing.Size(72, 22);
            this.comboBox_OrderType_TradeStrategy_1.Soreted = false;
            this.comboBox_OrderType_TradeStrategy_1.TabIndex = 116;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(156, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(156, 44);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label_ContractName
            // 
            this.label_ContractName.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_ContractName.Location = new System.Drawing.Point(64, 0);
            this.label_ContractName.Name = "label_ContractName";
            this.label_ContractName.Size = new System.Drawing.Size(89, 22);
            this.label_ContractName.TabIndex = 6;
            this.label_ContractName.Text = "合约";
            this.label_ContractName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_cj
            // 
            this.tableLayoutPanel_strategyCreate.SetColumnSpan(this.label_cj, 2);
            this.label_cj.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_cj.Location = new System.Drawing.Point(310, 0);
            this.label_cj.Name = "label_cj";
            this.label_cj.Size = new System.Drawing.Size(67, 22);
            this.label_cj.TabIndex = 13;
            this.label_cj.Text = "超价";
            this.label_cj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdNumericUpDown4
            // 
            this.zdNumericUpDown4.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown4.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown4.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown4.Location = new System.Drawing.Point(466, 22);
            this.zdNumericUpDown4.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown4.Name = "zdNumericUpDown4";
            this.zdNumericUpDown4.ReadOnly = false;
            this.zdNumericUpDown4.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown4.TabIndex = 122;
            this.zdNumericUpDown4.Tag = "txt_orderRate_active";
            this.zdNumericUpDown4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zdNumericUpDown4.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // zdButton_Passive1BuySell
            // 
            this.zdButton_Passive1BuySell.alpha = 255;
            this.zdButton_Passive1BuySell.arc = 2;
            this.zdButton_Passive1BuySell.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_Passive1BuySell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_Passive1BuySell.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_Passive1BuySell.Location = new System.Drawing.Point(183, 25);
            this.zdButton_Passive1BuySell.Name = "zdButton_Passive1BuySell";
            this.zdButton_Passive1BuySell.needDrawXuXian = false;
            this.zdButton_Passive1BuySell.Size = new System.Drawing.Size(29, 16);
            this.zdButton_Passive1BuySell.TabIndex = 135;
            this.zdButton_Passive1BuySell.Text = "买";
            this.zdButton_Passive1BuySell.UseVisualStyleBackColor = true;
            this.zdButton_Passive1BuySell.Click += new System.EventHandler(this.ZdButton_Passive1BuySell_Click);
            // 
            // zdButton_nagtive1BuySell
            // 
            this.zdButton_nagtive1BuySell.alpha = 255;
            this.zdButton_nagtive1BuySell.arc = 2;
            this.zdButton_nagtive1BuySell.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_nagtive1BuySell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_nagtive1BuySell.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_nagtive1BuySell.Location = new System.Drawing.Point(183, 47);
            this.zdButton_nagtive1BuySell.Name = "zdButton_nagtive1BuySell";
            this.zdButton_nagtive1BuySell.needDrawXuXian = false;
            this.zdButton_nagtive1BuySell.Size = new System.Drawing.Size(29, 16);
            this.zdButton_nagtive1BuySell.TabIndex = 136;
            this.zdButton_nagtive1BuySell.Text = "买";
            this.zdButton_nagtive1BuySell.UseVisualStyleBackColor = true;
            this.zdButton_nagtive1BuySell.Click += new System.EventHandler(this.ZdButton_nagtive1BuySell_Click);
            // 
            // zdButton_nagtive2BuySell
            // 
            this.zdButton_nagtive2BuySell.alpha = 255;
            this.zdButton_nagtive2BuySell.arc = 2;
            this.zdButton_nagtive2BuySell.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_nagtive2BuySell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_nagtive2BuySell.DisabledBackColor = System.Drawing.Color.Black;
            this.zdButton_nagtive2BuySell.Location = new System.Drawing.Point(183, 69);
            this.zdButton_nagtive2BuySell.Name = "zdButton_nagtive2BuySell";
            this.zdButton_nagtive2BuySell.needDrawXuXian = false;
            this.zdButton_nagtive2BuySell.Size = new System.Drawing.Size(29, 16);
            this.zdButton_nagtive2BuySell.TabIndex = 137;
            this.zdButton_nagtive2BuySell.Text = "买";
            this.zdButton_nagtive2BuySell.UseVisualStyleBackColor = true;
            this.zdButton_nagtive2BuySell.Click += new System.EventHandler(this.ZdButton_nagtive2BuySell_Click);
            // 
            // label_DirectionNew
            // 
            this.label_DirectionNew.Location = new System.Drawing.Point(183, 0);
            this.label_DirectionNew.Name = "label_DirectionNew";
            this.label_DirectionNew.Size = new System.Drawing.Size(29, 22);
            this.label_DirectionNew.TabIndex = 138;
            this.label_DirectionNew.Text = "方向";
            this.label_DirectionNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeView_codeList
            // 
            this.treeView_codeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_codeList.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeView_codeList.Location = new System.Drawing.Point(2, 27);
            this.treeView_codeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_codeList.Name = "treeView_codeList";
            this.treeView_codeList.Size = new System.Drawing.Size(237, 205);
            this.treeView_codeList.TabIndex = 2;
            this.treeView_codeList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_codeList_NodeMouseDoubleClick);
            // 
            // panel_topLeft2
            // 
            this.panel_topLeft2.BorderColor = System.Drawing.Color.Silver;
            this.panel_topLeft2.BorderWidth = 1;
            this.panel_topLeft2.Controls.Add(this.dgv_StrategyList);
            this.panel_topLeft2.Controls.Add(this.label_strategyNameSeted);
            this.panel_topLeft2.Controls.Add(this.treeView_codeList);
            this.panel_topLeft2.Controls.Add(this.label_doubleSelected);
            this.panel_topLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_topLeft2.DownBorderFlag = false;
            this.panel_topLeft2.LeftBorderFlag = true;
            this.panel_topLeft2.Location = new System.Drawing.Point(0, 0);
            this.panel_topLeft2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_topLeft2.Name = "panel_topLeft2";
            this.panel_topLeft2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.panel_topLeft2.RightBorderFlag = true;
            this.panel_topLeft2.Size = new System.Drawing.Size(241, 542);
            this.panel_topLeft2.TabIndex = 4;
            this.panel_topLeft2.UpBorderFlag = false;
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.AddScrollRowCount = true;
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_StrategyList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(2, 264);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(237, 278);
            this.dgv_StrategyList.TabIndex = 1;
            this.dgv_StrategyList.UseCustomerScrollBar = true;
            // 
            // label_strategyNameSeted
            // 
            this.label_strategyNameSeted.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_strategyNameSeted.Location = new System.Drawing.Point(2, 232);
            this.label_strategyNameSeted.Name = "label_strategyNameSeted";
            this.label_strategyNameSeted.Size = new System.Drawing.Size(237, 32);
            this.label_strategyNameSeted.TabIndex = 0;
            this.label_strategyNameSeted.Text = "已设置策略";
            this.label_strategyNameSeted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_strategyNameSeted.Visible = false;
            // 
            // label_doubleSelected
            // 
            this.label_doubleSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_doubleSelected.Location = new System.Drawing.Point(2, 0);
            this.label_doubleSelected.Name = "label_doubleSelected";
            this.label_doubleSelected.Size = new System.Drawing.Size(237, 27);
            this.label_doubleSelected.TabIndex = 4;
            this.label_doubleSelected.Text = "双击选择合约";
            this.label_doubleSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_top
            // 
            this.panel_top.BorderColor = System.Drawing.Color.Silver;
            this.panel_top.BorderWidth = 1;
            this.panel_top.Controls.Add(this.panel_topFill);
            this.panel_top.Controls.Add(this.panel_topLeft2);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_top.DownBorderFlag = true;
            this.panel_top.LeftBorderFlag = false;
            this.panel_top.Location = new System.Drawing.Point(0, 4);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel_top.RightBorderFlag = false;
            this.panel_top.Size = new System.Drawing.Size(894, 544);
            this.panel_top.TabIndex = 5;
            this.panel_top.UpBorderFlag = false;
            // 
            // panel_topFill
            // 
            this.panel_topFill.BorderColor = System.Drawing.Color.Silver;
            this.panel_topFill.BorderWidth = 2;
            this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top8);
            this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top4);
            this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top3);
            this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top2);
            this.panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top1);
            this.panel_topFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_topFill.DownBorderFlag = false;
            this.panel_topFill.LeftBorderFlag = false;
            this.panel_topFill.Location = new System.Drawing.Point(241, 0);
            this.panel_topFill.Name = "panel_topFill";
            this.panel_topFill.RightBorderFlag = false;
            this.panel_topFill.Size = new System.Drawing.Size(653, 542);
            this.panel_topFill.TabIndex = 5;
            this.panel_topFill.UpBorderFlag = false;
            // 
            // panel_strategyCreate_bottom
            // 
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_changeMonth);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_cancel);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_add);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_save);
            this.panel_strategyCreate_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategyCreate_bottom.Location = new System.Drawing.Point(0, 548);
            this.panel_strategyCreate_bottom.Name = "panel_strategyCreate_bottom";
            this.panel_strategyCreate_bottom.Size = new System.Drawing.Size(894, 50);
            this.panel_strategyCreate_bottom.TabIndex = 6;
            // 
            // FormStrategyCreateNew0703
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 598);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_strategyCreate_bottom);
            this.Name = "FormStrategyCreateNew0703";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormStrategyCreate";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStrategyCreate_Load);
            this.panel_strategyCreate_topFill_top1.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top1.PerformLayout();
            this.panel_strategyCreate_topFill_top8.ResumeLayout(false);
            this.panelWithCustomBorder2.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top7.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top7.PerformLayout();
            this.panel_strategyCreate_topFill_top6.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top6.PerformLayout();
            this.panel_strategyCreate_topFill_top5.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top5.PerformLayout();
            this.panel_strategyCreate_topFill_top9.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top9.PerformLayout();
            this.panel_strategyCreate_topFill_top4.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top4.PerformLayout();
            this.panel_strategyCreate_topFill_top3.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top3.PerformLayout();
            this.panel_strategyCreate_topFill_top2.ResumeLayout(false);
            this.tableLayoutPanel_strategyCreate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_topLeft2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_topFill.ResumeLayout(false);
            this.panel_strategyCreate_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
