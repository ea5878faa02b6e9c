namespace ValneNia
{
    partial class FormMakerSet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakerSet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_makerSet_topFill_top1 = new BaseLib.PanelWithCustomBorder();
            this.label_showMsg = new System.Windows.Forms.Label();
            this.txt_strategyName = new BaseLib.ZDTextBoxBack();
            this.btn_Set = new BaseLib.ZDButton();
            this.label_code = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.txt_strategyCode = new BaseLib.ZDTextBoxBack();
            this.btn_cancel = new BaseLib.ZDButton();
            this.btn_save = new BaseLib.ZDButton();
            this.btn_add = new BaseLib.ZDButton();
            this.panel_makerSet_topFill_top3 = new System.Windows.Forms.Panel();
            this.txt_paramC = new BaseLib.ZDTextBoxBack();
            this.txt_paramP2 = new BaseLib.ZDTextBoxBack();
            this.txt_paramP1 = new BaseLib.ZDTextBoxBack();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_example = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_formulaDesc = new System.Windows.Forms.Label();
            this.txt_minChange = new BaseLib.ZDTextBoxBack();
            this.label_msg1 = new System.Windows.Forms.Label();
            this.label_priceFormula = new System.Windows.Forms.Label();
            this.label_runTime = new BaseLib.ZDButton();
            this.zdTextBoxWithUpDown6 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_orderMaxLimit = new System.Windows.Forms.Label();
            this.zdTextBoxWithUpDown5 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_MaxDifference = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.zdTextBoxWithUpDown3 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_sellLimit = new System.Windows.Forms.Label();
            this.zdTextBoxWithUpDown4 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_buyLimit = new System.Windows.Forms.Label();
            this.zdTextBoxWithUpDown2 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_sellDifference = new System.Windows.Forms.Label();
            this.zdTextBoxWithUpDown1 = new BaseLib.ZDTextBoxWithUpDown();
            this.label_buyDifference = new System.Windows.Forms.Label();
            this.panel_makerSet_topFill_top2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_makerSet = new System.Windows.Forms.TableLayoutPanel();
            this.txt_passive_cj = new BaseLib.ZDTextBoxWithUpDown();
            this.txt_active_cj = new BaseLib.ZDTextBoxWithUpDown();
            this.label_futures = new System.Windows.Forms.Label();
            this.label_hands = new System.Windows.Forms.Label();
            this.label_stock = new System.Windows.Forms.Label();
            this.txt_active_code = new BaseLib.ZDSearchInput();
            this.txt_passive_code = new BaseLib.ZDSearchInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_ContractName = new System.Windows.Forms.Label();
            this.label_cj = new System.Windows.Forms.Label();
            this.txt_active_lot = new BaseLib.ZDTextBoxWithUpDown();
            this.txt_passive_lot = new BaseLib.ZDTextBoxWithUpDown();
            this.treeView_codeList = new System.Windows.Forms.TreeView();
            this.panel_topLeft2 = new BaseLib.PanelWithCustomBorder();
            this.label_doubleSelected = new System.Windows.Forms.Label();
            this.panel_top = new BaseLib.PanelWithCustomBorder();
            this.panel_topFill = new BaseLib.PanelWithCustomBorder();
            this.panel_FormMakerSet_triggerCondition = new BaseLib.PanelWithCustomBorder();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.lbl_SaleMaxVol_Title = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol_Title = new System.Windows.Forms.Label();
            this.label_triggerCondition = new System.Windows.Forms.Label();
            this.panel_makerSet_topLeft1 = new System.Windows.Forms.Panel();
            this.dgv_StrategyList = new BaseLib.DoubleBufferDataGridView();
            this.label_strategyNameSeted = new System.Windows.Forms.Label();
            this.panel_strategyCreate_bottom = new System.Windows.Forms.Panel();
            this.panel_makerSet_topFill_top1.SuspendLayout();
            this.panel_makerSet_topFill_top3.SuspendLayout();
            this.panel_makerSet_topFill_top2.SuspendLayout();
            this.tableLayoutPanel_makerSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_topLeft2.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_topFill.SuspendLayout();
            this.panel_FormMakerSet_triggerCondition.SuspendLayout();
            this.panel_makerSet_topLeft1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).BeginInit();
            this.panel_strategyCreate_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_makerSet_topFill_top1
            // 
            this.panel_makerSet_topFill_top1.BorderColor = System.Drawing.Color.Silver;
            this.panel_makerSet_topFill_top1.BorderWidth = 2;
            this.panel_makerSet_topFill_top1.Controls.Add(this.label_showMsg);
            this.panel_makerSet_topFill_top1.Controls.Add(this.txt_strategyName);
            this.panel_makerSet_topFill_top1.Controls.Add(this.btn_Set);
            this.panel_makerSet_topFill_top1.Controls.Add(this.label_code);
            this.panel_makerSet_topFill_top1.Controls.Add(this.label_name);
            this.panel_makerSet_topFill_top1.Controls.Add(this.txt_strategyCode);
            this.panel_makerSet_topFill_top1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_makerSet_topFill_top1.DownBorderFlag = false;
            this.panel_makerSet_topFill_top1.LeftBorderFlag = false;
            this.panel_makerSet_topFill_top1.Location = new System.Drawing.Point(0, 0);
            this.panel_makerSet_topFill_top1.Name = "panel_makerSet_topFill_top1";
            this.panel_makerSet_topFill_top1.RightBorderFlag = false;
            this.panel_makerSet_topFill_top1.Size = new System.Drawing.Size(580, 55);
            this.panel_makerSet_topFill_top1.TabIndex = 0;
            this.panel_makerSet_topFill_top1.UpBorderFlag = false;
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
            this.txt_strategyName.AutoSelectDigit = false;
            this.txt_strategyName.BackColor = System.Drawing.Color.Black;
            this.txt_strategyName.BorderColor = System.Drawing.Color.Silver;
            this.txt_strategyName.CanFuShu = false;
            this.txt_strategyName.isFocusedAutoTrimDot = false;
            this.txt_strategyName.IsIntData = true;
            this.txt_strategyName.IsLock = false;
            this.txt_strategyName.Location = new System.Drawing.Point(100, 29);
            this.txt_strategyName.Margin = new System.Windows.Forms.Padding(0);
            this.txt_strategyName.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_strategyName.MouseWheelChangeValue = false;
            this.txt_strategyName.MultiLine = false;
            this.txt_strategyName.Name = "txt_strategyName";
            this.txt_strategyName.needSelectAll = false;
            this.txt_strategyName.PassworChar = '\0';
            this.txt_strategyName.ReadOnly = false;
            this.txt_strategyName.Size = new System.Drawing.Size(289, 22);
            this.txt_strategyName.stockInfo = null;
            this.txt_strategyName.TabIndex = 3;
            // 
            // btn_Set
            // 
            this.btn_Set.alpha = 255;
            this.btn_Set.arc = 2;
            this.btn_Set.BorderColor = System.Drawing.Color.Silver;
            this.btn_Set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Set.Location = new System.Drawing.Point(405, 6);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.needDrawXuXian = false;
            this.btn_Set.Size = new System.Drawing.Size(69, 41);
            this.btn_Set.TabIndex = 30;
            this.btn_Set.Text = "预 设";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // label_code
            // 
            this.label_code.Location = new System.Drawing.Point(7, 10);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(86, 12);
            this.label_code.TabIndex = 0;
            this.label_code.Text = "代码";
            this.label_code.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_name
            // 
            this.label_name.Location = new System.Drawing.Point(7, 35);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(86, 12);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.txt_strategyCode.Location = new System.Drawing.Point(100, 5);
            this.txt_strategyCode.Margin = new System.Windows.Forms.Padding(0);
            this.txt_strategyCode.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_strategyCode.MouseWheelChangeValue = false;
            this.txt_strategyCode.MultiLine = false;
            this.txt_strategyCode.Name = "txt_strategyCode";
            this.txt_strategyCode.needSelectAll = false;
            this.txt_strategyCode.PassworChar = '\0';
            this.txt_strategyCode.ReadOnly = false;
            this.txt_strategyCode.Size = new System.Drawing.Size(289, 22);
            this.txt_strategyCode.stockInfo = null;
            this.txt_strategyCode.TabIndex = 1;
            // 
            // btn_cancel
            // 
            this.btn_cancel.alpha = 255;
            this.btn_cancel.arc = 2;
            this.btn_cancel.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.Location = new System.Drawing.Point(690, 6);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.needDrawXuXian = false;
            this.btn_cancel.Size = new System.Drawing.Size(82, 36);
            this.btn_cancel.TabIndex = 29;
            this.btn_cancel.Text = "关闭";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_save
            // 
            this.btn_save.alpha = 255;
            this.btn_save.arc = 2;
            this.btn_save.BorderColor = System.Drawing.Color.Silver;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.Location = new System.Drawing.Point(544, 7);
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
            this.btn_add.Location = new System.Drawing.Point(402, 7);
            this.btn_add.Name = "btn_add";
            this.btn_add.needDrawXuXian = false;
            this.btn_add.Size = new System.Drawing.Size(82, 35);
            this.btn_add.TabIndex = 7;
            this.btn_add.Text = "新增";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // panel_makerSet_topFill_top3
            // 
            this.panel_makerSet_topFill_top3.Controls.Add(this.txt_paramC);
            this.panel_makerSet_topFill_top3.Controls.Add(this.txt_paramP2);
            this.panel_makerSet_topFill_top3.Controls.Add(this.txt_paramP1);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label2);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label1);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label_example);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label3);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label_formulaDesc);
            this.panel_makerSet_topFill_top3.Controls.Add(this.txt_minChange);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label_msg1);
            this.panel_makerSet_topFill_top3.Controls.Add(this.label_priceFormula);
            this.panel_makerSet_topFill_top3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_makerSet_topFill_top3.Location = new System.Drawing.Point(0, 124);
            this.panel_makerSet_topFill_top3.Margin = new System.Windows.Forms.Padding(0);
            this.panel_makerSet_topFill_top3.Name = "panel_makerSet_topFill_top3";
            this.panel_makerSet_topFill_top3.Size = new System.Drawing.Size(580, 111);
            this.panel_makerSet_topFill_top3.TabIndex = 15;
            // 
            // txt_paramC
            // 
            this.txt_paramC.AutoSelectDigit = false;
            this.txt_paramC.BackColor = System.Drawing.Color.Black;
            this.txt_paramC.BorderColor = System.Drawing.Color.Silver;
            this.txt_paramC.CanFuShu = false;
            this.txt_paramC.isFocusedAutoTrimDot = false;
            this.txt_paramC.IsIntData = true;
            this.txt_paramC.IsLock = false;
            this.txt_paramC.Location = new System.Drawing.Point(365, 11);
            this.txt_paramC.Margin = new System.Windows.Forms.Padding(0);
            this.txt_paramC.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_paramC.MouseWheelChangeValue = false;
            this.txt_paramC.MultiLine = false;
            this.txt_paramC.Name = "txt_paramC";
            this.txt_paramC.needSelectAll = false;
            this.txt_paramC.PassworChar = '\0';
            this.txt_paramC.ReadOnly = false;
            this.txt_paramC.Size = new System.Drawing.Size(81, 22);
            this.txt_paramC.stockInfo = null;
            this.txt_paramC.TabIndex = 239;
            // 
            // txt_paramP2
            // 
            this.txt_paramP2.AutoSelectDigit = false;
            this.txt_paramP2.BackColor = System.Drawing.Color.Black;
            this.txt_paramP2.BorderColor = System.Drawing.Color.Silver;
            this.txt_paramP2.CanFuShu = false;
            this.txt_paramP2.isFocusedAutoTrimDot = false;
            this.txt_paramP2.IsIntData = true;
            this.txt_paramP2.IsLock = false;
            this.txt_paramP2.Location = new System.Drawing.Point(229, 11);
            this.txt_paramP2.Margin = new System.Windows.Forms.Padding(0);
            this.txt_paramP2.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_paramP2.MouseWheelChangeValue = false;
            this.txt_paramP2.MultiLine = false;
            this.txt_paramP2.Name = "txt_paramP2";
            this.txt_paramP2.needSelectAll = false;
            this.txt_paramP2.PassworChar = '\0';
            this.txt_paramP2.ReadOnly = false;
            this.txt_paramP2.Size = new System.Drawing.Size(81, 22);
            this.txt_paramP2.stockInfo = null;
            this.txt_paramP2.TabIndex = 238;
            // 
            // txt_paramP1
            // 
            this.txt_paramP1.AutoSelectDigit = false;
            this.txt_paramP1.BackColor = System.Drawing.Color.Black;
            this.txt_paramP1.BorderColor = System.Drawing.Color.Silver;
            this.txt_paramP1.CanFuShu = false;
            this.txt_paramP1.isFocusedAutoTrimDot = false;
            this.txt_paramP1.IsIntData = true;
            this.txt_paramP1.IsLock = false;
            this.txt_paramP1.Location = new System.Drawing.Point(100, 11);
            this.txt_paramP1.Margin = new System.Windows.Forms.Padding(0);
            this.txt_paramP1.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_paramP1.MouseWheelChangeValue = false;
            this.txt_paramP1.MultiLine = false;
            this.txt_paramP1.Name = "txt_paramP1";
            this.txt_paramP1.needSelectAll = false;
            this.txt_paramP1.PassworChar = '\0';
            this.txt_paramP1.ReadOnly = false;
            this.txt_paramP1.Size = new System.Drawing.Size(81, 22);
            this.txt_paramP1.stockInfo = null;
            this.txt_paramP1.TabIndex = 237;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(319, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 235;
            this.label2.Text = "*p2 + ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(187, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 233;
            this.label1.Text = "*p1 -";
            // 
            // label_example
            // 
            this.label_example.AutoSize = true;
            this.label_example.Location = new System.Drawing.Point(99, 58);
            this.label_example.Name = "label_example";
            this.label_example.Size = new System.Drawing.Size(29, 12);
            this.label_example.TabIndex = 217;
            this.label_example.Text = "例：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 216;
            this.label3.Text = "0.9*p1-1.1*p2+1.2";
            // 
            // label_formulaDesc
            // 
            this.label_formulaDesc.AutoSize = true;
            this.label_formulaDesc.Location = new System.Drawing.Point(99, 40);
            this.label_formulaDesc.Name = "label_formulaDesc";
            this.label_formulaDesc.Size = new System.Drawing.Size(281, 12);
            this.label_formulaDesc.TabIndex = 215;
            this.label_formulaDesc.Text = "价格公式中用p1代表第一个合约，p2代表第二个合约\r\n";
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
            this.txt_minChange.Location = new System.Drawing.Point(100, 83);
            this.txt_minChange.Margin = new System.Windows.Forms.Padding(0);
            this.txt_minChange.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_minChange.MouseWheelChangeValue = false;
            this.txt_minChange.MultiLine = false;
            this.txt_minChange.Name = "txt_minChange";
            this.txt_minChange.needSelectAll = false;
            this.txt_minChange.PassworChar = '\0';
            this.txt_minChange.ReadOnly = false;
            this.txt_minChange.Size = new System.Drawing.Size(148, 22);
            this.txt_minChange.stockInfo = null;
            this.txt_minChange.TabIndex = 20;
            this.txt_minChange.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.txt_minChange_UserControlValueChanged);
            // 
            // label_msg1
            // 
            this.label_msg1.Location = new System.Drawing.Point(7, 87);
            this.label_msg1.Name = "label_msg1";
            this.label_msg1.Size = new System.Drawing.Size(86, 12);
            this.label_msg1.TabIndex = 19;
            this.label_msg1.Text = "策略最小跳点";
            this.label_msg1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_priceFormula
            // 
            this.label_priceFormula.Location = new System.Drawing.Point(7, 16);
            this.label_priceFormula.Name = "label_priceFormula";
            this.label_priceFormula.Size = new System.Drawing.Size(86, 12);
            this.label_priceFormula.TabIndex = 14;
            this.label_priceFormula.Text = "价格公式";
            this.label_priceFormula.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_runTime
            // 
            this.label_runTime.alpha = 255;
            this.label_runTime.arc = 2;
            this.label_runTime.BorderColor = System.Drawing.Color.Silver;
            this.label_runTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_runTime.Location = new System.Drawing.Point(16, 151);
            this.label_runTime.Name = "label_runTime";
            this.label_runTime.needDrawXuXian = false;
            this.label_runTime.Size = new System.Drawing.Size(75, 23);
            this.label_runTime.TabIndex = 231;
            this.label_runTime.Text = "运行时间";
            this.label_runTime.UseVisualStyleBackColor = true;
            this.label_runTime.Click += new System.EventHandler(this.label_runTime_Click);
            // 
            // zdTextBoxWithUpDown6
            // 
            this.zdTextBoxWithUpDown6.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown6.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown6.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown6.CanFuShu = true;
            this.zdTextBoxWithUpDown6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown6.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown6.IsIntData = true;
            this.zdTextBoxWithUpDown6.Location = new System.Drawing.Point(349, 122);
            this.zdTextBoxWithUpDown6.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown6.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown6.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown6.MultiLine = false;
            this.zdTextBoxWithUpDown6.Name = "zdTextBoxWithUpDown6";
            this.zdTextBoxWithUpDown6.needSelectAll = false;
            this.zdTextBoxWithUpDown6.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown6.PassworChar = '\0';
            this.zdTextBoxWithUpDown6.ReadOnly = false;
            this.zdTextBoxWithUpDown6.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown6.stockInfo = null;
            this.zdTextBoxWithUpDown6.TabIndex = 230;
            // 
            // label_orderMaxLimit
            // 
            this.label_orderMaxLimit.AutoSize = true;
            this.label_orderMaxLimit.Location = new System.Drawing.Point(257, 127);
            this.label_orderMaxLimit.Name = "label_orderMaxLimit";
            this.label_orderMaxLimit.Size = new System.Drawing.Size(89, 12);
            this.label_orderMaxLimit.TabIndex = 229;
            this.label_orderMaxLimit.Text = "单笔挂单量上限";
            this.label_orderMaxLimit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdTextBoxWithUpDown5
            // 
            this.zdTextBoxWithUpDown5.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown5.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown5.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown5.CanFuShu = true;
            this.zdTextBoxWithUpDown5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown5.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown5.IsIntData = true;
            this.zdTextBoxWithUpDown5.Location = new System.Drawing.Point(100, 122);
            this.zdTextBoxWithUpDown5.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown5.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown5.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown5.MultiLine = false;
            this.zdTextBoxWithUpDown5.Name = "zdTextBoxWithUpDown5";
            this.zdTextBoxWithUpDown5.needSelectAll = false;
            this.zdTextBoxWithUpDown5.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown5.PassworChar = '\0';
            this.zdTextBoxWithUpDown5.ReadOnly = false;
            this.zdTextBoxWithUpDown5.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown5.stockInfo = null;
            this.zdTextBoxWithUpDown5.TabIndex = 228;
            // 
            // label_MaxDifference
            // 
            this.label_MaxDifference.Location = new System.Drawing.Point(7, 127);
            this.label_MaxDifference.Name = "label_MaxDifference";
            this.label_MaxDifference.Size = new System.Drawing.Size(86, 12);
            this.label_MaxDifference.TabIndex = 227;
            this.label_MaxDifference.Text = "最大买卖价差";
            this.label_MaxDifference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(98, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 226;
            this.label6.Text = "00:00 - 00:00";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdTextBoxWithUpDown3
            // 
            this.zdTextBoxWithUpDown3.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown3.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown3.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown3.CanFuShu = true;
            this.zdTextBoxWithUpDown3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown3.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown3.IsIntData = true;
            this.zdTextBoxWithUpDown3.Location = new System.Drawing.Point(349, 70);
            this.zdTextBoxWithUpDown3.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown3.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown3.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown3.MultiLine = false;
            this.zdTextBoxWithUpDown3.Name = "zdTextBoxWithUpDown3";
            this.zdTextBoxWithUpDown3.needSelectAll = false;
            this.zdTextBoxWithUpDown3.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown3.PassworChar = '\0';
            this.zdTextBoxWithUpDown3.ReadOnly = false;
            this.zdTextBoxWithUpDown3.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown3.stockInfo = null;
            this.zdTextBoxWithUpDown3.TabIndex = 225;
            // 
            // label_sellLimit
            // 
            this.label_sellLimit.AutoSize = true;
            this.label_sellLimit.Location = new System.Drawing.Point(269, 76);
            this.label_sellLimit.Name = "label_sellLimit";
            this.label_sellLimit.Size = new System.Drawing.Size(77, 12);
            this.label_sellLimit.TabIndex = 224;
            this.label_sellLimit.Text = "卖出持仓上限";
            this.label_sellLimit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdTextBoxWithUpDown4
            // 
            this.zdTextBoxWithUpDown4.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown4.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown4.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown4.CanFuShu = true;
            this.zdTextBoxWithUpDown4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown4.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown4.IsIntData = true;
            this.zdTextBoxWithUpDown4.Location = new System.Drawing.Point(100, 70);
            this.zdTextBoxWithUpDown4.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown4.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown4.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown4.MultiLine = false;
            this.zdTextBoxWithUpDown4.Name = "zdTextBoxWithUpDown4";
            this.zdTextBoxWithUpDown4.needSelectAll = false;
            this.zdTextBoxWithUpDown4.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown4.PassworChar = '\0';
            this.zdTextBoxWithUpDown4.ReadOnly = false;
            this.zdTextBoxWithUpDown4.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown4.stockInfo = null;
            this.zdTextBoxWithUpDown4.TabIndex = 223;
            // 
            // label_buyLimit
            // 
            this.label_buyLimit.Location = new System.Drawing.Point(7, 75);
            this.label_buyLimit.Name = "label_buyLimit";
            this.label_buyLimit.Size = new System.Drawing.Size(86, 12);
            this.label_buyLimit.TabIndex = 222;
            this.label_buyLimit.Text = "买入持仓上限";
            this.label_buyLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zdTextBoxWithUpDown2
            // 
            this.zdTextBoxWithUpDown2.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown2.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown2.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown2.CanFuShu = true;
            this.zdTextBoxWithUpDown2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown2.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown2.IsIntData = false;
            this.zdTextBoxWithUpDown2.Location = new System.Drawing.Point(349, 41);
            this.zdTextBoxWithUpDown2.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown2.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown2.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown2.MultiLine = false;
            this.zdTextBoxWithUpDown2.Name = "zdTextBoxWithUpDown2";
            this.zdTextBoxWithUpDown2.needSelectAll = false;
            this.zdTextBoxWithUpDown2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown2.PassworChar = '\0';
            this.zdTextBoxWithUpDown2.ReadOnly = false;
            this.zdTextBoxWithUpDown2.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown2.stockInfo = null;
            this.zdTextBoxWithUpDown2.TabIndex = 221;
            // 
            // label_sellDifference
            // 
            this.label_sellDifference.AutoSize = true;
            this.label_sellDifference.Location = new System.Drawing.Point(293, 47);
            this.label_sellDifference.Name = "label_sellDifference";
            this.label_sellDifference.Size = new System.Drawing.Size(53, 12);
            this.label_sellDifference.TabIndex = 220;
            this.label_sellDifference.Text = "卖出价差";
            this.label_sellDifference.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdTextBoxWithUpDown1
            // 
            this.zdTextBoxWithUpDown1.AutoSelectDigit = false;
            this.zdTextBoxWithUpDown1.BackColor = System.Drawing.Color.Black;
            this.zdTextBoxWithUpDown1.BorderColor = System.Drawing.Color.DarkGray;
            this.zdTextBoxWithUpDown1.CanFuShu = true;
            this.zdTextBoxWithUpDown1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.zdTextBoxWithUpDown1.isFocusedAutoTrimDot = false;
            this.zdTextBoxWithUpDown1.IsIntData = false;
            this.zdTextBoxWithUpDown1.Location = new System.Drawing.Point(100, 41);
            this.zdTextBoxWithUpDown1.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBoxWithUpDown1.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.zdTextBoxWithUpDown1.MouseWheelChangeValue = true;
            this.zdTextBoxWithUpDown1.MultiLine = false;
            this.zdTextBoxWithUpDown1.Name = "zdTextBoxWithUpDown1";
            this.zdTextBoxWithUpDown1.needSelectAll = false;
            this.zdTextBoxWithUpDown1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zdTextBoxWithUpDown1.PassworChar = '\0';
            this.zdTextBoxWithUpDown1.ReadOnly = false;
            this.zdTextBoxWithUpDown1.Size = new System.Drawing.Size(115, 22);
            this.zdTextBoxWithUpDown1.stockInfo = null;
            this.zdTextBoxWithUpDown1.TabIndex = 219;
            // 
            // label_buyDifference
            // 
            this.label_buyDifference.Location = new System.Drawing.Point(7, 45);
            this.label_buyDifference.Name = "label_buyDifference";
            this.label_buyDifference.Size = new System.Drawing.Size(86, 12);
            this.label_buyDifference.TabIndex = 21;
            this.label_buyDifference.Text = "买入价差";
            this.label_buyDifference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_makerSet_topFill_top2
            // 
            this.panel_makerSet_topFill_top2.Controls.Add(this.tableLayoutPanel_makerSet);
            this.panel_makerSet_topFill_top2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_makerSet_topFill_top2.Location = new System.Drawing.Point(0, 55);
            this.panel_makerSet_topFill_top2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_makerSet_topFill_top2.Name = "panel_makerSet_topFill_top2";
            this.panel_makerSet_topFill_top2.Size = new System.Drawing.Size(580, 69);
            this.panel_makerSet_topFill_top2.TabIndex = 16;
            // 
            // tableLayoutPanel_makerSet
            // 
            this.tableLayoutPanel_makerSet.ColumnCount = 8;
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel_makerSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_passive_cj, 3, 2);
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_active_cj, 3, 1);
            this.tableLayoutPanel_makerSet.Controls.Add(this.label_futures, 0, 1);
            this.tableLayoutPanel_makerSet.Controls.Add(this.label_hands, 5, 0);
            this.tableLayoutPanel_makerSet.Controls.Add(this.label_stock, 0, 2);
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_active_code, 1, 1);
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_passive_code, 1, 2);
            this.tableLayoutPanel_makerSet.Controls.Add(this.pictureBox1, 2, 1);
            this.tableLayoutPanel_makerSet.Controls.Add(this.pictureBox2, 2, 2);
            this.tableLayoutPanel_makerSet.Controls.Add(this.label_ContractName, 1, 0);
            this.tableLayoutPanel_makerSet.Controls.Add(this.label_cj, 3, 0);
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_active_lot, 5, 1);
            this.tableLayoutPanel_makerSet.Controls.Add(this.txt_passive_lot, 5, 2);
            this.tableLayoutPanel_makerSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_makerSet.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_makerSet.Name = "tableLayoutPanel_makerSet";
            this.tableLayoutPanel_makerSet.RowCount = 3;
            this.tableLayoutPanel_makerSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_makerSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_makerSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_makerSet.Size = new System.Drawing.Size(580, 69);
            this.tableLayoutPanel_makerSet.TabIndex = 136;
            // 
            // txt_passive_cj
            // 
            this.txt_passive_cj.AutoSelectDigit = false;
            this.txt_passive_cj.BackColor = System.Drawing.Color.Black;
            this.txt_passive_cj.BorderColor = System.Drawing.Color.DarkGray;
            this.txt_passive_cj.CanFuShu = true;
            this.txt_passive_cj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_passive_cj.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txt_passive_cj.isFocusedAutoTrimDot = false;
            this.txt_passive_cj.IsIntData = true;
            this.txt_passive_cj.Location = new System.Drawing.Point(253, 47);
            this.txt_passive_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_cj.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_passive_cj.MouseWheelChangeValue = true;
            this.txt_passive_cj.MultiLine = false;
            this.txt_passive_cj.Name = "txt_passive_cj";
            this.txt_passive_cj.needSelectAll = false;
            this.txt_passive_cj.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txt_passive_cj.PassworChar = '\0';
            this.txt_passive_cj.ReadOnly = false;
            this.txt_passive_cj.Size = new System.Drawing.Size(88, 22);
            this.txt_passive_cj.stockInfo = null;
            this.txt_passive_cj.TabIndex = 231;
            // 
            // txt_active_cj
            // 
            this.txt_active_cj.AutoSelectDigit = false;
            this.txt_active_cj.BackColor = System.Drawing.Color.Black;
            this.txt_active_cj.BorderColor = System.Drawing.Color.DarkGray;
            this.txt_active_cj.CanFuShu = true;
            this.txt_active_cj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_active_cj.Enabled = false;
            this.txt_active_cj.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txt_active_cj.isFocusedAutoTrimDot = false;
            this.txt_active_cj.IsIntData = true;
            this.txt_active_cj.Location = new System.Drawing.Point(253, 25);
            this.txt_active_cj.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_cj.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_active_cj.MouseWheelChangeValue = false;
            this.txt_active_cj.MultiLine = false;
            this.txt_active_cj.Name = "txt_active_cj";
            this.txt_active_cj.needSelectAll = false;
            this.txt_active_cj.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txt_active_cj.PassworChar = '\0';
            this.txt_active_cj.ReadOnly = false;
            this.txt_active_cj.Size = new System.Drawing.Size(88, 22);
            this.txt_active_cj.stockInfo = null;
            this.txt_active_cj.TabIndex = 231;
            // 
            // label_futures
            // 
            this.label_futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_futures.Location = new System.Drawing.Point(3, 25);
            this.label_futures.Name = "label_futures";
            this.label_futures.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label_futures.Size = new System.Drawing.Size(94, 22);
            this.label_futures.TabIndex = 2;
            this.label_futures.Text = "期货";
            this.label_futures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_hands
            // 
            this.label_hands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_hands.Location = new System.Drawing.Point(368, 0);
            this.label_hands.Name = "label_hands";
            this.label_hands.Size = new System.Drawing.Size(82, 25);
            this.label_hands.TabIndex = 125;
            this.label_hands.Text = "手数";
            this.label_hands.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_stock
            // 
            this.label_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stock.Location = new System.Drawing.Point(3, 47);
            this.label_stock.Name = "label_stock";
            this.label_stock.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label_stock.Size = new System.Drawing.Size(94, 22);
            this.label_stock.TabIndex = 4;
            this.label_stock.Text = "股票";
            this.label_stock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_active_code
            // 
            this.txt_active_code.BackColor = System.Drawing.Color.Black;
            this.txt_active_code.BorderColor = System.Drawing.Color.Silver;
            this.txt_active_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_active_code.ForeColor = System.Drawing.Color.Silver;
            this.txt_active_code.HideWolunAndIdx = false;
            this.txt_active_code.IsSelectAllWhenFocus = false;
            this.txt_active_code.IsTypeOnly = true;
            this.txt_active_code.Location = new System.Drawing.Point(100, 25);
            this.txt_active_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_code.Name = "txt_active_code";
            this.txt_active_code.Padding = new System.Windows.Forms.Padding(3);
            this.txt_active_code.Size = new System.Drawing.Size(115, 22);
            this.txt_active_code.TabIndex = 3;
            this.txt_active_code.Type = BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE;
            this.txt_active_code.ValueChanged += new BaseLib.ZDSearchInput.TextBoxChangedHandle(this.txt_active_code_UserControlValueChanged);
            // 
            // txt_passive_code
            // 
            this.txt_passive_code.BackColor = System.Drawing.Color.Black;
            this.txt_passive_code.BorderColor = System.Drawing.Color.Silver;
            this.txt_passive_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_passive_code.ForeColor = System.Drawing.Color.Silver;
            this.txt_passive_code.HideWolunAndIdx = true;
            this.txt_passive_code.IsSelectAllWhenFocus = false;
            this.txt_passive_code.IsTypeOnly = true;
            this.txt_passive_code.Location = new System.Drawing.Point(100, 47);
            this.txt_passive_code.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_code.Name = "txt_passive_code";
            this.txt_passive_code.Padding = new System.Windows.Forms.Padding(3);
            this.txt_passive_code.Size = new System.Drawing.Size(115, 22);
            this.txt_passive_code.TabIndex = 5;
            this.txt_passive_code.Type = BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK;
            this.txt_passive_code.ValueChanged += new BaseLib.ZDSearchInput.TextBoxChangedHandle(this.txt_passive_code_UserControlValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(215, 25);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(215, 47);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 22);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label_ContractName
            // 
            this.label_ContractName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ContractName.Location = new System.Drawing.Point(103, 0);
            this.label_ContractName.Name = "label_ContractName";
            this.label_ContractName.Size = new System.Drawing.Size(109, 25);
            this.label_ContractName.TabIndex = 6;
            this.label_ContractName.Text = "合约";
            this.label_ContractName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_cj
            // 
            this.label_cj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_cj.Location = new System.Drawing.Point(256, 0);
            this.label_cj.Name = "label_cj";
            this.label_cj.Size = new System.Drawing.Size(82, 25);
            this.label_cj.TabIndex = 13;
            this.label_cj.Text = "超价";
            this.label_cj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_active_lot
            // 
            this.txt_active_lot.AutoSelectDigit = false;
            this.txt_active_lot.BackColor = System.Drawing.Color.Black;
            this.txt_active_lot.BorderColor = System.Drawing.Color.DarkGray;
            this.txt_active_lot.CanFuShu = true;
            this.txt_active_lot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_active_lot.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txt_active_lot.isFocusedAutoTrimDot = false;
            this.txt_active_lot.IsIntData = true;
            this.txt_active_lot.Location = new System.Drawing.Point(365, 25);
            this.txt_active_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_active_lot.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_active_lot.MouseWheelChangeValue = true;
            this.txt_active_lot.MultiLine = false;
            this.txt_active_lot.Name = "txt_active_lot";
            this.txt_active_lot.needSelectAll = false;
            this.txt_active_lot.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txt_active_lot.PassworChar = '\0';
            this.txt_active_lot.ReadOnly = false;
            this.txt_active_lot.Size = new System.Drawing.Size(88, 22);
            this.txt_active_lot.stockInfo = null;
            this.txt_active_lot.TabIndex = 232;
            // 
            // txt_passive_lot
            // 
            this.txt_passive_lot.AutoSelectDigit = false;
            this.txt_passive_lot.BackColor = System.Drawing.Color.Black;
            this.txt_passive_lot.BorderColor = System.Drawing.Color.DarkGray;
            this.txt_passive_lot.CanFuShu = true;
            this.txt_passive_lot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_passive_lot.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txt_passive_lot.isFocusedAutoTrimDot = false;
            this.txt_passive_lot.IsIntData = true;
            this.txt_passive_lot.Location = new System.Drawing.Point(365, 47);
            this.txt_passive_lot.Margin = new System.Windows.Forms.Padding(0);
            this.txt_passive_lot.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_passive_lot.MouseWheelChangeValue = true;
            this.txt_passive_lot.MultiLine = false;
            this.txt_passive_lot.Name = "txt_passive_lot";
            this.txt_passive_lot.needSelectAll = false;
            this.txt_passive_lot.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txt_passive_lot.PassworChar = '\0';
            this.txt_passive_lot.ReadOnly = false;
            this.txt_passive_lot.Size = new System.Drawing.Size(88, 22);
            this.txt_passive_lot.stockInfo = null;
            this.txt_passive_lot.TabIndex = 233;
            // 
            // treeView_codeList
            // 
            this.treeView_codeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_codeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_codeList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView_codeList.Location = new System.Drawing.Point(2, 24);
            this.treeView_codeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_codeList.Name = "treeView_codeList";
            this.treeView_codeList.Size = new System.Drawing.Size(237, 417);
            this.treeView_codeList.TabIndex = 2;
            this.treeView_codeList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_codeList_NodeMouseDoubleClick);
            // 
            // panel_topLeft2
            // 
            this.panel_topLeft2.BorderColor = System.Drawing.Color.Silver;
            this.panel_topLeft2.BorderWidth = 1;
            this.panel_topLeft2.Controls.Add(this.treeView_codeList);
            this.panel_topLeft2.Controls.Add(this.label_doubleSelected);
            this.panel_topLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_topLeft2.DownBorderFlag = false;
            this.panel_topLeft2.LeftBorderFlag = true;
            this.panel_topLeft2.Location = new System.Drawing.Point(189, 0);
            this.panel_topLeft2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_topLeft2.Name = "panel_topLeft2";
            this.panel_topLeft2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.panel_topLeft2.RightBorderFlag = true;
            this.panel_topLeft2.Size = new System.Drawing.Size(241, 441);
            this.panel_topLeft2.TabIndex = 4;
            this.panel_topLeft2.UpBorderFlag = false;
            // 
            // label_doubleSelected
            // 
            this.label_doubleSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_doubleSelected.Location = new System.Drawing.Point(2, 0);
            this.label_doubleSelected.Name = "label_doubleSelected";
            this.label_doubleSelected.Size = new System.Drawing.Size(237, 24);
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
            this.panel_top.Controls.Add(this.panel_makerSet_topLeft1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_top.DownBorderFlag = true;
            this.panel_top.LeftBorderFlag = false;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel_top.RightBorderFlag = false;
            this.panel_top.Size = new System.Drawing.Size(1010, 443);
            this.panel_top.TabIndex = 5;
            this.panel_top.UpBorderFlag = false;
            // 
            // panel_topFill
            // 
            this.panel_topFill.BorderColor = System.Drawing.Color.Silver;
            this.panel_topFill.BorderWidth = 2;
            this.panel_topFill.Controls.Add(this.panel_FormMakerSet_triggerCondition);
            this.panel_topFill.Controls.Add(this.panel_makerSet_topFill_top3);
            this.panel_topFill.Controls.Add(this.panel_makerSet_topFill_top2);
            this.panel_topFill.Controls.Add(this.panel_makerSet_topFill_top1);
            this.panel_topFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_topFill.DownBorderFlag = false;
            this.panel_topFill.LeftBorderFlag = false;
            this.panel_topFill.Location = new System.Drawing.Point(430, 0);
            this.panel_topFill.Name = "panel_topFill";
            this.panel_topFill.RightBorderFlag = false;
            this.panel_topFill.Size = new System.Drawing.Size(580, 441);
            this.panel_topFill.TabIndex = 5;
            this.panel_topFill.UpBorderFlag = false;
            // 
            // panel_FormMakerSet_triggerCondition
            // 
            this.panel_FormMakerSet_triggerCondition.BorderColor = System.Drawing.Color.Silver;
            this.panel_FormMakerSet_triggerCondition.BorderWidth = 1;
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.lbl_SaleMaxVol_Title);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.lbl_BuyMaxVol_Title);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_triggerCondition);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown5);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_buyDifference);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown1);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_sellDifference);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown2);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_runTime);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_buyLimit);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown6);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown4);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_orderMaxLimit);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_sellLimit);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.zdTextBoxWithUpDown3);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label_MaxDifference);
            this.panel_FormMakerSet_triggerCondition.Controls.Add(this.label6);
            this.panel_FormMakerSet_triggerCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormMakerSet_triggerCondition.DownBorderFlag = false;
            this.panel_FormMakerSet_triggerCondition.LeftBorderFlag = false;
            this.panel_FormMakerSet_triggerCondition.Location = new System.Drawing.Point(0, 235);
            this.panel_FormMakerSet_triggerCondition.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMakerSet_triggerCondition.Name = "panel_FormMakerSet_triggerCondition";
            this.panel_FormMakerSet_triggerCondition.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel_FormMakerSet_triggerCondition.RightBorderFlag = false;
            this.panel_FormMakerSet_triggerCondition.Size = new System.Drawing.Size(580, 206);
            this.panel_FormMakerSet_triggerCondition.TabIndex = 240;
            this.panel_FormMakerSet_triggerCondition.UpBorderFlag = true;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.AutoSize = true;
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(349, 101);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(29, 12);
            this.lbl_SaleMaxVol.TabIndex = 236;
            this.lbl_SaleMaxVol.Text = "";
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.AutoSize = true;
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(98, 101);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(29, 12);
            this.lbl_BuyMaxVol.TabIndex = 235;
            this.lbl_BuyMaxVol.Text = "";
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SaleMaxVol_Title
            // 
            this.lbl_SaleMaxVol_Title.Location = new System.Drawing.Point(257, 101);
            this.lbl_SaleMaxVol_Title.Name = "lbl_SaleMaxVol_Title";
            this.lbl_SaleMaxVol_Title.Size = new System.Drawing.Size(89, 12);
            this.lbl_SaleMaxVol_Title.TabIndex = 234;
            this.lbl_SaleMaxVol_Title.Text = "可卖";
            this.lbl_SaleMaxVol_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BuyMaxVol_Title
            // 
            this.lbl_BuyMaxVol_Title.Location = new System.Drawing.Point(7, 101);
            this.lbl_BuyMaxVol_Title.Name = "lbl_BuyMaxVol_Title";
            this.lbl_BuyMaxVol_Title.Size = new System.Drawing.Size(86, 12);
            this.lbl_BuyMaxVol_Title.TabIndex = 233;
            this.lbl_BuyMaxVol_Title.Text = "可买";
            this.lbl_BuyMaxVol_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_triggerCondition
            // 
            this.label_triggerCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_triggerCondition.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_triggerCondition.Location = new System.Drawing.Point(0, 1);
            this.label_triggerCondition.Name = "label_triggerCondition";
            this.label_triggerCondition.Size = new System.Drawing.Size(580, 22);
            this.label_triggerCondition.TabIndex = 232;
            this.label_triggerCondition.Text = "触发条件";
            this.label_triggerCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_makerSet_topLeft1
            // 
            this.panel_makerSet_topLeft1.Controls.Add(this.dgv_StrategyList);
            this.panel_makerSet_topLeft1.Controls.Add(this.label_strategyNameSeted);
            this.panel_makerSet_topLeft1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_makerSet_topLeft1.Location = new System.Drawing.Point(0, 0);
            this.panel_makerSet_topLeft1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_makerSet_topLeft1.Name = "panel_makerSet_topLeft1";
            this.panel_makerSet_topLeft1.Size = new System.Drawing.Size(189, 441);
            this.panel_makerSet_topLeft1.TabIndex = 6;
            // 
            // dgv_StrategyList
            // 
            this.dgv_StrategyList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_StrategyList.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_StrategyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_StrategyList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_StrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_StrategyList.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_StrategyList.Location = new System.Drawing.Point(0, 24);
            this.dgv_StrategyList.Name = "dgv_StrategyList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_StrategyList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_StrategyList.RowTemplate.Height = 23;
            this.dgv_StrategyList.Size = new System.Drawing.Size(189, 417);
            this.dgv_StrategyList.TabIndex = 1;
            // 
            // label_strategyNameSeted
            // 
            this.label_strategyNameSeted.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_strategyNameSeted.Location = new System.Drawing.Point(0, 0);
            this.label_strategyNameSeted.Name = "label_strategyNameSeted";
            this.label_strategyNameSeted.Size = new System.Drawing.Size(189, 24);
            this.label_strategyNameSeted.TabIndex = 0;
            this.label_strategyNameSeted.Text = "已设置";
            this.label_strategyNameSeted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_strategyNameSeted.Visible = false;
            // 
            // panel_strategyCreate_bottom
            // 
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_cancel);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_add);
            this.panel_strategyCreate_bottom.Controls.Add(this.btn_save);
            this.panel_strategyCreate_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_strategyCreate_bottom.Location = new System.Drawing.Point(0, 443);
            this.panel_strategyCreate_bottom.Name = "panel_strategyCreate_bottom";
            this.panel_strategyCreate_bottom.Size = new System.Drawing.Size(1010, 50);
            this.panel_strategyCreate_bottom.TabIndex = 6;
            // 
            // FormMakerSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 493);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_strategyCreate_bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormMakerSet";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormMakerSet";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormStrategyCreate_Load);
            this.panel_makerSet_topFill_top1.ResumeLayout(false);
            this.panel_makerSet_topFill_top1.PerformLayout();
            this.panel_makerSet_topFill_top3.ResumeLayout(false);
            this.panel_makerSet_topFill_top3.PerformLayout();
            this.panel_makerSet_topFill_top2.ResumeLayout(false);
            this.tableLayoutPanel_makerSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_topLeft2.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_topFill.ResumeLayout(false);
            this.panel_FormMakerSet_triggerCondition.ResumeLayout(false);
            this.panel_FormMakerSet_triggerCondition.PerformLayout();
            this.panel_makerSet_topLeft1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_StrategyList)).EndInit();
            this.panel_strategyCreate_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.PanelWithCustomBorder panel_makerSet_topFill_top1;
        private System.Windows.Forms.TreeView treeView_codeList;
        private System.Windows.Forms.Label label_code;
        private BaseLib.ZDTextBoxBack txt_strategyName;
        private System.Windows.Forms.Label label_name;
        private BaseLib.ZDTextBoxBack txt_strategyCode;
        private System.Windows.Forms.Label label_ContractName;
        private BaseLib.ZDSearchInput txt_passive_code;
        private System.Windows.Forms.Label label_stock;
        private BaseLib.ZDSearchInput txt_active_code;
        private System.Windows.Forms.Label label_futures;
        private System.Windows.Forms.Panel panel_makerSet_topFill_top3;
        private System.Windows.Forms.Label label_priceFormula;
        private System.Windows.Forms.Label label_cj;
        private BaseLib.ZDButton btn_save;
        private BaseLib.ZDButton btn_add;
        private System.Windows.Forms.Panel panel_makerSet_topFill_top2;
        private BaseLib.ZDButton btn_cancel;
        private BaseLib.PanelWithCustomBorder panel_topLeft2;
        private BaseLib.ZDButton btn_Set;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_showMsg;
        private BaseLib.PanelWithCustomBorder panel_top;
        private System.Windows.Forms.Panel panel_strategyCreate_bottom;
        private System.Windows.Forms.Panel panel_makerSet_topLeft1;
        private BaseLib.PanelWithCustomBorder panel_topFill;
        private BaseLib.DoubleBufferDataGridView dgv_StrategyList;
        private System.Windows.Forms.Label label_strategyNameSeted;
        private System.Windows.Forms.Label label_buyDifference;
        private BaseLib.ZDTextBoxBack txt_minChange;
        private System.Windows.Forms.Label label_msg1;
        private System.Windows.Forms.Label label_hands;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_makerSet;
        private System.Windows.Forms.Label label_formulaDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_doubleSelected;
        private System.Windows.Forms.Label label_example;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown1;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown3;
        private System.Windows.Forms.Label label_sellLimit;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown4;
        private System.Windows.Forms.Label label_buyLimit;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown2;
        private System.Windows.Forms.Label label_sellDifference;
        private System.Windows.Forms.Label label6;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown6;
        private System.Windows.Forms.Label label_orderMaxLimit;
        private BaseLib.ZDTextBoxWithUpDown zdTextBoxWithUpDown5;
        private System.Windows.Forms.Label label_MaxDifference;
        private BaseLib.ZDTextBoxWithUpDown txt_passive_cj;
        private BaseLib.ZDTextBoxWithUpDown txt_active_cj;
        private BaseLib.ZDTextBoxWithUpDown txt_active_lot;
        private BaseLib.ZDTextBoxWithUpDown txt_passive_lot;
        private BaseLib.ZDButton label_runTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BaseLib.ZDTextBoxBack txt_paramC;
        private BaseLib.ZDTextBoxBack txt_paramP2;
        private BaseLib.ZDTextBoxBack txt_paramP1;
        private BaseLib.PanelWithCustomBorder panel_FormMakerSet_triggerCondition;
        private System.Windows.Forms.Label label_triggerCondition;
        private System.Windows.Forms.Label lbl_SaleMaxVol_Title;
        private System.Windows.Forms.Label lbl_BuyMaxVol_Title;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
    }
}
