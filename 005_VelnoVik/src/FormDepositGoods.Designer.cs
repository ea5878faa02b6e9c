namespace VelnoVik
{
    partial class FormDepositGoods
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
            this.tabPage_GoodsList = new System.Windows.Forms.TabPage();
            this.dataGridView_GoodsList = new BaseLib.DoubleBufferDataGridView();
            this.tableLayoutPanel_GoodsList = new System.Windows.Forms.TableLayoutPanel();
            this.panel_btn_GoodsList = new System.Windows.Forms.Panel();
            this.btn_refresh = new BaseLib.ZDButton();
            this.tabPage_pickup = new System.Windows.Forms.TabPage();
            this.tbPanel_pickup = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Num_pickup = new System.Windows.Forms.Label();
            this.lbl_pickupStock = new System.Windows.Forms.Label();
            this.label_saveNum_pickup = new System.Windows.Forms.Label();
            this.lbl_accountNo_pickup = new System.Windows.Forms.Label();
            this.lbl_memo_pickup = new System.Windows.Forms.Label();
            this.panel_btn_pickup = new System.Windows.Forms.Panel();
            this.btn_Application_pickup = new BaseLib.ZDButton();
            this.label_pickupMsg = new System.Windows.Forms.Label();
            this.lbl_payWay_pickup = new System.Windows.Forms.Label();
            this.lbl_amount_pickup = new System.Windows.Forms.Label();
            this.lbl_adversaryinfo_pickup = new System.Windows.Forms.Label();
            this.cmbaccountNo_pickup = new BaseLib.ZDComboBox();
            this.cmbpickupStock = new BaseLib.ZDComboBox();
            this.txt_holdNum_pickup = new BaseLib.ZDTextBoxBack();
            this.txt_pickup_Num = new BaseLib.ZDTextBoxBack();
            this.comboBox_payWay_pickup = new BaseLib.ZDComboBox();
            this.txt_amount_pickup = new BaseLib.ZDTextBoxBack();
            this.txt_adversaryinfo_pickup = new BaseLib.ZDTextBoxBack();
            this.txt_memo_pickup = new BaseLib.ZDTextBoxBack();
            this.tabPage_Deposit = new System.Windows.Forms.TabPage();
            this.tbPanel_Deposit = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_holdStock = new System.Windows.Forms.Label();
            this.lbl_accountNo_Deposit = new System.Windows.Forms.Label();
            this.label_DepositMsg = new System.Windows.Forms.Label();
            this.panel_btn_DepositGoods = new System.Windows.Forms.Panel();
            this.btn_Application_Deposit = new BaseLib.ZDButton();
            this.lbl_memo_Deposit = new System.Windows.Forms.Label();
            this.lbl_payWay_deposit = new System.Windows.Forms.Label();
            this.lbl_amount_Deposit = new System.Windows.Forms.Label();
            this.lbl_adversaryinfo_Deposit = new System.Windows.Forms.Label();
            this.lbl_StockQuantity = new System.Windows.Forms.Label();
            this.txt_StockQuantity = new BaseLib.ZDTextBoxBack();
            this.txt_adversaryinfo_Deposit = new BaseLib.ZDTextBoxBack();
            this.comboBox_payWay_deposit = new BaseLib.ZDComboBox();
            this.txt_amount_Deposit = new BaseLib.ZDTextBoxBack();
            this.cmbaccountNo_Deposit = new BaseLib.ZDComboBox();
            this.txt_memo_Deposit = new BaseLib.ZDTextBoxBack();
            this.cmb_hold_Stock = new BaseLib.ZDComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_StockType_Deposit = new BaseLib.ZDComboBox();
            this.zdTextBox_Code = new BaseLib.Input.ZDTextBox();
            this.tabControl_GoodsManage = new BaseLib.TabControlEx();
            this.tabPage_GoodsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_GoodsList)).BeginInit();
            this.tableLayoutPanel_GoodsList.SuspendLayout();
            this.panel_btn_GoodsList.SuspendLayout();
            this.tabPage_pickup.SuspendLayout();
            this.tbPanel_pickup.SuspendLayout();
            this.panel_btn_pickup.SuspendLayout();
            this.tabPage_Deposit.SuspendLayout();
            this.tbPanel_Deposit.SuspendLayout();
            this.panel_btn_DepositGoods.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl_GoodsManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_GoodsList
            // 
            this.tabPage_GoodsList.Controls.Add(this.dataGridView_GoodsList);
            this.tabPage_GoodsList.Controls.Add(this.tableLayoutPanel_GoodsList);
            this.tabPage_GoodsList.Location = new System.Drawing.Point(1, 25);
            this.tabPage_GoodsList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_GoodsList.Name = "tabPage_GoodsList";
            this.tabPage_GoodsList.Size = new System.Drawing.Size(650, 314);
            this.tabPage_GoodsList.TabIndex = 0;
            this.tabPage_GoodsList.Text = "提存货一览";
            this.tabPage_GoodsList.UseVisualStyleBackColor = true;
            // 
            // dataGridView_GoodsList
            // 
            this.dataGridView_GoodsList.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_GoodsList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_GoodsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_GoodsList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_GoodsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_GoodsList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_GoodsList.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_GoodsList.Name = "dataGridView_GoodsList";
            this.dataGridView_GoodsList.RowTemplate.Height = 23;
            this.dataGridView_GoodsList.Size = new System.Drawing.Size(650, 272);
            this.dataGridView_GoodsList.TabIndex = 1;
            // 
            // tableLayoutPanel_GoodsList
            // 
            this.tableLayoutPanel_GoodsList.ColumnCount = 3;
            this.tableLayoutPanel_GoodsList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel_GoodsList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GoodsList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel_GoodsList.Controls.Add(this.panel_btn_GoodsList, 1, 0);
            this.tableLayoutPanel_GoodsList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel_GoodsList.Location = new System.Drawing.Point(0, 272);
            this.tableLayoutPanel_GoodsList.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_GoodsList.Name = "tableLayoutPanel_GoodsList";
            this.tableLayoutPanel_GoodsList.RowCount = 1;
            this.tableLayoutPanel_GoodsList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel_GoodsList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel_GoodsList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel_GoodsList.Size = new System.Drawing.Size(650, 42);
            this.tableLayoutPanel_GoodsList.TabIndex = 2;
            // 
            // panel_btn_GoodsList
            // 
            this.panel_btn_GoodsList.Controls.Add(this.btn_refresh);
            this.panel_btn_GoodsList.Location = new System.Drawing.Point(4, 3);
            this.panel_btn_GoodsList.Name = "panel_btn_GoodsList";
            this.panel_btn_GoodsList.Size = new System.Drawing.Size(528, 37);
            this.panel_btn_GoodsList.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.alpha = 255;
            this.btn_refresh.arc = 2;
            this.btn_refresh.BorderColor = System.Drawing.Color.Silver;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.Location = new System.Drawing.Point(212, 3);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.needDrawXuXian = false;
            this.btn_refresh.Size = new System.Drawing.Size(123, 32);
            this.btn_refresh.TabIndex = 0;
            this.btn_refresh.Text = "刷 新";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // tabPage_pickup
            // 
            this.tabPage_pickup.Controls.Add(this.tbPanel_pickup);
            this.tabPage_pickup.Location = new System.Drawing.Point(1, 25);
            this.tabPage_pickup.Name = "tabPage_pickup";
            this.tabPage_pickup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_pickup.Size = new System.Drawing.Size(650, 314);
            this.tabPage_pickup.TabIndex = 1;
            this.tabPage_pickup.Text = "提货";
            this.tabPage_pickup.UseVisualStyleBackColor = true;
            // 
            // tbPanel_pickup
            // 
            this.tbPanel_pickup.ColumnCount = 6;
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_pickup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_pickup.Controls.Add(this.lbl_Num_pickup, 1, 4);
            this.tbPanel_pickup.Controls.Add(this.lbl_pickupStock, 1, 2);
            this.tbPanel_pickup.Controls.Add(this.label_saveNum_pickup, 1, 3);
            this.tbPanel_pickup.Controls.Add(this.lbl_accountNo_pickup, 1, 1);
            this.tbPanel_pickup.Controls.Add(this.lbl_memo_pickup, 1, 5);
            this.tbPanel_pickup.Controls.Add(this.panel_btn_pickup, 0, 7);
            this.tbPanel_pickup.Controls.Add(this.label_pickupMsg, 0, 0);
            this.tbPanel_pickup.Controls.Add(this.lbl_payWay_pickup, 3, 1);
            this.tbPanel_pickup.Controls.Add(this.lbl_amount_pickup, 3, 2);
            this.tbPanel_pickup.Controls.Add(this.lbl_adversaryinfo_pickup, 3, 3);
            this.tbPanel_pickup.Controls.Add(this.cmbaccountNo_pickup, 2, 1);
            this.tbPanel_pickup.Controls.Add(this.cmbpickupStock, 2, 2);
            this.tbPanel_pickup.Controls.Add(this.txt_holdNum_pickup, 2, 3);
            this.tbPanel_pickup.Controls.Add(this.txt_pickup_Num, 2, 4);
            this.tbPanel_pickup.Controls.Add(this.comboBox_payWay_pickup, 4, 1);
            this.tbPanel_pickup.Controls.Add(this.txt_amount_pickup, 4, 2);
            this.tbPanel_pickup.Controls.Add(this.txt_adversaryinfo_pickup, 4, 3);
            this.tbPanel_pickup.Controls.Add(this.txt_memo_pickup, 2, 5);
            this.tbPanel_pickup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_pickup.Location = new System.Drawing.Point(3, 3);
            this.tbPanel_pickup.Name = "tbPanel_pickup";
            this.tbPanel_pickup.RowCount = 9;
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_pickup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_pickup.Size = new System.Drawing.Size(644, 308);
            this.tbPanel_pickup.TabIndex = 1;
            // 
            // lbl_Num_pickup
            // 
            this.lbl_Num_pickup.AutoSize = true;
            this.lbl_Num_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Num_pickup.Location = new System.Drawing.Point(92, 102);
            this.lbl_Num_pickup.Name = "lbl_Num_pickup";
            this.lbl_Num_pickup.Size = new System.Drawing.Size(65, 24);
            this.lbl_Num_pickup.TabIndex = 21;
            this.lbl_Num_pickup.Text = "提货数量：";
            this.lbl_Num_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pickupStock
            // 
            this.lbl_pickupStock.AutoSize = true;
            this.lbl_pickupStock.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_pickupStock.Location = new System.Drawing.Point(92, 54);
            this.lbl_pickupStock.Name = "lbl_pickupStock";
            this.lbl_pickupStock.Size = new System.Drawing.Size(65, 24);
            this.lbl_pickupStock.TabIndex = 0;
            this.lbl_pickupStock.Text = "提货证券：";
            this.lbl_pickupStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_saveNum_pickup
            // 
            this.label_saveNum_pickup.AutoSize = true;
            this.label_saveNum_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_saveNum_pickup.Location = new System.Drawing.Point(92, 78);
            this.label_saveNum_pickup.Name = "label_saveNum_pickup";
            this.label_saveNum_pickup.Size = new System.Drawing.Size(65, 24);
            this.label_saveNum_pickup.TabIndex = 2;
            this.label_saveNum_pickup.Text = "可提数量：";
            this.label_saveNum_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_accountNo_pickup
            // 
            this.lbl_accountNo_pickup.AutoSize = true;
            this.lbl_accountNo_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_accountNo_pickup.Location = new System.Drawing.Point(92, 30);
            this.lbl_accountNo_pickup.Name = "lbl_accountNo_pickup";
            this.lbl_accountNo_pickup.Size = new System.Drawing.Size(65, 24);
            this.lbl_accountNo_pickup.TabIndex = 11;
            this.lbl_accountNo_pickup.Text = "交易账号：";
            this.lbl_accountNo_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_memo_pickup
            // 
            this.lbl_memo_pickup.AutoSize = true;
            this.lbl_memo_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_memo_pickup.Location = new System.Drawing.Point(116, 126);
            this.lbl_memo_pickup.Name = "lbl_memo_pickup";
            this.lbl_memo_pickup.Size = new System.Drawing.Size(41, 48);
            this.lbl_memo_pickup.TabIndex = 29;
            this.lbl_memo_pickup.Text = "备注：";
            this.lbl_memo_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_btn_pickup
            // 
            this.tbPanel_pickup.SetColumnSpan(this.panel_btn_pickup, 6);
            this.panel_btn_pickup.Controls.Add(this.btn_Application_pickup);
            this.panel_btn_pickup.Location = new System.Drawing.Point(3, 185);
            this.panel_btn_pickup.Name = "panel_btn_pickup";
            this.panel_btn_pickup.Size = new System.Drawing.Size(535, 34);
            this.panel_btn_pickup.TabIndex = 20;
            // 
            // btn_Application_pickup
            // 
            this.btn_Application_pickup.alpha = 255;
            this.btn_Application_pickup.arc = 2;
            this.btn_Application_pickup.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_pickup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_pickup.Location = new System.Drawing.Point(291, 4);
            this.btn_Application_pickup.Name = "btn_Application_pickup";
            this.btn_Application_pickup.needDrawXuXian = false;
            this.btn_Application_pickup.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_pickup.TabIndex = 0;
            this.btn_Application_pickup.Text = "提货申请";
            this.btn_Application_pickup.UseVisualStyleBackColor = true;
            this.btn_Application_pickup.Click += new System.EventHandler(this.btn_Application_pickup_Click);
            // 
            // label_pickupMsg
            // 
            this.tbPanel_pickup.SetColumnSpan(this.label_pickupMsg, 6);
            this.label_pickupMsg.ForeColor = System.Drawing.Color.Red;
            this.label_pickupMsg.Location = new System.Drawing.Point(3, 0);
            this.label_pickupMsg.Name = "label_pickupMsg";
            this.label_pickupMsg.Size = new System.Drawing.Size(535, 30);
            this.label_pickupMsg.TabIndex = 33;
            this.label_pickupMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_payWay_pickup
            // 
            this.lbl_payWay_pickup.AutoSize = true;
            this.lbl_payWay_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_payWay_pickup.Location = new System.Drawing.Point(362, 30);
            this.lbl_payWay_pickup.Name = "lbl_payWay_pickup";
            this.lbl_payWay_pickup.Size = new System.Drawing.Size(65, 24);
            this.lbl_payWay_pickup.TabIndex = 34;
            this.lbl_payWay_pickup.Text = "支付方式：";
            this.lbl_payWay_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_amount_pickup
            // 
            this.lbl_amount_pickup.AutoSize = true;
            this.lbl_amount_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_amount_pickup.Location = new System.Drawing.Point(362, 54);
            this.lbl_amount_pickup.Name = "lbl_amount_pickup";
            this.lbl_amount_pickup.Size = new System.Drawing.Size(65, 24);
            this.lbl_amount_pickup.TabIndex = 36;
            this.lbl_amount_pickup.Text = "结算金额：";
            this.lbl_amount_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_adversaryinfo_pickup
            // 
            this.lbl_adversaryinfo_pickup.AutoSize = true;
            this.lbl_adversaryinfo_pickup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_adversaryinfo_pickup.Location = new System.Drawing.Point(362, 78);
            this.lbl_adversaryinfo_pickup.Name = "lbl_adversaryinfo_pickup";
            this.lbl_adversaryinfo_pickup.Size = new System.Drawing.Size(65, 24);
            this.lbl_adversaryinfo_pickup.TabIndex = 37;
            this.lbl_adversaryinfo_pickup.Text = "对手资料：";
            this.lbl_adversaryinfo_pickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbaccountNo_pickup
            // 
            this.cmbaccountNo_pickup.arc = 4;
            this.cmbaccountNo_pickup.BackColor = System.Drawing.Color.White;
            this.cmbaccountNo_pickup.Color1 = System.Drawing.Color.White;
            this.cmbaccountNo_pickup.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbaccountNo_pickup.Color3 = System.Drawing.Color.White;
            this.cmbaccountNo_pickup.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbaccountNo_pickup.ColorBorder = System.Drawing.Color.White;
            this.cmbaccountNo_pickup.ColorDropButton = System.Drawing.Color.White;
            this.cmbaccountNo_pickup.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbaccountNo_pickup.DropDownHeight = 200;
            this.cmbaccountNo_pickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbaccountNo_pickup.DropDownWidth = 120;
            this.cmbaccountNo_pickup.IsDroppedDown = false;
            this.cmbaccountNo_pickup.Location = new System.Drawing.Point(160, 30);
            this.cmbaccountNo_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.cmbaccountNo_pickup.MaxDropDownItems = 8;
            this.cmbaccountNo_pickup.Name = "cmbaccountNo_pickup";
            this.cmbaccountNo_pickup.ReadOnly = false;
            this.cmbaccountNo_pickup.SelectedIndex = -1;
            this.cmbaccountNo_pickup.SelectedItem = null;
            this.cmbaccountNo_pickup.Size = new System.Drawing.Size(120, 22);
            this.cmbaccountNo_pickup.Soreted = false;
            this.cmbaccountNo_pickup.TabIndex = 43;
            this.cmbaccountNo_pickup.SelectedIndexChanged += new System.EventHandler(this.cmbaccountNo_pickup_SelectedIndexChanged);
            // 
            // cmbpickupStock
            // 
            this.cmbpickupStock.arc = 4;
            this.cmbpickupStock.BackColor = System.Drawing.Color.White;
            this.cmbpickupStock.Color1 = System.Drawing.Color.White;
            this.cmbpickupStock.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbpickupStock.Color3 = System.Drawing.Color.White;
            this.cmbpickupStock.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbpickupStock.ColorBorder = System.Drawing.Color.White;
            this.cmbpickupStock.ColorDropButton = System.Drawing.Color.White;
            this.cmbpickupStock.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbpickupStock.DropDownHeight = 200;
            this.cmbpickupStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbpickupStock.DropDownWidth = 120;
            this.cmbpickupStock.IsDroppedDown = false;
            this.cmbpickupStock.Location = new System.Drawing.Point(160, 54);
            this.cmbpickupStock.Margin = new System.Windows.Forms.Padding(0);
            this.cmbpickupStock.MaxDropDownItems = 8;
            this.cmbpickupStock.Name = "cmbpickupStock";
            this.cmbpickupStock.ReadOnly = false;
            this.cmbpickupStock.SelectedIndex = -1;
            this.cmbpickupStock.SelectedItem = null;
            this.cmbpickupStock.Size = new System.Drawing.Size(120, 22);
            this.cmbpickupStock.Soreted = false;
            this.cmbpickupStock.TabIndex = 44;
            this.cmbpickupStock.SelectedIndexChanged += new System.EventHandler(this.cmbpickupStock_SelectedIndexChanged);
            // 
            // txt_holdNum_pickup
            // 
            this.txt_holdNum_pickup.BackColor = System.Drawing.Color.Black;
            this.txt_holdNum_pickup.BorderColor = System.Drawing.Color.Silver;
            this.txt_holdNum_pickup.CanFuShu = false;
            this.txt_holdNum_pickup.IsIntData = true;
            this.txt_holdNum_pickup.Location = new System.Drawing.Point(160, 78);
            this.txt_holdNum_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.txt_holdNum_pickup.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_holdNum_pickup.MouseWheelChangeValue = false;
            this.txt_holdNum_pickup.MultiLine = false;
            this.txt_holdNum_pickup.Name = "txt_holdNum_pickup";
            this.txt_holdNum_pickup.needSelectAll = false;
            this.txt_holdNum_pickup.PassworChar = '\0';
            this.txt_holdNum_pickup.ReadOnly = true;
            this.txt_holdNum_pickup.Size = new System.Drawing.Size(120, 22);
            this.txt_holdNum_pickup.stockInfo = null;
            this.txt_holdNum_pickup.TabIndex = 45;
            // 
            // txt_pickup_Num
            // 
            this.txt_pickup_Num.BackColor = System.Drawing.Color.Black;
            this.txt_pickup_Num.BorderColor = System.Drawing.Color.Silver;
            this.txt_pickup_Num.CanFuShu = false;
            this.txt_pickup_Num.IsIntData = true;
            this.txt_pickup_Num.Location = new System.Drawing.Point(160, 102);
            this.txt_pickup_Num.Margin = new System.Windows.Forms.Padding(0);
            this.txt_pickup_Num.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_pickup_Num.MouseWheelChangeValue = false;
            this.txt_pickup_Num.MultiLine = false;
            this.txt_pickup_Num.Name = "txt_pickup_Num";
            this.txt_pickup_Num.needSelectAll = false;
            this.txt_pickup_Num.PassworChar = '\0';
            this.txt_pickup_Num.ReadOnly = false;
            this.txt_pickup_Num.Size = new System.Drawing.Size(120, 22);
            this.txt_pickup_Num.stockInfo = null;
            this.txt_pickup_Num.TabIndex = 46;
            this.txt_pickup_Num.Enter += new System.EventHandler(this.txt_pickup_Num_Enter);
            this.txt_pickup_Num.Leave += new System.EventHandler(this.txt_pickup_Num_Leave);
            // 
            // comboBox_payWay_pickup
            // 
            this.comboBox_payWay_pickup.arc = 4;
            this.comboBox_payWay_pickup.BackColor = System.Drawing.Color.White;
            this.comboBox_payWay_pickup.Color1 = System.Drawing.Color.White;
            this.comboBox_payWay_pickup.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_payWay_pickup.Color3 = System.Drawing.Color.White;
            this.comboBox_payWay_pickup.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_payWay_pickup.ColorBorder = System.Drawing.Color.White;
            this.comboBox_payWay_pickup.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_payWay_pickup.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_payWay_pickup.DropDownHeight = 200;
            this.comboBox_payWay_pickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_payWay_pickup.DropDownWidth = 120;
            this.comboBox_payWay_pickup.IsDroppedDown = false;
            this.comboBox_payWay_pickup.Location = new System.Drawing.Point(430, 30);
            this.comboBox_payWay_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_payWay_pickup.MaxDropDownItems = 8;
            this.comboBox_payWay_pickup.Name = "comboBox_payWay_pickup";
            this.comboBox_payWay_pickup.ReadOnly = false;
            this.comboBox_payWay_pickup.SelectedIndex = -1;
            this.comboBox_payWay_pickup.SelectedItem = null;
            this.comboBox_payWay_pickup.Size = new System.Drawing.Size(120, 22);
            this.comboBox_payWay_pickup.Soreted = false;
            this.comboBox_payWay_pickup.TabIndex = 47;
            // 
            // txt_amount_pickup
            // 
            this.txt_amount_pickup.BackColor = System.Drawing.Color.Black;
            this.txt_amount_pickup.BorderColor = System.Drawing.Color.Silver;
            this.txt_amount_pickup.CanFuShu = false;
            this.txt_amount_pickup.IsIntData = true;
            this.txt_amount_pickup.Location = new System.Drawing.Point(430, 54);
            this.txt_amount_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.txt_amount_pickup.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_amount_pickup.MouseWheelChangeValue = false;
            this.txt_amount_pickup.MultiLine = false;
            this.txt_amount_pickup.Name = "txt_amount_pickup";
            this.txt_amount_pickup.needSelectAll = false;
            this.txt_amount_pickup.PassworChar = '\0';
            this.txt_amount_pickup.ReadOnly = false;
            this.txt_amount_pickup.Size = new System.Drawing.Size(120, 22);
            this.txt_amount_pickup.stockInfo = null;
            this.txt_amount_pickup.TabIndex = 48;
            this.txt_amount_pickup.Enter += new System.EventHandler(this.txt_amount_pickup_Enter);
            this.txt_amount_pickup.Leave += new System.EventHandler(this.txt_amount_pickup_Leave);
            // 
            // txt_adversaryinfo_pickup
            // 
            this.txt_adversaryinfo_pickup.BackColor = System.Drawing.Color.Black;
            this.txt_adversaryinfo_pickup.BorderColor = System.Drawing.Color.Silver;
            this.txt_adversaryinfo_pickup.CanFuShu = false;
            this.txt_adversaryinfo_pickup.IsIntData = true;
            this.txt_adversaryinfo_pickup.Location = new System.Drawing.Point(430, 78);
            this.txt_adversaryinfo_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.txt_adversaryinfo_pickup.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_adversaryinfo_pickup.MouseWheelChangeValue = false;
            this.txt_adversaryinfo_pickup.MultiLine = false;
            this.txt_adversaryinfo_pickup.Name = "txt_adversaryinfo_pickup";
            this.txt_adversaryinfo_pickup.needSelectAll = false;
            this.txt_adversaryinfo_pickup.PassworChar = '\0';
            this.txt_adversaryinfo_pickup.ReadOnly = false;
            this.txt_adversaryinfo_pickup.Size = new System.Drawing.Size(120, 22);
            this.txt_adversaryinfo_pickup.stockInfo = null;
            this.txt_adversaryinfo_pickup.TabIndex = 49;
            // 
            // txt_memo_pickup
            // 
            this.txt_memo_pickup.BackColor = System.Drawing.Color.Black;
            this.txt_memo_pickup.BorderColor = System.Drawing.Color.Silver;
            this.txt_memo_pickup.CanFuShu = false;
            this.tbPanel_pickup.SetColumnSpan(this.txt_memo_pickup, 3);
            this.txt_memo_pickup.IsIntData = true;
            this.txt_memo_pickup.Location = new System.Drawing.Point(160, 126);
            this.txt_memo_pickup.Margin = new System.Windows.Forms.Padding(0);
            this.txt_memo_pickup.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_memo_pickup.MouseWheelChangeValue = false;
            this.txt_memo_pickup.MultiLine = true;
            this.txt_memo_pickup.Name = "txt_memo_pickup";
            this.txt_memo_pickup.needSelectAll = false;
            this.txt_memo_pickup.PassworChar = '\0';
            this.txt_memo_pickup.ReadOnly = false;
            this.txt_memo_pickup.Size = new System.Drawing.Size(390, 48);
            this.txt_memo_pickup.stockInfo = null;
            this.txt_memo_pickup.TabIndex = 50;
            // 
            // tabPage_Deposit
            // 
            this.tabPage_Deposit.Controls.Add(this.tbPanel_Deposit);
            this.tabPage_Deposit.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Deposit.Name = "tabPage_Deposit";
            this.tabPage_Deposit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Deposit.Size = new System.Drawing.Size(699, 298);
            this.tabPage_Deposit.TabIndex = 2;
            this.tabPage_Deposit.Text = "存货";
            this.tabPage_Deposit.UseVisualStyleBackColor = true;
            // 
            // tbPanel_Deposit
            // 
            this.tbPanel_Deposit.ColumnCount = 6;
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_Deposit.Controls.Add(this.lbl_holdStock, 1, 2);
            this.tbPanel_Deposit.Controls.Add(this.lbl_accountNo_Deposit, 1, 1);
            this.tbPanel_Deposit.Controls.Add(this.label_DepositMsg, 0, 0);
            this.tbPanel_Deposit.Controls.Add(this.panel_btn_DepositGoods, 0, 6);
            this.tbPanel_Deposit.Controls.Add(this.lbl_memo_Deposit, 1, 4);
            this.tbPanel_Deposit.Controls.Add(this.lbl_payWay_deposit, 3, 1);
            this.tbPanel_Deposit.Controls.Add(this.lbl_amount_Deposit, 3, 2);
            this.tbPanel_Deposit.Controls.Add(this.lbl_adversaryinfo_Deposit, 3, 3);
            this.tbPanel_Deposit.Controls.Add(this.lbl_StockQuantity, 1, 3);
            this.tbPanel_Deposit.Controls.Add(this.txt_StockQuantity, 2, 3);
            this.tbPanel_Deposit.Controls.Add(this.txt_adversaryinfo_Deposit, 4, 3);
            this.tbPanel_Deposit.Controls.Add(this.comboBox_payWay_deposit, 4, 1);
            this.tbPanel_Deposit.Controls.Add(this.txt_amount_Deposit, 4, 2);
            this.tbPanel_Deposit.Controls.Add(this.cmbaccountNo_Deposit, 2, 1);
            this.tbPanel_Deposit.Controls.Add(this.txt_memo_Deposit, 2, 4);
            this.tbPanel_Deposit.Controls.Add(this.cmb_hold_Stock, 2, 7);
            this.tbPanel_Deposit.Controls.Add(this.panel1, 2, 2);
            this.tbPanel_Deposit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_Deposit.Location = new System.Drawing.Point(3, 3);
            this.tbPanel_Deposit.Name = "tbPanel_Deposit";
            this.tbPanel_Deposit.RowCount = 8;
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_Deposit.Size = new System.Drawing.Size(693, 292);
            this.tbPanel_Deposit.TabIndex = 1;
            // 
            // lbl_holdStock
            // 
            this.lbl_holdStock.AutoSize = true;
            this.lbl_holdStock.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_holdStock.Location = new System.Drawing.Point(92, 54);
            this.lbl_holdStock.Name = "lbl_holdStock";
            this.lbl_holdStock.Size = new System.Drawing.Size(65, 24);
            this.lbl_holdStock.TabIndex = 0;
            this.lbl_holdStock.Text = "存货证券：";
            this.lbl_holdStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_accountNo_Deposit
            // 
            this.lbl_accountNo_Deposit.AutoSize = true;
            this.lbl_accountNo_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_accountNo_Deposit.Location = new System.Drawing.Point(92, 30);
            this.lbl_accountNo_Deposit.Name = "lbl_accountNo_Deposit";
            this.lbl_accountNo_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_accountNo_Deposit.TabIndex = 11;
            this.lbl_accountNo_Deposit.Text = "交易账号：";
            this.lbl_accountNo_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DepositMsg
            // 
            this.tbPanel_Deposit.SetColumnSpan(this.label_DepositMsg, 6);
            this.label_DepositMsg.ForeColor = System.Drawing.Color.Red;
            this.label_DepositMsg.Location = new System.Drawing.Point(3, 0);
            this.label_DepositMsg.Name = "label_DepositMsg";
            this.label_DepositMsg.Size = new System.Drawing.Size(535, 30);
            this.label_DepositMsg.TabIndex = 15;
            this.label_DepositMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_btn_DepositGoods
            // 
            this.tbPanel_Deposit.SetColumnSpan(this.panel_btn_DepositGoods, 6);
            this.panel_btn_DepositGoods.Controls.Add(this.btn_Application_Deposit);
            this.panel_btn_DepositGoods.Location = new System.Drawing.Point(3, 161);
            this.panel_btn_DepositGoods.Name = "panel_btn_DepositGoods";
            this.panel_btn_DepositGoods.Size = new System.Drawing.Size(535, 34);
            this.panel_btn_DepositGoods.TabIndex = 20;
            // 
            // btn_Application_Deposit
            // 
            this.btn_Application_Deposit.alpha = 255;
            this.btn_Application_Deposit.arc = 2;
            this.btn_Application_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Deposit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Deposit.Location = new System.Drawing.Point(254, 4);
            this.btn_Application_Deposit.Name = "btn_Application_Deposit";
            this.btn_Application_Deposit.needDrawXuXian = false;
            this.btn_Application_Deposit.Size = new System.Drawing.Size(75, 30);
            this.btn_Application_Deposit.TabIndex = 0;
            this.btn_Application_Deposit.Text = "存货申请";
            this.btn_Application_Deposit.UseVisualStyleBackColor = true;
            this.btn_Application_Deposit.Click += new System.EventHandler(this.btn_Application_Deposit_Click);
            // 
            // lbl_memo_Deposit
            // 
            this.lbl_memo_Deposit.AutoSize = true;
            this.lbl_memo_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_memo_Deposit.Location = new System.Drawing.Point(116, 102);
            this.lbl_memo_Deposit.Name = "lbl_memo_Deposit";
            this.lbl_memo_Deposit.Size = new System.Drawing.Size(41, 48);
            this.lbl_memo_Deposit.TabIndex = 31;
            this.lbl_memo_Deposit.Text = "备注：";
            this.lbl_memo_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_payWay_deposit
            // 
            this.lbl_payWay_deposit.AutoSize = true;
            this.lbl_payWay_deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_payWay_deposit.Location = new System.Drawing.Point(392, 30);
            this.lbl_payWay_deposit.Name = "lbl_payWay_deposit";
            this.lbl_payWay_deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_payWay_deposit.TabIndex = 32;
            this.lbl_payWay_deposit.Text = "支付方式：";
            this.lbl_payWay_deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_amount_Deposit
            // 
            this.lbl_amount_Deposit.AutoSize = true;
            this.lbl_amount_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_amount_Deposit.Location = new System.Drawing.Point(392, 54);
            this.lbl_amount_Deposit.Name = "lbl_amount_Deposit";
            this.lbl_amount_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_amount_Deposit.TabIndex = 34;
            this.lbl_amount_Deposit.Text = "结算金额：";
            this.lbl_amount_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_adversaryinfo_Deposit
            // 
            this.lbl_adversaryinfo_Deposit.AutoSize = true;
            this.lbl_adversaryinfo_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_adversaryinfo_Deposit.Location = new System.Drawing.Point(392, 78);
            this.lbl_adversaryinfo_Deposit.Name = "lbl_adversaryinfo_Deposit";
            this.lbl_adversaryinfo_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_adversaryinfo_Deposit.TabIndex = 35;
            this.lbl_adversaryinfo_Deposit.Text = "对手资料：";
            this.lbl_adversaryinfo_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StockQuantity
            // 
            this.lbl_StockQuantity.AutoSize = true;
            this.lbl_StockQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_StockQuantity.Location = new System.Drawing.Point(92, 78);
            this.lbl_StockQuantity.Name = "lbl_StockQuantity";
            this.lbl_StockQuantity.Size = new System.Drawing.Size(65, 24);
            this.lbl_StockQuantity.TabIndex = 25;
            this.lbl_StockQuantity.Text = "存货数量：";
            this.lbl_StockQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_StockQuantity
            // 
            this.txt_StockQuantity.BackColor = System.Drawing.Color.Black;
            this.txt_StockQuantity.BorderColor = System.Drawing.Color.Silver;
            this.txt_StockQuantity.CanFuShu = false;
            this.txt_StockQuantity.IsIntData = true;
            this.txt_StockQuantity.Location = new System.Drawing.Point(160, 78);
            this.txt_StockQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.txt_StockQuantity.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_StockQuantity.MouseWheelChangeValue = false;
            this.txt_StockQuantity.MultiLine = false;
            this.txt_StockQuantity.Name = "txt_StockQuantity";
            this.txt_StockQuantity.needSelectAll = false;
            this.txt_StockQuantity.PassworChar = '\0';
            this.txt_StockQuantity.ReadOnly = false;
            this.txt_StockQuantity.Size = new System.Drawing.Size(150, 22);
            this.txt_StockQuantity.stockInfo = null;
            this.txt_StockQuantity.TabIndex = 44;
            this.txt_StockQuantity.Enter += new System.EventHandler(this.txt_StockQuantity_Enter);
            this.txt_StockQuantity.Leave += new System.EventHandler(this.txt_StockQuantity_Leave);
            // 
            // txt_adversaryinfo_Deposit
            // 
            this.txt_adversaryinfo_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_adversaryinfo_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_adversaryinfo_Deposit.CanFuShu = false;
            this.txt_adversaryinfo_Deposit.IsIntData = true;
            this.txt_adversaryinfo_Deposit.Location = new System.Drawing.Point(460, 78);
            this.txt_adversaryinfo_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_adversaryinfo_Deposit.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_adversaryinfo_Deposit.MouseWheelChangeValue = false;
            this.txt_adversaryinfo_Deposit.MultiLine = false;
            this.txt_adversaryinfo_Deposit.Name = "txt_adversaryinfo_Deposit";
            this.txt_adversaryinfo_Deposit.needSelectAll = false;
            this.txt_adversaryinfo_Deposit.PassworChar = '\0';
            this.txt_adversaryinfo_Deposit.ReadOnly = false;
            this.txt_adversaryinfo_Deposit.Size = new System.Drawing.Size(150, 22);
            this.txt_adversaryinfo_Deposit.stockInfo = null;
            this.txt_adversaryinfo_Deposit.TabIndex = 45;
            // 
            // comboBox_payWay_deposit
            // 
            this.comboBox_payWay_deposit.arc = 4;
            this.comboBox_payWay_deposit.BackColor = System.Drawing.Color.White;
            this.comboBox_payWay_deposit.Color1 = System.Drawing.Color.White;
            this.comboBox_payWay_deposit.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_payWay_deposit.Color3 = System.Drawing.Color.White;
            this.comboBox_payWay_deposit.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_payWay_deposit.ColorBorder = System.Drawing.Color.White;
            this.comboBox_payWay_deposit.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_payWay_deposit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_payWay_deposit.DropDownHeight = 200;
            this.comboBox_payWay_deposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_payWay_deposit.DropDownWidth = 150;
            this.comboBox_payWay_deposit.IsDroppedDown = false;
            this.comboBox_payWay_deposit.Location = new System.Drawing.Point(460, 30);
            this.comboBox_payWay_deposit.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_payWay_deposit.MaxDropDownItems = 8;
            this.comboBox_payWay_deposit.Name = "comboBox_payWay_deposit";
            this.comboBox_payWay_deposit.ReadOnly = false;
            this.comboBox_payWay_deposit.SelectedIndex = -1;
            this.comboBox_payWay_deposit.SelectedItem = null;
            this.comboBox_payWay_deposit.Size = new System.Drawing.Size(150, 22);
            this.comboBox_payWay_deposit.Soreted = false;
            this.comboBox_payWay_deposit.TabIndex = 46;
            // 
            // txt_amount_Deposit
            // 
            this.txt_amount_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_amount_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_amount_Deposit.CanFuShu = false;
            this.txt_amount_Deposit.IsIntData = true;
            this.txt_amount_Deposit.Location = new System.Drawing.Point(460, 54);
            this.txt_amount_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_amount_Deposit.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_amount_Deposit.MouseWheelChangeValue = false;
            this.txt_amount_Deposit.MultiLine = false;
            this.txt_amount_Deposit.Name = "txt_amount_Deposit";
            this.txt_amount_Deposit.needSelectAll = false;
            this.txt_amount_Deposit.PassworChar = '\0';
            this.txt_amount_Deposit.ReadOnly = false;
            this.txt_amount_Deposit.Size = new System.Drawing.Size(150, 22);
            this.txt_amount_Deposit.stockInfo = null;
            this.txt_amount_Deposit.TabIndex = 47;
            this.txt_amount_Deposit.Enter += new System.EventHandler(this.txt_amount_Deposit_Enter);
            this.txt_amount_Deposit.Leave += new System.EventHandler(this.txt_amount_Deposit_Leave);
            // 
            // cmbaccountNo_Deposit
            // 
            this.cmbaccountNo_Deposit.arc = 4;
            this.cmbaccountNo_Deposit.BackColor = System.Drawing.Color.White;
            this.cmbaccountNo_Deposit.Color1 = System.Drawing.Color.White;
            this.cmbaccountNo_Deposit.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbaccountNo_Deposit.Color3 = System.Drawing.Color.White;
            this.cmbaccountNo_Deposit.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbaccountNo_Deposit.ColorBorder = System.Drawing.Color.White;
            this.cmbaccountNo_Deposit.ColorDropButton = System.Drawing.Color.White;
            this.cmbaccountNo_Deposit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbaccountNo_Deposit.DropDownHeight = 200;
            this.cmbaccountNo_Deposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbaccountNo_Deposit.DropDownWidth = 150;
            this.cmbaccountNo_Deposit.IsDroppedDown = false;
            this.cmbaccountNo_Deposit.Location = new System.Drawing.Point(160, 30);
            this.cmbaccountNo_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.cmbaccountNo_Deposit.MaxDropDownItems = 8;
            this.cmbaccountNo_Deposit.Name = "cmbaccountNo_Deposit";
            this.cmbaccountNo_Deposit.ReadOnly = false;
            this.cmbaccountNo_Deposit.SelectedIndex = -1;
            this.cmbaccountNo_Deposit.SelectedItem = null;
            this.cmbaccountNo_Deposit.Size = new System.Drawing.Size(150, 22);
            this.cmbaccountNo_Deposit.Soreted = false;
            this.cmbaccountNo_Deposit.TabIndex = 48;
            this.cmbaccountNo_Deposit.SelectedIndexChanged += new System.EventHandler(this.cmbaccountNo_Deposit_SelectedIndexChanged);
            // 
            // txt_memo_Deposit
            // 
            this.txt_memo_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_memo_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_memo_Deposit.CanFuShu = false;
            this.tbPanel_Deposit.SetColumnSpan(this.txt_memo_Deposit, 3);
            this.txt_memo_Deposit.IsIntData = true;
            this.txt_memo_Deposit.Location = new System.Drawing.Point(160, 102);
            this.txt_memo_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_memo_Deposit.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_memo_Deposit.MouseWheelChangeValue = false;
            this.txt_memo_Deposit.MultiLine = true;
            this.txt_memo_Deposit.Name = "txt_memo_Deposit";
            this.txt_memo_Deposit.needSelectAll = false;
            this.txt_memo_Deposit.PassworChar = '\0';
            this.txt_memo_Deposit.ReadOnly = false;
            this.txt_memo_Deposit.Size = new System.Drawing.Size(450, 48);
            this.txt_memo_Deposit.stockInfo = null;
            this.txt_memo_Deposit.TabIndex = 50;
            // 
            // cmb_hold_Stock
            // 
            this.cmb_hold_Stock.arc = 4;
            this.cmb_hold_Stock.BackColor = System.Drawing.Color.White;
            this.cmb_hold_Stock.Color1 = System.Drawing.Color.White;
            this.cmb_hold_Stock.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_hold_Stock.Color3 = System.Drawing.Color.White;
            this.cmb_hold_Stock.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_hold_Stock.ColorBorder = System.Drawing.Color.White;
            this.cmb_hold_Stock.ColorDropButton = System.Drawing.Color.White;
            this.cmb_hold_Stock.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_hold_Stock.DropDownHeight = 200;
            this.cmb_hold_Stock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_hold_Stock.DropDownWidth = 120;
            this.cmb_hold_Stock.IsDroppedDown = false;
            this.cmb_hold_Stock.Location = new System.Drawing.Point(160, 198);
            this.cmb_hold_Stock.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_hold_Stock.MaxDropDownItems = 8;
            this.cmb_hold_Stock.Name = "cmb_hold_Stock";
            this.cmb_hold_Stock.ReadOnly = false;
            this.cmb_hold_Stock.SelectedIndex = -1;
            this.cmb_hold_Stock.SelectedItem = null;
            this.cmb_hold_Stock.Size = new System.Drawing.Size(120, 22);
            this.cmb_hold_Stock.Soreted = false;
            this.cmb_hold_Stock.TabIndex = 49;
            this.cmb_hold_Stock.Visible = false;
            this.cmb_hold_Stock.SelectedIndexChanged += new System.EventHandler(this.cmb_hold_Stock_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_StockType_Deposit);
            this.panel1.Controls.Add(this.zdTextBox_Code);
            this.panel1.Location = new System.Drawing.Point(160, 54);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 24);
            this.panel1.TabIndex = 67;
            // 
            // comboBox_StockType_Deposit
            // 
            this.comboBox_StockType_Deposit.arc = 4;
            this.comboBox_StockType_Deposit.BackColor = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color1 = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_StockType_Deposit.Color3 = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_StockType_Deposit.ColorBorder = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_StockType_Deposit.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_StockType_Deposit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_StockType_Deposit.DropDownHeight = 200;
            this.comboBox_StockType_Deposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StockType_Deposit.DropDownWidth = 66;
            this.comboBox_StockType_Deposit.IsDroppedDown = false;
            this.comboBox_StockType_Deposit.Location = new System.Drawing.Point(0, 0);
            this.comboBox_StockType_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_StockType_Deposit.MaxDropDownItems = 8;
            this.comboBox_StockType_Deposit.Name = "comboBox_StockType_Deposit";
            this.comboBox_StockType_Deposit.ReadOnly = false;
            this.comboBox_StockType_Deposit.SelectedIndex = -1;
            this.comboBox_StockType_Deposit.SelectedItem = null;
            this.comboBox_StockType_Deposit.Size = new System.Drawing.Size(66, 22);
            this.comboBox_StockType_Deposit.Soreted = false;
            this.comboBox_StockType_Deposit.TabIndex = 66;
            this.comboBox_StockType_Deposit.SelectedIndexChanged += new System.EventHandler(this.comboBox_StockType_Deposit_SelectedIndexChanged);
            // 
            // zdTextBox_Code
            // 
            this.zdTextBox_Code.BackColor = System.Drawing.Color.Black;
            this.zdTextBox_Code.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.zdTextBox_Code.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdTextBox_Code.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_Code.Location = new System.Drawing.Point(66, 0);
            this.zdTextBox_Code.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_Code.Name = "zdTextBox_Code";
            this.zdTextBox_Code.needSelectAll = true;
            this.zdTextBox_Code.PopupWidth = 80;
            this.zdTextBox_Code.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.zdTextBox_Code.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.zdTextBox_Code.Size = new System.Drawing.Size(84, 24);
            this.zdTextBox_Code.TabIndex = 65;
            this.zdTextBox_Code.Tag = "HK";
            this.zdTextBox_Code.UserControlValueChanged += new BaseLib.Input.ZDTextBox.TextBoxChangedHandle(this.zdTextBox_Code_UserControlValueChanged);
            // 
            // tabControl_GoodsManage
            // 
            this.tabControl_GoodsManage.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_GoodsManage.BackColor = System.Drawing.Color.Black;
            this.tabControl_GoodsManage.BaseColor = System.Drawing.Color.Black;
            this.tabControl_GoodsManage.Controls.Add(this.tabPage_GoodsList);
            this.tabControl_GoodsManage.Controls.Add(this.tabPage_pickup);
            this.tabControl_GoodsManage.Controls.Add(this.tabPage_Deposit);
            this.tabControl_GoodsManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_GoodsManage.Location = new System.Drawing.Point(0, 0);
            this.tabControl_GoodsManage.Name = "tabControl_GoodsManage";
            this.tabControl_GoodsManage.SelectedIndex = 0;
            this.tabControl_GoodsManage.Size = new System.Drawing.Size(701, 324);
            this.tabControl_GoodsManage.TabIndex = 3;
            // 
            // FormDepositGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(701, 324);
            this.Controls.Add(this.tabControl_GoodsManage);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "FormDepositGoods";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "港股提存货";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDepositGoods_FormClosing);
            this.Load += new System.EventHandler(this.FormDepositGoods_Load);
            this.tabPage_GoodsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_GoodsList)).EndInit();
            this.tableLayoutPanel_GoodsList.ResumeLayout(false);
            this.panel_btn_GoodsList.ResumeLayout(false);
            this.tabPage_pickup.ResumeLayout(false);
            this.tbPanel_pickup.ResumeLayout(false);
            this.tbPanel_pickup.PerformLayout();
            this.panel_btn_pickup.ResumeLayout(false);
            this.tabPage_Deposit.ResumeLayout(false);
            this.tbPanel_Deposit.ResumeLayout(false);
            this.tbPanel_Deposit.PerformLayout();
            this.panel_btn_DepositGoods.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl_GoodsManage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage_GoodsList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_GoodsList;
        private BaseLib.DoubleBufferDataGridView dataGridView_GoodsList;
        private System.Windows.Forms.Panel panel_btn_GoodsList;
        private System.Windows.Forms.TabPage tabPage_pickup;
        private System.Windows.Forms.TableLayoutPanel tbPanel_pickup;
        private System.Windows.Forms.Label lbl_Num_pickup;
        private System.Windows.Forms.Label lbl_pickupStock;
        private System.Windows.Forms.Label label_saveNum_pickup;
        private System.Windows.Forms.Label lbl_accountNo_pickup;
        private System.Windows.Forms.Label lbl_memo_pickup;
        private System.Windows.Forms.Panel panel_btn_pickup;
        private System.Windows.Forms.Label label_pickupMsg;
        private System.Windows.Forms.TabPage tabPage_Deposit;
        private System.Windows.Forms.TableLayoutPanel tbPanel_Deposit;
        private System.Windows.Forms.Label lbl_holdStock;
        private System.Windows.Forms.Label lbl_accountNo_Deposit;
        private System.Windows.Forms.Label label_DepositMsg;
        private System.Windows.Forms.Panel panel_btn_DepositGoods;
        private System.Windows.Forms.Label lbl_StockQuantity;
        private System.Windows.Forms.Label lbl_memo_Deposit;
        private System.Windows.Forms.Label lbl_payWay_pickup;
        private System.Windows.Forms.Label lbl_amount_pickup;
        private System.Windows.Forms.Label lbl_adversaryinfo_pickup;
        private System.Windows.Forms.Label lbl_payWay_deposit;
        private System.Windows.Forms.Label lbl_amount_Deposit;
        private System.Windows.Forms.Label lbl_adversaryinfo_Deposit;
        private BaseLib.TabControlEx tabControl_GoodsManage;
        private BaseLib.ZDButton btn_refresh;
        private BaseLib.ZDComboBox cmbaccountNo_pickup;
        private BaseLib.ZDComboBox cmbpickupStock;
        private BaseLib.ZDTextBoxBack txt_holdNum_pickup;
        private BaseLib.ZDTextBoxBack txt_pickup_Num;
        private BaseLib.ZDComboBox comboBox_payWay_pickup;
        private BaseLib.ZDTextBoxBack txt_amount_pickup;
        private BaseLib.ZDTextBoxBack txt_adversaryinfo_pickup;
        private BaseLib.ZDTextBoxBack txt_memo_pickup;
        private BaseLib.ZDButton btn_Application_pickup;
        private BaseLib.ZDTextBoxBack txt_StockQuantity;
        private BaseLib.ZDTextBoxBack txt_adversaryinfo_Deposit;
        private BaseLib.ZDComboBox comboBox_payWay_deposit;
        private BaseLib.ZDTextBoxBack txt_amount_Deposit;
        private BaseLib.ZDComboBox cmbaccountNo_Deposit;
        private BaseLib.ZDComboBox cmb_hold_Stock;
        private BaseLib.ZDTextBoxBack txt_memo_Deposit;
        private BaseLib.ZDButton btn_Application_Deposit;
        private BaseLib.Input.ZDTextBox zdTextBox_Code;
        private BaseLib.ZDComboBox comboBox_StockType_Deposit;
        private System.Windows.Forms.Panel panel1;
    }
}
