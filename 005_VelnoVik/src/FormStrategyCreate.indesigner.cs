/*
 * Builds the strategy editing form: a strategy list and a contract tree on the left, and on the
 * right stacked panels for code and name, the three-leg table, the price formula, the trigger
 * conditions and the chase settings, with buttons below. Panel top1 is added last to panel_topFill
 * and sits highest, so reordering these Controls.Add calls moves the sections.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;


namespace VelnoVik
{
    /// <summary>
    /// 策略设置
    /// </summary>
    public partial class FormStrategyCreate : DummyDoc, FormInterface
    {
        #region 窗体设计

        /// <summary>
        /// Layout stays suspended until every child is added. Many controls share handlers:
        /// checkboxes and rdo_1 to rdo_4 all run CheckedChanged, every up-down runs
        /// zdNumericUpDown1_NumericUpDownValueChanged, and btn_changeMonth runs btn_OK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStrategyCreate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            panel_strategyCreate_topFill_top1 = new BaseLib.PanelWithCustomBorder();
            this.label_showMsg = new System.Windows.Forms.Label();
            this.btn_Set = new BaseLib.ZDButton();
            this.label_strategyCode = new System.Windows.Forms.Label();
            this.label_strategyName = new System.Windows.Forms.Label();
            txt_strategyName = new ZDTextBoxBack();
            txt_strategyCode = new ZDTextBoxBack();
            this.panel_strategyCreate_topFill_top8 = new System.Windows.Forms.Panel();
            panelWithCustomBorder2 = new BaseLib.PanelWithCustomBorder();
            this.panel_strategyCreate_topFill_top7 = new System.Windows.Forms.Panel();
            rdo_3 = new BaseLib.RadioButtonEx();
            rdo_4 = new BaseLib.RadioButtonEx();
            chk_6 = new BaseLib.ZDCheckBoxEX();
            txt_autoZhiSunDot = new ZDTextBoxBack();
            this.zdNumericUpDown15 = new BaseLib.ZDNumericUpDown();
            this.txt_autoZhiSunZhuiBeiDongDots = new ZDTextBoxBack();
            this.zdNumericUpDown14 = new BaseLib.ZDNumericUpDown();
            this.txt_autoZhiSunPingZhuDongDots = new ZDTextBoxBack();
            this.zdNumericUpDown13 = new BaseLib.ZDNumericUpDown();
            this.panel_strategyCreate_topFill_top6 = new System.Windows.Forms.Panel();
            this.label_msg12 = new System.Windows.Forms.Label();
            this.txt_autoPingZhuDongDots = new ZDTextBoxBack();
            rdo_1 = new BaseLib.RadioButtonEx();
            rdo_2 = new BaseLib.RadioButtonEx();
            this.chk_5 = new BaseLib.ZDCheckBoxEX();
            this.txt_autoGuaDanSeconds = new ZDTextBoxBack();
            this.zdNumericUpDown10 = new BaseLib.ZDNumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_autoZhuiBeiDongDots = new ZDTextBoxBack();
            this.zdNumericUpDown11 = new BaseLib.ZDNumericUpDown();
            this.zdNumericUpDown12 = new BaseLib.ZDNumericUpDown();
            this.panel_strategyCreate_topFill_top5 = new System.Windows.Forms.Panel();
            this.label_msg8 = new System.Windows.Forms.Label();
            this.chk_4 = new BaseLib.ZDCheckBoxEX();
            this.label_msg9 = new System.Windows.Forms.Label();
            this.txt_manualPingZhuDongBeyondNum = new ZDTextBoxBack();
            this.zdNumericUpDown8 = new BaseLib.ZDNumericUpDown();
            this.label_msg10 = new System.Windows.Forms.Label();
            this.txt_manualZhuiDanBeyondNum = new ZDTextBoxBack();
            this.zdNumericUpDown9 = new BaseLib.ZDNumericUpDown();

            panel_strategyCreate_topFill_top9 = new BaseLib.PanelWithCustomBorder();
            this.label_msg7 = new System.Windows.Forms.Label();

            this.btn_cancel = new BaseLib.ZDButton();
            this.chk_3 = new BaseLib.ZDCheckBoxEX();
            this.btn_changeMonth = new BaseLib.ZDButton();
            this.btn_save = new BaseLib.ZDButton();
            this.btn_add = new BaseLib.ZDButton();
            panel_strategyCreate_topFill_top4 = new BaseLib.PanelWithCustomBorder();
            this.zdNumericUpDown7 = new BaseLib.ZDNumericUpDown();
            this.txt_mainRange = new ZDTextBoxBack();
            this.zdNumericUpDown6 = new BaseLib.ZDNumericUpDown();
            this.txt_SuportQuantity = new ZDTextBoxBack();
            this.zdNumericUpDown3 = new BaseLib.ZDNumericUpDown();
            this.txt_safeDeep = new ZDTextBoxBack();
            this.label_triggerMode = new System.Windows.Forms.Label();
            this.chk_2 = new BaseLib.ZDCheckBoxEX();
            this.chk_1 = new BaseLib.ZDCheckBoxEX();
            this.chk_enable = new BaseLib.ZDCheckBoxEX();

            panel_strategyCreate_topFill_top3 = new System.Windows.Forms.Panel();
            this.label_example = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_formulaDesc = new System.Windows.Forms.Label();
            this.zdNumericUpDown21 = new BaseLib.ZDNumericUpDown();
            this.comboBox_triggerMode_1 = new BaseLib.ZDComboBox();
            this.label_msg3 = new System.Windows.Forms.Label();
            this.txt_maxOrderNum = new ZDTextBoxBack();
            this.label_msg2 = new System.Windows.Forms.Label();
            this.txt_minChange = new ZDTextBoxBack();
            this.label_msg1 = new System.Windows.Forms.Label();
            this.btn_insertFormula = new BaseLib.ZDButton();
            this.txt_formula = new ZDTextBoxBack();
            this.rdo_parity = new BaseLib.ZDRadioButton();
            this.rdo_difference = new BaseLib.ZDRadioButton();
            this.label_priceFormula = new System.Windows.Forms.Label();
            panel_strategyCreate_topFill_top2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_strategyCreate = new System.Windows.Forms.TableLayoutPanel();
            this.label_mode = new System.Windows.Forms.Label();
            this.zdNumericUpDown19 = new BaseLib.ZDNumericUpDown();
            this.txt_passive2_lot = new ZDTextBoxBack();
            this.zdNumericUpDown5 = new BaseLib.ZDNumericUpDown();
            this.label_active = new System.Windows.Forms.Label();
            this.txt_active_lot = new ZDTextBoxBack();
            this.txt_passive_lot = new ZDTextBoxBack();
            this.zdNumericUpDown20 = new BaseLib.ZDNumericUpDown();
            this.txt_passive2_cj = new ZDTextBoxBack();
            this.comboBox_OrderType_TradeStrategy_3 = new BaseLib.ZDComboBox();
            this.label_hands = new System.Windows.Forms.Label();
            this.label_direction_passive2 = new System.Windows.Forms.Label();
            this.label_passive = new System.Windows.Forms.Label();
            this.label_passive2 = new System.Windows.Forms.Label();
            this.zdNumericUpDown2 = new BaseLib.ZDNumericUpDown();
            this.zdNumericUpDown1 = new BaseLib.ZDNumericUpDown();
            this.txt_active_code = new ZDTextBoxBack();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txt_active_cj = new ZDTextBoxBack();
            this.txt_passive_cj = new ZDTextBoxBack();
            this.txt_passive_code = new ZDTextBoxBack();
            this.txt_passive_code2 = new ZDTextBoxBack();
            this.comboBox_OrderType_TradeStrategy_2 = new BaseLib.ZDComboBox();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeStrategy_1 = new BaseLib.ZDComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_direction_active = new System.Windows.Forms.Label();
            this.label_direction_passive = new System.Windows.Forms.Label();
            this.label_ContractName = new System.Windows.Forms.Label();
            this.btn_direction = new BaseLib.ZDButton();
            this.label_cj = new System.Windows.Forms.Label();
            this.zdNumericUpDown4 = new BaseLib.ZDNumericUpDown();
            this.treeView_codeList = new System.Windows.Forms.TreeView();

            panel_topLeft2 = new BaseLib.PanelWithCustomBorder();
            this.label_doubleSelected = new System.Windows.Forms.Label();
            panel_top = new BaseLib.PanelWithCustomBorder();
            panel_topFill = new BaseLib.PanelWithCustomBorder();
            this.panel_topLeft1 = new System.Windows.Forms.Panel();
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            this.label_strategyNameSeted = new System.Windows.Forms.Label();
            this.panel_strategyCreate_bottom = new System.Windows.Forms.Panel();

            panel_strategyCreate_topFill_top1.SuspendLayout();

            this.panel_strategyCreate_topFill_top8.SuspendLayout();
            panelWithCustomBorder2.SuspendLayout();
            this.panel_strategyCreate_topFill_top7.SuspendLayout();
            this.panel_strategyCreate_topFill_top6.SuspendLayout();
            this.panel_strategyCreate_topFill_top5.SuspendLayout();
            panel_strategyCreate_topFill_top9.SuspendLayout();
            panel_strategyCreate_topFill_top4.SuspendLayout();
            panel_strategyCreate_topFill_top3.SuspendLayout();
            panel_strategyCreate_topFill_top2.SuspendLayout();
            this.tableLayoutPanel_strategyCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            panel_topLeft2.SuspendLayout();
            panel_top.SuspendLayout();

            panel_topFill.SuspendLayout();
            this.panel_topLeft1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.panel_strategyCreate_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_strategyCreate_topFill_top1
            // 
            panel_strategyCreate_topFill_top1.BorderColor = System.Drawing.Color.Silver;
            panel_strategyCreate_topFill_top1.BorderWidth = 2;
            panel_strategyCreate_topFill_top1.Controls.Add(this.label_showMsg);
            panel_strategyCreate_topFill_top1.Controls.Add(txt_strategyName);
            panel_strategyCreate_topFill_top1.Controls.Add(this.btn_Set);
            panel_strategyCreate_topFill_top1.Controls.Add(this.label_strategyCode);
            panel_strategyCreate_topFill_top1.Controls.Add(this.label_strategyName);
            panel_strategyCreate_topFill_top1.Controls.Add(txt_strategyCode);
            panel_strategyCreate_topFill_top1.Dock = System.Windows.Forms.DockStyle.Top;
            panel_strategyCreate_topFill_top1.DownBorderFlag = false;
            panel_strategyCreate_topFill_top1.LeftBorderFlag = false;
            panel_strategyCreate_topFill_top1.Location = new System.Drawing.Point(0, 0);
            panel_strategyCreate_topFill_top1.Name = "panel_strategyCreate_topFill_top1";
            panel_strategyCreate_topFill_top1.RightBorderFlag = false;
            panel_strategyCreate_topFill_top1.Size = new System.Drawing.Size(615, 55);
            panel_strategyCreate_topFill_top1.TabIndex = 0;
            panel_strategyCreate_topFill_top1.UpBorderFlag = false;
            // 
            // label_showMsg
            // 
            this.label_showMsg.AutoSize = true;
            this.label_showMsg.Location = new System.Drawing.Point(492, 5);
            this.label_showMsg.Name = "label_showMsg";
            this.label_showMsg.Size = new System.Drawing.Size(23, 12);
            this.label_showMsg.TabIndex = 31;
            this.label_showMsg.Text = "123";
            // 
            // txt_strategyName
            // 
            txt_strategyName.AutoSelectDigit = false;
            txt_strategyName.BackColor = System.Drawing.Color.Black;
            txt_strategyName.BorderColor = System.Drawing.Color.Silver;
            txt_strategyName.CanFuShu = false;
            txt_strategyName.IsIntData = true;
            txt_strategyName.IsLock = false;
            txt_strategyName.isFocusedAutoTrimDot = false;
            txt_strategyName.Location = new System.Drawing.Point(86, 29);
            txt_strategyName.Margin = new System.Windows.Forms.Padding(0);
            txt_strategyName.MinChangedValue = new decimal(0);
            txt_strategyName.MouseWheelChangeValue = false;
            txt_strategyName.MultiLine = false;
            txt_strategyName.Name = "txt_strategyName";
            txt_strategyName.needSelectAll = false;
            txt_strategyName.PassworChar = '\0';
            txt_strategyName.ReadOnly = false;
            txt_strategyName.Size = new System.Drawing.Size(303, 22);
            txt_strategyName.stockInfo = null;
            txt_strategyName.TabIndex = 3;
            // 
            // btn_Set
            // 
            this.btn_Set.alpha = ((byte)(255));
            this.btn_Set.arc = 2;
            this.btn_Set.BorderColor = System.Drawing.Color.Silver;
            this.btn_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Set.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_Set.Location = new System.Drawing.Point(405, 6);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.needDrawXuXian = false;
            this.btn_Set.Size = new System.Drawing.Size(69, 41);
            this.btn_Set.TabIndex = 30;
            this.btn_Set.Text = "预 设";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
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
            txt_strategyCode.AutoSelectDigit = false;
            txt_strategyCode.BackColor = System.Drawing.Color.Black;
            txt_strategyCode.BorderColor = System.Drawing.Color.Silver;
            txt_strategyCode.CanFuShu = false;
            txt_strategyCode.IsIntData = true;
            txt_strategyCode.IsLock = false;
            txt_strategyCode.isFocusedAutoTrimDot = false;
            txt_strategyCode.Location = new System.Drawing.Point(86, 5);
            txt_strategyCode.Margin = new System.Windows.Forms.Padding(0);
            txt_strategyCode.MinChangedValue = new decimal(0);
            txt_strategyCode.MouseWheelChangeValue = false;
            txt_strategyCode.MultiLine = false;
            txt_strategyCode.Name = "txt_strategyCode";
            txt_strategyCode.needSelectAll = false;
            txt_strategyCode.PassworChar = '\0';
            txt_strategyCode.ReadOnly = false;
            txt_strategyCode.Size = new System.Drawing.Size(303, 22);
            txt_strategyCode.stockInfo = null;
            txt_strategyCode.TabIndex = 1;
            // 
            // panel_strategyCreate_topFill_top8
            // 
            this.panel_strategyCreate_topFill_top8.Controls.Add(panelWithCustomBorder2);
            this.panel_strategyCreate_topFill_top8.Controls.Add(this.panel_strategyCreate_topFill_top5);
            this.panel_strategyCreate_topFill_top8.Controls.Add(panel_strategyCreate_topFill_top9);
            this.panel_strategyCreate_topFill_top8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_strategyCreate_topFill_top8.Location = new System.Drawing.Point(0, 413);
            this.panel_strategyCreate_topFill_top8.Margin = new System.Windows.Forms.Padding(0);
            this.panel_strategyCreate_topFill_top8.Name = "panel_strategyCreate_topFill_top8";
            this.panel_strategyCreate_topFill_top8.Size = new System.Drawing.Size(615, 151);
            this.panel_strategyCreate_topFill_top8.TabIndex = 31;
            // 
            // panelWithCustomBorder2
            // 
            panelWithCustomBorder2.BorderColor = System.Drawing.Color.Silver;
            panelWithCustomBorder2.BorderWidth = 1;
            panelWithCustomBorder2.Controls.Add(this.panel_strategyCreate_topFill_top7);
            panelWithCustomBorder2.Controls.Add(this.panel_strategyCreate_topFill_top6);
            panelWithCustomBorder2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelWithCustomBorder2.DownBorderFlag = false;
            panelWithCustomBorder2.LeftBorderFlag = true;
            panelWithCustomBorder2.Location = new System.Drawing.Point(259, 31);
            panelWithCustomBorder2.Margin = new System.Windows.Forms.Padding(0);
            panelWithCustomBorder2.Name = "panelWithCustomBorder2";
            panelWithCustomBorder2.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            panelWithCustomBorder2.RightBorderFlag = false;
            panelWithCustomBorder2.Size = new System.Drawing.Size(356, 120);
            panelWithCustomBorder2.TabIndex = 72;
            panelWithCustomBorder2.UpBorderFlag = false;
            // 
            // panel_strategyCreate_topFill_top7
            // 
            this.panel_strategyCreate_topFill_top7.Controls.Add(rdo_3);
            this.panel_strategyCreate_topFill_top7.Controls.Add(rdo_4);
            this.panel_strategyCreate_topFill_top7.Controls.Add(chk_6);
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
            this.panel_strategyCreate_topFill_top7.Size = new System.Drawing.Size(355, 50);
            this.panel_strategyCreate_topFill_top7.TabIndex = 72;
            // 
            // rdo_3
            // 
            rdo_3.AutoSize = true;
            rdo_3.Checked = true;
            rdo_3.Location = new System.Drawing.Point(26, 28);
            rdo_3.Name = "rdo_3";
            rdo_3.Size = new System.Drawing.Size(107, 16);
            rdo_3.TabIndex = 51;
            rdo_3.TabStop = true;
            rdo_3.Text = "追被动，滑点数";
            rdo_3.UseVisualStyleBackColor = true;
            rdo_3.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            rdo_3.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rdo_4
            // 
            rdo_4.AutoSize = true;
            rdo_4.Location = new System.Drawing.Point(192, 28);
            rdo_4.Name = "rdo_4";
            rdo_4.Size = new System.Drawing.Size(107, 16);
            rdo_4.TabIndex = 52;
            rdo_4.Text = "平主动，滑点数";
            rdo_4.UseVisualStyleBackColor = true;
            rdo_4.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            rdo_4.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // chk_6
            // 
            chk_6.AutoSize = true;
            chk_6.Location = new System.Drawing.Point(8, -1);
            chk_6.Name = "chk_6";
            chk_6.ReadOnly = false;
            chk_6.Size = new System.Drawing.Size(165, 24);
            chk_6.TabIndex = 53;
            chk_6.Text = "被动腿亏损超过设定价位";
            chk_6.UseVisualStyleBackColor = true;
            chk_6.ReadOnlyChanged += new System.EventHandler(this.CheckedChanged);
            chk_6.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            chk_6.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // txt_autoZhiSunDot
            // 
            txt_autoZhiSunDot.AutoSelectDigit = false;
            txt_autoZhiSunDot.BackColor = System.Drawing.Color.Black;
            txt_autoZhiSunDot.BorderColor = System.Drawing.Color.Silver;
            txt_autoZhiSunDot.CanFuShu = false;
            txt_autoZhiSunDot.IsIntData = true;
            txt_autoZhiSunDot.IsLock = false;
            txt_autoZhiSunDot.isFocusedAutoTrimDot = false;
            txt_autoZhiSunDot.Location = new System.Drawing.Point(176, 0);
            txt_autoZhiSunDot.Margin = new System.Windows.Forms.Padding(0);
            txt_autoZhiSunDot.MinChangedValue = new decimal(0);
            txt_autoZhiSunDot.MouseWheelChangeValue = false;
            txt_autoZhiSunDot.MultiLine = false;
            txt_autoZhiSunDot.Name = "txt_autoZhiSunDot";
            txt_autoZhiSunDot.needSelectAll = false;
            txt_autoZhiSunDot.PassworChar = '\0';
            txt_autoZhiSunDot.ReadOnly = false;
            txt_autoZhiSunDot.Size = new System.Drawing.Size(30, 22);
            txt_autoZhiSunDot.stockInfo = null;
            txt_autoZhiSunDot.TabIndex = 54;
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
            this.zdNumericUpDown15.Value = 0;
            this.zdNumericUpDown15.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_autoZhiSunZhuiBeiDongDots
            // 
            this.txt_autoZhiSunZhuiBeiDongDots.AutoSelectDigit = false;
            this.txt_autoZhiSunZhuiBeiDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhiSunZhuiBeiDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhiSunZhuiBeiDongDots.CanFuShu = false;
            this.txt_autoZhiSunZhuiBeiDongDots.IsIntData = true;
            this.txt_autoZhiSunZhuiBeiDongDots.IsLock = false;
            this.txt_autoZhiSunZhuiBeiDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhiSunZhuiBeiDongDots.Location = new System.Drawing.Point(136, 25);
            this.txt_autoZhiSunZhuiBeiDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhiSunZhuiBeiDongDots.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown14.Value = 0;
            this.zdNumericUpDown14.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_autoZhiSunPingZhuDongDots
            // 
            this.txt_autoZhiSunPingZhuDongDots.AutoSelectDigit = false;
            this.txt_autoZhiSunPingZhuDongDots.BackColor = System.Drawing.Color.Black;
            this.txt_autoZhiSunPingZhuDongDots.BorderColor = System.Drawing.Color.Silver;
            this.txt_autoZhiSunPingZhuDongDots.CanFuShu = false;
            this.txt_autoZhiSunPingZhuDongDots.IsIntData = true;
            this.txt_autoZhiSunPingZhuDongDots.IsLock = false;
            this.txt_autoZhiSunPingZhuDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhiSunPingZhuDongDots.Location = new System.Drawing.Point(302, 25);
            this.txt_autoZhiSunPingZhuDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhiSunPingZhuDongDots.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown13.Value = 0;
            this.zdNumericUpDown13.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // panel_strategyCreate_topFill_top6
            // 
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.label_msg12);
            this.panel_strategyCreate_topFill_top6.Controls.Add(this.txt_autoPingZhuDongDots);
            this.panel_strategyCreate_topFill_top6.Controls.Add(rdo_1);
            this.panel_strategyCreate_topFill_top6.Controls.Add(rdo_2);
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
            this.panel_strategyCreate_topFill_top6.Size = new System.Drawing.Size(355, 70);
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
            this.txt_autoPingZhuDongDots.IsIntData = true;
            this.txt_autoPingZhuDongDots.IsLock = false;
            this.txt_autoPingZhuDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoPingZhuDongDots.Location = new System.Drawing.Point(302, 48);
            this.txt_autoPingZhuDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoPingZhuDongDots.MinChangedValue = new decimal(0);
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
            rdo_1.AutoSize = true;
            rdo_1.Checked = true;
            rdo_1.Location = new System.Drawing.Point(26, 50);
            rdo_1.Name = "rdo_1";
            rdo_1.Size = new System.Drawing.Size(107, 16);
            rdo_1.TabIndex = 15;
            rdo_1.TabStop = true;
            rdo_1.Text = "追被动，滑点数";
            rdo_1.UseVisualStyleBackColor = true;
            rdo_1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            rdo_1.EnabledChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rdo_2
            // 
            rdo_2.AutoSize = true;
            rdo_2.Location = new System.Drawing.Point(192, 50);
            rdo_2.Name = "rdo_2";
            rdo_2.Size = new System.Drawing.Size(107, 16);
            rdo_2.TabIndex = 16;
            rdo_2.Text = "平主动，滑点数";
            rdo_2.UseVisualStyleBackColor = true;
            rdo_2.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            rdo_2.EnabledChanged += new System.EventHandler(this.CheckedChanged);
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
            this.txt_autoGuaDanSeconds.IsIntData = true;
            this.txt_autoGuaDanSeconds.IsLock = false;
            this.txt_autoGuaDanSeconds.isFocusedAutoTrimDot = false;
            this.txt_autoGuaDanSeconds.Location = new System.Drawing.Point(199, 22);
            this.txt_autoGuaDanSeconds.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoGuaDanSeconds.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown10.Value = 0;
            this.zdNumericUpDown10.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.txt_autoZhuiBeiDongDots.IsIntData = true;
            this.txt_autoZhuiBeiDongDots.IsLock = false;
            this.txt_autoZhuiBeiDongDots.isFocusedAutoTrimDot = false;
            this.txt_autoZhuiBeiDongDots.Location = new System.Drawing.Point(136, 47);
            this.txt_autoZhuiBeiDongDots.Margin = new System.Windows.Forms.Padding(0);
            this.txt_autoZhuiBeiDongDots.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown11.Value = 0;
            this.zdNumericUpDown11.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.zdNumericUpDown12.Value = 0;
            this.zdNumericUpDown12.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.panel_strategyCreate_topFill_top5.Size = new System.Drawing.Size(259, 120);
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
            this.txt_manualPingZhuDongBeyondNum.IsIntData = true;
            this.txt_manualPingZhuDongBeyondNum.IsLock = false;
            this.txt_manualPingZhuDongBeyondNum.isFocusedAutoTrimDot = false;
            this.txt_manualPingZhuDongBeyondNum.Location = new System.Drawing.Point(112, 81);
            this.txt_manualPingZhuDongBeyondNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_manualPingZhuDongBeyondNum.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown8.Value = 0;
            this.zdNumericUpDown8.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.txt_manualZhuiDanBeyondNum.IsIntData = true;
            this.txt_manualZhuiDanBeyondNum.IsLock = false;
            this.txt_manualZhuiDanBeyondNum.isFocusedAutoTrimDot = false;
            this.txt_manualZhuiDanBeyondNum.Location = new System.Drawing.Point(112, 55);
            this.txt_manualZhuiDanBeyondNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_manualZhuiDanBeyondNum.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown9.Value = 0;
            this.zdNumericUpDown9.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // panel_strategyCreate_topFill_top9
            // 
            panel_strategyCreate_topFill_top9.BorderColor = System.Drawing.Color.Silver;
            panel_strategyCreate_topFill_top9.BorderWidth = 1;
            panel_strategyCreate_topFill_top9.Controls.Add(this.label_msg7);
            panel_strategyCreate_topFill_top9.Dock = System.Windows.Forms.DockStyle.Top;
            panel_strategyCreate_topFill_top9.DownBorderFlag = true;
            panel_strategyCreate_topFill_top9.LeftBorderFlag = false;
            panel_strategyCreate_topFill_top9.Location = new System.Drawing.Point(0, 0);
            panel_strategyCreate_topFill_top9.Margin = new System.Windows.Forms.Padding(0);
            panel_strategyCreate_topFill_top9.Name = "panel_strategyCreate_topFill_top9";
            panel_strategyCreate_topFill_top9.RightBorderFlag = false;
            panel_strategyCreate_topFill_top9.Size = new System.Drawing.Size(615, 31);
            panel_strategyCreate_topFill_top9.TabIndex = 71;
            panel_strategyCreate_topFill_top9.UpBorderFlag = false;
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
            this.btn_cancel.alpha = ((byte)(255));
            this.btn_cancel.arc = 2;
            this.btn_cancel.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancel.Location = new System.Drawing.Point(690, 6);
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
            this.btn_changeMonth.alpha = ((byte)(255));
            this.btn_changeMonth.arc = 2;
            this.btn_changeMonth.BorderColor = System.Drawing.Color.Silver;
            this.btn_changeMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_changeMonth.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_changeMonth.Location = new System.Drawing.Point(348, 7);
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
            this.btn_save.alpha = ((byte)(255));
            this.btn_save.arc = 2;
            this.btn_save.BorderColor = System.Drawing.Color.Silver;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_save.Location = new System.Drawing.Point(525, 7);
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
            this.btn_add.alpha = ((byte)(255));
            this.btn_add.arc = 2;
            this.btn_add.BorderColor = System.Drawing.Color.Silver;
            this.btn_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_add.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_add.Location = new System.Drawing.Point(193, 7);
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
            panel_strategyCreate_topFill_top4.BorderColor = System.Drawing.Color.Silver;
            panel_strategyCreate_topFill_top4.BorderWidth = 1;
            panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown7);
            panel_strategyCreate_topFill_top4.Controls.Add(this.txt_mainRange);
            panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown6);
            panel_strategyCreate_topFill_top4.Controls.Add(this.txt_SuportQuantity);
            panel_strategyCreate_topFill_top4.Controls.Add(this.chk_3);
            panel_strategyCreate_topFill_top4.Controls.Add(this.zdNumericUpDown3);
            panel_strategyCreate_topFill_top4.Controls.Add(this.txt_safeDeep);
            panel_strategyCreate_topFill_top4.Controls.Add(this.label_triggerMode);
            panel_strategyCreate_topFill_top4.Controls.Add(this.chk_2);
            panel_strategyCreate_topFill_top4.Controls.Add(this.chk_1);
            panel_strategyCreate_topFill_top4.Controls.Add(this.chk_enable);
            panel_strategyCreate_topFill_top4.Dock = System.Windows.Forms.DockStyle.Top;
            panel_strategyCreate_topFill_top4.DownBorderFlag = true;
            panel_strategyCreate_topFill_top4.LeftBorderFlag = false;
            panel_strategyCreate_topFill_top4.Location = new System.Drawing.Point(0, 305);
            panel_strategyCreate_topFill_top4.Margin = new System.Windows.Forms.Padding(0);
            panel_strategyCreate_topFill_top4.Name = "panel_strategyCreate_topFill_top4";
            panel_strategyCreate_topFill_top4.RightBorderFlag = false;
            panel_strategyCreate_topFill_top4.Size = new System.Drawing.Size(615, 108);
            panel_strategyCreate_topFill_top4.TabIndex = 30;
            panel_strategyCreate_topFill_top4.UpBorderFlag = true;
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
            this.zdNumericUpDown7.Value = 0;
            this.zdNumericUpDown7.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_mainRange
            // 
            txt_mainRange.AutoSelectDigit = false;
            txt_mainRange.BackColor = System.Drawing.Color.Black;
            txt_mainRange.BorderColor = System.Drawing.Color.Silver;
            txt_mainRange.CanFuShu = false;
            txt_mainRange.IsIntData = true;
            txt_mainRange.IsLock = false;
            txt_mainRange.isFocusedAutoTrimDot = false;
            txt_mainRange.Location = new System.Drawing.Point(353, 74);
            txt_mainRange.Margin = new System.Windows.Forms.Padding(0);
            txt_mainRange.MinChangedValue = new decimal(0);
            txt_mainRange.MouseWheelChangeValue = false;
            txt_mainRange.MultiLine = false;
            txt_mainRange.Name = "txt_mainRange";
            txt_mainRange.needSelectAll = false;
            txt_mainRange.PassworChar = '\0';
            txt_mainRange.ReadOnly = false;
            txt_mainRange.Size = new System.Drawing.Size(47, 22);
            txt_mainRange.stockInfo = null;
            txt_mainRange.TabIndex = 26;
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
            this.zdNumericUpDown6.Value = 0;
            this.zdNumericUpDown6.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_SuportQuantity
            // 
            txt_SuportQuantity.AutoSelectDigit = false;
            txt_SuportQuantity.BackColor = System.Drawing.Color.Black;
            txt_SuportQuantity.BorderColor = System.Drawing.Color.Silver;
            txt_SuportQuantity.CanFuShu = false;
            txt_SuportQuantity.IsIntData = true;
            txt_SuportQuantity.IsLock = false;
            txt_SuportQuantity.isFocusedAutoTrimDot = false;
            txt_SuportQuantity.Location = new System.Drawing.Point(284, 27);
            txt_SuportQuantity.Margin = new System.Windows.Forms.Padding(0);
            txt_SuportQuantity.MinChangedValue = new decimal(0);
            txt_SuportQuantity.MouseWheelChangeValue = false;
            txt_SuportQuantity.MultiLine = false;
            txt_SuportQuantity.Name = "txt_SuportQuantity";
            txt_SuportQuantity.needSelectAll = false;
            txt_SuportQuantity.PassworChar = '\0';
            txt_SuportQuantity.ReadOnly = false;
            txt_SuportQuantity.Size = new System.Drawing.Size(47, 22);
            txt_SuportQuantity.stockInfo = null;
            txt_SuportQuantity.TabIndex = 23;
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
            this.zdNumericUpDown3.Value = 0;
            this.zdNumericUpDown3.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_safeDeep
            // 
            txt_safeDeep.AutoSelectDigit = false;
            txt_safeDeep.BackColor = System.Drawing.Color.Black;
            txt_safeDeep.BorderColor = System.Drawing.Color.Silver;
            txt_safeDeep.CanFuShu = false;
            txt_safeDeep.IsIntData = true;
            txt_safeDeep.IsLock = false;
            txt_safeDeep.isFocusedAutoTrimDot = false;
            txt_safeDeep.Location = new System.Drawing.Point(400, 49);
            txt_safeDeep.Margin = new System.Windows.Forms.Padding(0);
            txt_safeDeep.MinChangedValue = new decimal(0);
            txt_safeDeep.MouseWheelChangeValue = false;
            txt_safeDeep.MultiLine = false;
            txt_safeDeep.Name = "txt_safeDeep";
            txt_safeDeep.needSelectAll = false;
            txt_safeDeep.PassworChar = '\0';
            txt_safeDeep.ReadOnly = false;
            txt_safeDeep.Size = new System.Drawing.Size(47, 22);
            txt_safeDeep.stockInfo = null;
            txt_safeDeep.TabIndex = 20;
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
            panel_strategyCreate_topFill_top3.BackColor = System.Drawing.Color.Transparent;
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_example);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label3);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_formulaDesc);
            panel_strategyCreate_topFill_top3.Controls.Add(this.zdNumericUpDown21);
            panel_strategyCreate_topFill_top3.Controls.Add(this.comboBox_triggerMode_1);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg3);
            panel_strategyCreate_topFill_top3.Controls.Add(this.txt_maxOrderNum);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg2);
            panel_strategyCreate_topFill_top3.Controls.Add(this.txt_minChange);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_msg1);
            panel_strategyCreate_topFill_top3.Controls.Add(this.btn_insertFormula);
            panel_strategyCreate_topFill_top3.Controls.Add(this.txt_formula);
            panel_strategyCreate_topFill_top3.Controls.Add(this.rdo_parity);
            panel_strategyCreate_topFill_top3.Controls.Add(this.rdo_difference);
            panel_strategyCreate_topFill_top3.Controls.Add(this.label_priceFormula);
            panel_strategyCreate_topFill_top3.Dock = System.Windows.Forms.DockStyle.Top;
            panel_strategyCreate_topFill_top3.Location = new System.Drawing.Point(0, 155);
            panel_strategyCreate_topFill_top3.Margin = new System.Windows.Forms.Padding(0);
            panel_strategyCreate_topFill_top3.Name = "panel_strategyCreate_topFill_top3";
            panel_strategyCreate_topFill_top3.Size = new System.Drawing.Size(615, 150);
            panel_strategyCreate_topFill_top3.TabIndex = 15;
            // 
            // label_example
            // 
            this.label_example.AutoSize = true;
            this.label_example.Location = new System.Drawing.Point(67, 62);
            this.label_example.Name = "label_example";
            this.label_example.Size = new System.Drawing.Size(29, 12);
            this.label_example.TabIndex = 217;
            this.label_example.Text = "例：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(111, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 216;
            this.label3.Text = "0.9*p1-1.1*p2";
            // 
            // label_formulaDesc
            // 
            this.label_formulaDesc.AutoSize = true;
            this.label_formulaDesc.Location = new System.Drawing.Point(67, 45);
            this.label_formulaDesc.Name = "label_formulaDesc";
            this.label_formulaDesc.Size = new System.Drawing.Size(389, 12);
            this.label_formulaDesc.TabIndex = 215;
            this.label_formulaDesc.Text = "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约";
            // 
            // zdNumericUpDown21
            // 
            this.zdNumericUpDown21.BackColor = System.Drawing.Color.Transparent;
            this.zdNumericUpDown21.BorderColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown21.ForeColor = System.Drawing.Color.Silver;
            this.zdNumericUpDown21.Location = new System.Drawing.Point(275, 101);
            this.zdNumericUpDown21.Margin = new System.Windows.Forms.Padding(0);
            this.zdNumericUpDown21.Name = "zdNumericUpDown21";
            this.zdNumericUpDown21.ReadOnly = false;
            this.zdNumericUpDown21.Size = new System.Drawing.Size(14, 22);
            this.zdNumericUpDown21.TabIndex = 214;
            this.zdNumericUpDown21.Tag = "txt_orderRate_active";
            this.zdNumericUpDown21.Value = 0;
            this.zdNumericUpDown21.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.comboBox_triggerMode_1.Location = new System.Drawing.Point(192, 125);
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
            this.label_msg3.Location = new System.Drawing.Point(64, 130);
            this.label_msg3.Name = "label_msg3";
            this.label_msg3.Size = new System.Drawing.Size(125, 12);
            this.label_msg3.TabIndex = 23;
            this.label_msg3.Text = "被动腿触发时下单价格";
            this.label_msg3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txt_maxOrderNum
            // 
            txt_maxOrderNum.AutoSelectDigit = false;
            txt_maxOrderNum.BackColor = System.Drawing.Color.Black;
            txt_maxOrderNum.BorderColor = System.Drawing.Color.Silver;
            txt_maxOrderNum.CanFuShu = false;
            txt_maxOrderNum.IsIntData = true;
            txt_maxOrderNum.IsLock = false;
            txt_maxOrderNum.isFocusedAutoTrimDot = false;
            txt_maxOrderNum.Location = new System.Drawing.Point(192, 101);
            txt_maxOrderNum.Margin = new System.Windows.Forms.Padding(0);
            txt_maxOrderNum.MinChangedValue = new decimal(0);
            txt_maxOrderNum.MouseWheelChangeValue = false;
            txt_maxOrderNum.MultiLine = false;
            txt_maxOrderNum.Name = "txt_maxOrderNum";
            txt_maxOrderNum.needSelectAll = false;
            txt_maxOrderNum.PassworChar = '\0';
            txt_maxOrderNum.ReadOnly = false;
            txt_maxOrderNum.Size = new System.Drawing.Size(83, 22);
            txt_maxOrderNum.stockInfo = null;
            txt_maxOrderNum.TabIndex = 22;
            // 
            // label_msg2
            // 
            this.label_msg2.AutoSize = true;
            this.label_msg2.Location = new System.Drawing.Point(64, 105);
            this.label_msg2.Name = "label_msg2";
            this.label_msg2.Size = new System.Drawing.Size(125, 12);
            this.label_msg2.TabIndex = 21;
            this.label_msg2.Text = "主动腿单次最大下单量";
            this.label_msg2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txt_minChange
            // 
            txt_minChange.AutoSelectDigit = false;
            txt_minChange.BackColor = System.Drawing.Color.Black;
            txt_minChange.BorderColor = System.Drawing.Color.Silver;
            txt_minChange.CanFuShu = false;
            txt_minChange.IsIntData = true;
            txt_minChange.IsLock = false;
            txt_minChange.isFocusedAutoTrimDot = false;
            txt_minChange.Location = new System.Drawing.Point(143, 78);
            txt_minChange.Margin = new System.Windows.Forms.Padding(0);
            txt_minChange.MinChangedValue = new decimal(0);
            txt_minChange.MouseWheelChangeValue = false;
            txt_minChange.MultiLine = false;
            txt_minChange.Name = "txt_minChange";
            txt_minChange.needSelectAll = false;
            txt_minChange.PassworChar = '\0';
            txt_minChange.ReadOnly = false;
            txt_minChange.Size = new System.Drawing.Size(146, 22);
            txt_minChange.stockInfo = null;
            txt_minChange.TabIndex = 20;
            // 
            // label_msg1
            // 
            this.label_msg1.AutoSize = true;
            this.label_msg1.Location = new System.Drawing.Point(66, 83);
            this.label_msg1.Name = "label_msg1";
            this.label_msg1.Size = new System.Drawing.Size(77, 12);
            this.label_msg1.TabIndex = 19;
            this.label_msg1.Text = "策略最小跳点";
            this.label_msg1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btn_insertFormula
            // 
            this.btn_insertFormula.alpha = ((byte)(255));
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
            txt_formula.AutoSelectDigit = false;
            txt_formula.BackColor = System.Drawing.Color.Black;
            txt_formula.BorderColor = System.Drawing.Color.Silver;
            txt_formula.CanFuShu = false;
            txt_formula.IsIntData = true;
            txt_formula.IsLock = false;
            txt_formula.isFocusedAutoTrimDot = false;
            txt_formula.Location = new System.Drawing.Point(69, 19);
            txt_formula.Margin = new System.Windows.Forms.Padding(0);
            txt_formula.MinChangedValue = new decimal(0);
            txt_formula.MouseWheelChangeValue = false;
            txt_formula.MultiLine = false;
            txt_formula.Name = "txt_formula";
            txt_formula.needSelectAll = false;
            txt_formula.PassworChar = '\0';
            txt_formula.ReadOnly = false;
            txt_formula.Size = new System.Drawing.Size(446, 22);
            txt_formula.stockInfo = null;
            txt_formula.TabIndex = 17;
            // 
            // rdo_parity
            // 
            rdo_parity.AutoSize = true;
            rdo_parity.Location = new System.Drawing.Point(178, 2);
            rdo_parity.Name = "rdo_parity";
            rdo_parity.ReadOnly = false;
            rdo_parity.Size = new System.Drawing.Size(47, 16);
            rdo_parity.TabIndex = 16;
            rdo_parity.Text = "比价";
            rdo_parity.UseVisualStyleBackColor = true;
            // 
            // rdo_difference
            // 
            rdo_difference.AutoSize = true;
            rdo_difference.Checked = true;
            rdo_difference.Location = new System.Drawing.Point(69, 2);
            rdo_difference.Name = "rdo_difference";
            rdo_difference.ReadOnly = false;
            rdo_difference.Size = new System.Drawing.Size(47, 16);
            rdo_difference.TabIndex = 15;
            rdo_difference.TabStop = true;
            rdo_difference.Text = "差价";
            rdo_difference.UseVisualStyleBackColor = true;
            rdo_difference.CheckedChanged += new System.EventHandler(this.rdo_difference_CheckedChanged);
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
            panel_strategyCreate_topFill_top2.Controls.Add(this.tableLayoutPanel_strategyCreate);
            panel_strategyCreate_topFill_top2.Dock = System.Windows.Forms.DockStyle.Top;
            panel_strategyCreate_topFill_top2.Location = new System.Drawing.Point(0, 55);
            panel_strategyCreate_topFill_top2.Margin = new System.Windows.Forms.Padding(0);
            panel_strategyCreate_topFill_top2.Name = "panel_strategyCreate_topFill_top2";
            panel_strategyCreate_topFill_top2.Size = new System.Drawing.Size(615, 100);
            panel_strategyCreate_topFill_top2.TabIndex = 16;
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
            this.tableLayoutPanel_strategyCreate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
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
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_direction_passive2, 3, 3);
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
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_direction_active, 3, 1);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_direction_passive, 3, 2);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_ContractName, 1, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.btn_direction, 3, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.label_cj, 5, 0);
            this.tableLayoutPanel_strategyCreate.Controls.Add(this.zdNumericUpDown4, 8, 1);
            this.tableLayoutPanel_strategyCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_strategyCreate.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_strategyCreate.Name = "tableLayoutPanel_strategyCreate";
            this.tableLayoutPanel_strategyCreate.RowCount = 4;
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_strategyCreate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_strategyCreate.Size = new System.Drawing.Size(615, 100);
            this.tableLayoutPanel_strategyCreate.TabIndex = 136;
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
            this.zdNumericUpDown19.Value = 0;
            this.zdNumericUpDown19.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_passive2_lot
            // 
            this.txt_passive2_lot.AutoSelectDigit = false;
            this.txt_passive2_lot.BackColor = System.Drawing.Color.Black;
            this.txt_passive2_lot.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive2_lot.CanFuShu = false;
            this.txt_passive2_lot.IsIntData = true;
            this.txt_passive2_lot.IsLock = false;
            this.txt_passive2_lot.isFocusedAutoTrimDot = false;
            this.txt_passive2_lot.Location = new System.Drawing.Point(406, 66);
            this.txt_passive2_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive2_lot.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown5.Value = 0;
            this.zdNumericUpDown5.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.txt_active_lot.IsIntData = true;
            this.txt_active_lot.IsLock = false;
            this.txt_active_lot.isFocusedAutoTrimDot = false;
            this.txt_active_lot.Location = new System.Drawing.Point(406, 22);
            this.txt_active_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_lot.MinChangedValue = new decimal(0);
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
            this.txt_passive_lot.IsIntData = true;
            this.txt_passive_lot.IsLock = false;
            this.txt_passive_lot.isFocusedAutoTrimDot = false;
            this.txt_passive_lot.Location = new System.Drawing.Point(406, 44);
            this.txt_passive_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_lot.MinChangedValue = new decimal(0);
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
            this.zdNumericUpDown20.Value = 0;
            this.zdNumericUpDown20.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_passive2_cj
            // 
            this.txt_passive2_cj.AutoSelectDigit = false;
            this.txt_passive2_cj.BackColor = System.Drawing.Color.Black;
            this.txt_passive2_cj.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive2_cj.CanFuShu = true;
            this.txt_passive2_cj.IsIntData = true;
            this.txt_passive2_cj.IsLock = false;
            this.txt_passive2_cj.isFocusedAutoTrimDot = false;
            this.txt_passive2_cj.Location = new System.Drawing.Point(307, 66);
            this.txt_passive2_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive2_cj.MinChangedValue = new decimal(0);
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
            // label_direction_passive2
            // 
            this.label_direction_passive2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_direction_passive2.Location = new System.Drawing.Point(183, 66);
            this.label_direction_passive2.Name = "label_direction_passive2";
            this.label_direction_passive2.Size = new System.Drawing.Size(29, 22);
            this.label_direction_passive2.TabIndex = 132;
            this.label_direction_passive2.Text = "卖";
            this.label_direction_passive2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_direction_passive2.TextChanged += new System.EventHandler(this.label_buySale_TextChanged);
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
            this.zdNumericUpDown2.Value = 0;
            this.zdNumericUpDown2.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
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
            this.zdNumericUpDown1.Value = 0;
            this.zdNumericUpDown1.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // txt_active_code
            // 
            this.txt_active_code.AutoSelectDigit = false;
            this.txt_active_code.BackColor = System.Drawing.Color.Black;
            this.txt_active_code.BorderColor = System.Drawing.Color.Silver;
            this.txt_active_code.CanFuShu = false;
            this.txt_active_code.IsIntData = true;
            this.txt_active_code.IsLock = false;
            this.txt_active_code.isFocusedAutoTrimDot = false;
            this.txt_active_code.Location = new System.Drawing.Point(61, 22);
            this.txt_active_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_code.MinChangedValue = new decimal(0);
            this.txt_active_code.MouseWheelChangeValue = false;
            this.txt_active_code.MultiLine = false;
            this.txt_active_code.Name = "txt_active_code";
            this.txt_active_code.needSelectAll = false;
            this.txt_active_code.PassworChar = '\0';
            this.txt_active_code.ReadOnly = true;
            this.txt_active_code.Size = new System.Drawing.Size(95, 22);
            this.txt_active_code.stockInfo = null;
            this.txt_active_code.TabIndex = 3;
            this.txt_active_code.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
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
            this.txt_active_cj.IsIntData = true;
            this.txt_active_cj.IsLock = false;
            this.txt_active_cj.isFocusedAutoTrimDot = false;
            this.txt_active_cj.Location = new System.Drawing.Point(307, 22);
            this.txt_active_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_cj.MinChangedValue = new decimal(0);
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
            this.txt_passive_cj.IsIntData = true;
            this.txt_passive_cj.IsLock = false;
            this.txt_passive_cj.isFocusedAutoTrimDot = false;
            this.txt_passive_cj.Location = new System.Drawing.Point(307, 44);
            this.txt_passive_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_cj.MinChangedValue = new decimal(0);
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
            this.txt_passive_code.IsIntData = true;
            this.txt_passive_code.IsLock = false;
            this.txt_passive_code.isFocusedAutoTrimDot = false;
            this.txt_passive_code.Location = new System.Drawing.Point(61, 44);
            this.txt_passive_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_code.MinChangedValue = new decimal(0);
            this.txt_passive_code.MouseWheelChangeValue = false;
            this.txt_passive_code.MultiLine = false;
            this.txt_passive_code.Name = "txt_passive_code";
            this.txt_passive_code.needSelectAll = false;
            this.txt_passive_code.PassworChar = '\0';
            this.txt_passive_code.ReadOnly = true;
            this.txt_passive_code.Size = new System.Drawing.Size(95, 22);
            this.txt_passive_code.stockInfo = null;
            this.txt_passive_code.TabIndex = 5;
            this.txt_passive_code.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // txt_passive_code2
            // 
            this.txt_passive_code2.AutoSelectDigit = false;
            this.txt_passive_code2.BackColor = System.Drawing.Color.Black;
            this.txt_passive_code2.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_code2.CanFuShu = false;
            this.txt_passive_code2.IsIntData = true;
            this.txt_passive_code2.IsLock = false;
            this.txt_passive_code2.isFocusedAutoTrimDot = false;
            this.txt_passive_code2.Location = new System.Drawing.Point(61, 66);
            this.txt_passive_code2.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_code2.MinChangedValue = new decimal(0);
            this.txt_passive_code2.MouseWheelChangeValue = false;
            this.txt_passive_code2.MultiLine = false;
            this.txt_passive_code2.Name = "txt_passive_code2";
            this.txt_passive_code2.needSelectAll = false;
            this.txt_passive_code2.PassworChar = '\0';
            this.txt_passive_code2.ReadOnly = true;
            this.txt_passive_code2.Size = new System.Drawing.Size(95, 22);
            this.txt_passive_code2.stockInfo = null;
            this.txt_passive_code2.TabIndex = 127;
            this.txt_passive_code2.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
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
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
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
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(156, 44);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label_direction_active
            // 
            this.label_direction_active.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direction_active.Location = new System.Drawing.Point(183, 22);
            this.label_direction_active.Name = "label_direction_active";
            this.label_direction_active.Size = new System.Drawing.Size(29, 22);
            this.label_direction_active.TabIndex = 118;
            this.label_direction_active.Text = "买";
            this.label_direction_active.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_direction_active.TextChanged += new System.EventHandler(this.label_buySale_TextChanged);
            // 
            // label_direction_passive
            // 
            this.label_direction_passive.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direction_passive.Location = new System.Drawing.Point(183, 44);
            this.label_direction_passive.Name = "label_direction_passive";
            this.label_direction_passive.Size = new System.Drawing.Size(29, 22);
            this.label_direction_passive.TabIndex = 119;
            this.label_direction_passive.Text = "卖";
            this.label_direction_passive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_direction_passive.TextChanged += new System.EventHandler(this.label_buySale_TextChanged);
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
            // btn_direction
            // 
            this.btn_direction.alpha = ((byte)(255));
            this.btn_direction.arc = 2;
            this.btn_direction.BorderColor = System.Drawing.Color.Silver;
            this.btn_direction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_direction.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_direction.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_direction.Location = new System.Drawing.Point(183, 3);
            this.btn_direction.Name = "btn_direction";
            this.btn_direction.needDrawXuXian = false;
            this.btn_direction.Size = new System.Drawing.Size(29, 16);
            this.btn_direction.TabIndex = 135;
            this.btn_direction.Text = "正";
            this.btn_direction.UseVisualStyleBackColor = true;
            this.btn_direction.Click += new System.EventHandler(this.btn_direction_Click);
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
            this.zdNumericUpDown4.Value = 0;
            this.zdNumericUpDown4.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.zdNumericUpDown1_NumericUpDownValueChanged);
            // 
            // treeView_codeList
            // 
            this.treeView_codeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_codeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_codeList.Location = new System.Drawing.Point(2, 27);
            this.treeView_codeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_codeList.Name = "treeView_codeList";
            this.treeView_codeList.Size = new System.Drawing.Size(237, 537);
            this.treeView_codeList.TabIndex = 2;
            this.treeView_codeList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_codeList_NodeMouseDoubleClick);
            // 
            // panel_topLeft2
            // 
            panel_topLeft2.BorderColor = System.Drawing.Color.Silver;
            panel_topLeft2.BorderWidth = 1;
            panel_topLeft2.Controls.Add(this.treeView_codeList);
            panel_topLeft2.Controls.Add(this.label_doubleSelected);
            panel_topLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            panel_topLeft2.DownBorderFlag = false;
            panel_topLeft2.LeftBorderFlag = true;
            panel_topLeft2.Location = new System.Drawing.Point(154, 0);
            panel_topLeft2.Margin = new System.Windows.Forms.Padding(0);
            panel_topLeft2.Name = "panel_topLeft2";
            panel_topLeft2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            panel_topLeft2.RightBorderFlag = true;
            panel_topLeft2.Size = new System.Drawing.Size(241, 564);
            panel_topLeft2.TabIndex = 4;
            panel_topLeft2.UpBorderFlag = false;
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
            panel_top.BorderColor = System.Drawing.Color.Silver;
            panel_top.BorderWidth = 1;
            panel_top.Controls.Add(panel_topFill);
            panel_top.Controls.Add(panel_topLeft2);
            panel_top.Controls.Add(this.panel_topLeft1);
            panel_top.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_top.DownBorderFlag = true;
            panel_top.LeftBorderFlag = false;
            panel_top.Location = new System.Drawing.Point(0, 4);
            panel_top.Margin = new System.Windows.Forms.Padding(0);
            panel_top.Name = "panel_top";
            panel_top.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            panel_top.RightBorderFlag = false;
            panel_top.Size = new System.Drawing.Size(1010, 566);
            panel_top.TabIndex = 5;
            panel_top.UpBorderFlag = false;
            // 
            // panel_topFill
            // 
            panel_topFill.BorderColor = System.Drawing.Color.Silver;
            panel_topFill.BorderWidth = 2;
            panel_topFill.Controls.Add(this.panel_strategyCreate_topFill_top8);
            panel_topFill.Controls.Add(panel_strategyCreate_topFill_top4);
            panel_topFill.Controls.Add(panel_strategyCreate_topFill_top3);
            panel_topFill.Controls.Add(panel_strategyCreate_topFill_top2);
            panel_topFill.Controls.Add(panel_strategyCreate_topFill_top1);
            panel_topFill.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_topFill.DownBorderFlag = false;
            panel_topFill.LeftBorderFlag = false;
            panel_topFill.Location = new System.Drawing.Point(395, 0);
            panel_topFill.Name = "panel_topFill";
            panel_topFill.RightBorderFlag = false;
            panel_topFill.Size = new System.Drawing.Size(615, 564);
            panel_topFill.TabIndex = 5;
            panel_topFill.UpBorderFlag = false;
            // 
            // panel_topLeft1
            // 
            this.panel_topLeft1.Controls.Add(this.dgv_StrategyList);
            this.panel_topLeft1.Controls.Add(this.label_strategyNameSeted);
            this.panel_topLeft1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_topLeft1.Location = new System.Drawing.Point(0, 0);
            this.panel_topLeft1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_topLeft1.Name = "panel_topLeft1";
            this.panel_topLeft1.Size = new System.Drawing.Size(154, 564);
            this.panel_topLeft1.TabIndex = 6;
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.AddScrollRowCount = true;
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_StrategyList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(0, 24);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(154, 540);
            this.dgv_StrategyList.TabIndex = 1;
            this.dgv_StrategyList.UseCustomerScrollBar = true;
            // 
            // label_strategyNameSeted
            // 
            this.label_strategyNameSeted.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_strategyNameSeted.Location = new System.Drawing.Point(0, 0);
            this.label_strategyNameSeted.Name = "label_strategyNameSeted";
            this.label_strategyNameSeted.Size = new System.Drawing.Size(154, 24);
            this.label_strategyNameSeted.TabIndex = 0;
            this.label_strategyNameSeted.Text = "已设置策略";
            this.label_strategyNameSeted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_strategyNameSeted.Visible = false;
            // 
            // panel_strategyCreate_bottom
            // 
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_changeMonth);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_cancel);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_add);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_save);
            this.panel_strategyCreate_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategyCreate_bottom.Location = new System.Drawing.Point(0, 570);
            this.panel_strategyCreate_bottom.Name = "panel_strategyCreate_bottom";
            this.panel_strategyCreate_bottom.Size = new System.Drawing.Size(1010, 50);
            this.panel_strategyCreate_bottom.TabIndex = 6;
            // 
            // FormStrategyCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 620);
            this.Controls.Add(panel_top);
            this.Controls.Add(this.panel_strategyCreate_bottom);
            this.Name = "FormStrategyCreate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormStrategyCreate";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStrategyCreate_Load);

            panel_strategyCreate_topFill_top1.ResumeLayout(false);
            panel_strategyCreate_topFill_top1.PerformLayout();

            this.panel_strategyCreate_topFill_top8.ResumeLayout(false);
            panelWithCustomBorder2.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top7.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top7.PerformLayout();
            this.panel_strategyCreate_topFill_top6.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top6.PerformLayout();
            this.panel_strategyCreate_topFill_top5.ResumeLayout(false);
            this.panel_strategyCreate_topFill_top5.PerformLayout();
            panel_strategyCreate_topFill_top9.ResumeLayout(false);
            panel_strategyCreate_topFill_top9.PerformLayout();
            panel_strategyCreate_topFill_top4.ResumeLayout(false);
            panel_strategyCreate_topFill_top4.PerformLayout();
            panel_strategyCreate_topFill_top3.ResumeLayout(false);
            panel_strategyCreate_topFill_top3.PerformLayout();
            panel_strategyCreate_topFill_top2.ResumeLayout(false);
            this.tableLayoutPanel_strategyCreate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            panel_topLeft2.ResumeLayout(false);
            panel_top.ResumeLayout(false);

            panel_topFill.ResumeLayout(false);
            this.panel_topLeft1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.panel_strategyCreate_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 变量定义

        /// <summary>
        /// Setting this text from code raises label_buySale_TextChanged; label_direction_passive
        /// and label_direction_passive2 raise it too.
        /// </summary>
        /// <summary>
        /// The picture boxes of all three legs share pictureBox1_Click, and only the sender tells
        /// them apart.
        /// </summary>
        /// <summary>
        /// Its Click runs btn_OK_Click.
        /// </summary>
        /// <summary>
        /// Changes to Checked, Enabled or ReadOnly on the checkboxes, and to Checked or Enabled on
        /// rdo_1 to rdo_4, all run CheckedChanged. Enabling or disabling one of them from inside
        /// that handler runs it again.
        /// </summary>
        /// <summary>
        /// Every up-down reports to zdNumericUpDown1_NumericUpDownValueChanged. Only numbers 1, 4
        /// and 21 carry a Tag; the others leave it null.
        /// </summary>
        /// <summary>
        /// All three code boxes are read-only and share txt_active_code_UserControlValueChanged.
        /// </summary>
        /// <summary>
        /// rdo_1 and rdo_2 sit in one panel and rdo_3 and rdo_4 in another, and each pair starts
        /// with its first button checked.
        /// </summary>

        #endregion
    }
}
