namespace VelnoVik
{
    partial class FormAccessMoney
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage_moneyList = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_moneyList = new System.Windows.Forms.TableLayoutPanel();
            this.panel_List = new System.Windows.Forms.Panel();
            this.dataGridView_Moneytlist = new BaseLib.DoubleBufferDataGridView();
            this.panel_btn_moneyList = new System.Windows.Forms.Panel();
            this.btn_refresh = new BaseLib.ZDButton();
            this.tabPage_drawMoney = new System.Windows.Forms.TabPage();
            this.tbPanel_drawMoney = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_futuresaccount_drawMoney = new System.Windows.Forms.Label();
            this.label_Money_drawMoney = new System.Windows.Forms.Label();
            this.lbl_Notes_drawMoney = new System.Windows.Forms.Label();
            this.panel_btn_drawMoney = new System.Windows.Forms.Panel();
            this.btn_Application_drawMoney = new BaseLib.ZDButton();
            this.label_drawMoneyMsg = new System.Windows.Forms.Label();
            this.lbl_CanUseMoney = new System.Windows.Forms.Label();
            this.lbl_currencyNo_drawMoney = new System.Windows.Forms.Label();
            this.cmbaccountcurrencyNo_drawMoney = new BaseLib.ZDComboBox();
            this.txt_CanUseMoney = new BaseLib.ZDTextBoxBack();
            this.txt_Money_drawMoney = new BaseLib.ZDTextBoxBack();
            this.txt_futuresaccount_drawMoney = new BaseLib.ZDTextBoxBack();
            this.txt_Notes_drawMoney = new BaseLib.ZDTextBoxBack();
            this.lbl_Uppercase_drawMoney = new System.Windows.Forms.Label();
            this.txt_DrawMoney_Uppercase = new BaseLib.ZDTextBoxBack();
            this.tabPage_Deposit = new System.Windows.Forms.TabPage();
            this.tbPanel_Deposit = new System.Windows.Forms.TableLayoutPanel();
            this.label_DepositMsg = new System.Windows.Forms.Label();
            this.lbl_Money_Deposit = new System.Windows.Forms.Label();
            this.panel_btn_DepositMoney = new System.Windows.Forms.Panel();
            this.btn_Application_Deposit = new BaseLib.ZDButton();
            this.lbl_futuresaccount_Deposit = new System.Windows.Forms.Label();
            this.lbl_Notes_Deposit = new System.Windows.Forms.Label();
            this.lbl_currencyNo_Deposit = new System.Windows.Forms.Label();
            this.cmbaccountcurrencyNo_Deposit = new BaseLib.ZDComboBox();
            this.txt_Money_Deposit = new BaseLib.ZDTextBoxBack();
            this.txt_futuresaccount_Deposit = new BaseLib.ZDTextBoxBack();
            this.txt_Notes_Deposit = new BaseLib.ZDTextBoxBack();
            this.txt_Deposit_Uppercase = new BaseLib.ZDTextBoxBack();
            this.lbl_Uppercase_transferA = new System.Windows.Forms.Label();
            this.tabControl_MoneyManage = new BaseLib.TabControlEx();
            this.tabPage_moneyList.SuspendLayout();
            this.tableLayoutPanel_moneyList.SuspendLayout();
            this.panel_List.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).BeginInit();
            this.panel_btn_moneyList.SuspendLayout();
            this.tabPage_drawMoney.SuspendLayout();
            this.tbPanel_drawMoney.SuspendLayout();
            this.panel_btn_drawMoney.SuspendLayout();
            this.tabPage_Deposit.SuspendLayout();
            this.tbPanel_Deposit.SuspendLayout();
            this.panel_btn_DepositMoney.SuspendLayout();
            this.tabControl_MoneyManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_moneyList
            // 
            this.tabPage_moneyList.Controls.Add(this.tableLayoutPanel_moneyList);
            this.tabPage_moneyList.Location = new System.Drawing.Point(1, 25);
            this.tabPage_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_moneyList.Name = "tabPage_moneyList";
            this.tabPage_moneyList.Size = new System.Drawing.Size(552, 286);
            this.tabPage_moneyList.TabIndex = 0;
            this.tabPage_moneyList.Text = "提存款一览";
            this.tabPage_moneyList.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_moneyList
            // 
            this.tableLayoutPanel_moneyList.ColumnCount = 3;
            this.tableLayoutPanel_moneyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel_moneyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_moneyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_List, 1, 0);
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_btn_moneyList, 1, 1);
            this.tableLayoutPanel_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_moneyList.Name = "tableLayoutPanel_moneyList";
            this.tableLayoutPanel_moneyList.RowCount = 3;
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_moneyList.Size = new System.Drawing.Size(552, 286);
            this.tableLayoutPanel_moneyList.TabIndex = 2;
            // 
            // panel_List
            // 
            this.panel_List.Controls.Add(this.dataGridView_Moneytlist);
            this.panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_List.Location = new System.Drawing.Point(1, 0);
            this.panel_List.Margin = new System.Windows.Forms.Padding(0);
            this.panel_List.Name = "panel_List";
            this.panel_List.Size = new System.Drawing.Size(550, 240);
            this.panel_List.TabIndex = 0;
            // 
            // dataGridView_Moneytlist
            // 
            this.dataGridView_Moneytlist.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Moneytlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView_Moneytlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Moneytlist.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView_Moneytlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Moneytlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Moneytlist.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.dataGridView_Moneytlist.Name = "dataGridView_Moneytlist";
            this.dataGridView_Moneytlist.RowTemplate.Height = 23;
            this.dataGridView_Moneytlist.Size = new System.Drawing.Size(550, 240);
            this.dataGridView_Moneytlist.TabIndex = 1;
            // 
            // panel_btn_moneyList
            // 
            this.panel_btn_moneyList.Controls.Add(this.btn_refresh);
            this.panel_btn_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_moneyList.Location = new System.Drawing.Point(1, 240);
            this.panel_btn_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.panel_btn_moneyList.Name = "panel_btn_moneyList";
            this.panel_btn_moneyList.Size = new System.Drawing.Size(550, 40);
            this.panel_btn_moneyList.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.alpha = ((byte)(255));
            this.btn_refresh.arc = 2;
            this.btn_refresh.BorderColor = System.Drawing.Color.Silver;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.Location = new System.Drawing.Point(238, 8);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.needDrawXuXian = true;
            this.btn_refresh.Size = new System.Drawing.Size(68, 28);
            this.btn_refresh.TabIndex = 113;
            this.btn_refresh.Text = "刷 新";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // tabPage_drawMoney
            // 
            this.tabPage_drawMoney.Controls.Add(this.tbPanel_drawMoney);
            this.tabPage_drawMoney.Location = new System.Drawing.Point(1, 25);
            this.tabPage_drawMoney.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_drawMoney.Name = "tabPage_drawMoney";
            this.tabPage_drawMoney.Size = new System.Drawing.Size(552, 286);
            this.tabPage_drawMoney.TabIndex = 1;
            this.tabPage_drawMoney.Text = "提款";
            this.tabPage_drawMoney.UseVisualStyleBackColor = true;
            // 
            // tbPanel_drawMoney
            // 
            this.tbPanel_drawMoney.ColumnCount = 5;
            this.tbPanel_drawMoney.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPanel_drawMoney.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_drawMoney.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_drawMoney.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_drawMoney.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_drawMoney.Controls.Add(this.lbl_futuresaccount_drawMoney, 1, 5);
            this.tbPanel_drawMoney.Controls.Add(this.label_Money_drawMoney, 1, 3);
            this.tbPanel_drawMoney.Controls.Add(this.lbl_Notes_drawMoney, 1, 6);
            this.tbPanel_drawMoney.Controls.Add(this.panel_btn_drawMoney, 0, 8);
            this.tbPanel_drawMoney.Controls.Add(this.label_drawMoneyMsg, 0, 0);
            this.tbPanel_drawMoney.Controls.Add(this.lbl_CanUseMoney, 1, 2);
            this.tbPanel_drawMoney.Controls.Add(this.lbl_currencyNo_drawMoney, 1, 1);
            this.tbPanel_drawMoney.Controls.Add(this.cmbaccountcurrencyNo_drawMoney, 2, 1);
            this.tbPanel_drawMoney.Controls.Add(this.txt_CanUseMoney, 2, 2);
            this.tbPanel_drawMoney.Controls.Add(this.txt_Money_drawMoney, 2, 3);
            this.tbPanel_drawMoney.Controls.Add(this.txt_futuresaccount_drawMoney, 2, 5);
            this.tbPanel_drawMoney.Controls.Add(this.txt_Notes_drawMoney, 2, 6);
            this.tbPanel_drawMoney.Controls.Add(this.lbl_Uppercase_drawMoney, 1, 4);
            this.tbPanel_drawMoney.Controls.Add(this.txt_DrawMoney_Uppercase, 2, 4);
            this.tbPanel_drawMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_drawMoney.Location = new System.Drawing.Point(0, 0);
            this.tbPanel_drawMoney.Name = "tbPanel_drawMoney";
            this.tbPanel_drawMoney.RowCount = 10;
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_drawMoney.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_drawMoney.Size = new System.Drawing.Size(552, 286);
            this.tbPanel_drawMoney.TabIndex = 1;
            // 
            // lbl_futuresaccount_drawMoney
            // 
            this.lbl_futuresaccount_drawMoney.AutoSize = true;
            this.lbl_futuresaccount_drawMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_futuresaccount_drawMoney.Location = new System.Drawing.Point(96, 126);
            this.lbl_futuresaccount_drawMoney.Name = "lbl_futuresaccount_drawMoney";
            this.lbl_futuresaccount_drawMoney.Size = new System.Drawing.Size(101, 24);
            this.lbl_futuresaccount_drawMoney.TabIndex = 21;
            this.lbl_futuresaccount_drawMoney.Text = "转账至期货账户：";
            this.lbl_futuresaccount_drawMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Money_drawMoney
            // 
            this.label_Money_drawMoney.AutoSize = true;
            this.label_Money_drawMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Money_drawMoney.Location = new System.Drawing.Point(132, 78);
            this.label_Money_drawMoney.Name = "label_Money_drawMoney";
            this.label_Money_drawMoney.Size = new System.Drawing.Size(65, 24);
            this.label_Money_drawMoney.TabIndex = 2;
            this.label_Money_drawMoney.Text = "提款金额：";
            this.label_Money_drawMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Notes_drawMoney
            // 
            this.lbl_Notes_drawMoney.AutoSize = true;
            this.lbl_Notes_drawMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Notes_drawMoney.Location = new System.Drawing.Point(156, 150);
            this.lbl_Notes_drawMoney.Name = "lbl_Notes_drawMoney";
            this.lbl_Notes_drawMoney.Size = new System.Drawing.Size(41, 48);
            this.lbl_Notes_drawMoney.TabIndex = 29;
            this.lbl_Notes_drawMoney.Text = "备注：";
            this.lbl_Notes_drawMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_btn_drawMoney
            // 
            this.tbPanel_drawMoney.SetColumnSpan(this.panel_btn_drawMoney, 5);
            this.panel_btn_drawMoney.Controls.Add(this.btn_Application_drawMoney);
            this.panel_btn_drawMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_drawMoney.Location = new System.Drawing.Point(3, 209);
            this.panel_btn_drawMoney.Name = "panel_btn_drawMoney";
            this.panel_btn_drawMoney.Size = new System.Drawing.Size(546, 34);
            this.panel_btn_drawMoney.TabIndex = 20;
            // 
            // btn_Application_drawMoney
            // 
            this.btn_Application_drawMoney.alpha = ((byte)(255));
            this.btn_Application_drawMoney.arc = 2;
            this.btn_Application_drawMoney.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_drawMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_drawMoney.Location = new System.Drawing.Point(236, 3);
            this.btn_Application_drawMoney.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_Application_drawMoney.Name = "btn_Application_drawMoney";
            this.btn_Application_drawMoney.needDrawXuXian = true;
            this.btn_Application_drawMoney.Size = new System.Drawing.Size(68, 28);
            this.btn_Application_drawMoney.TabIndex = 114;
            this.btn_Application_drawMoney.Text = "提款申请";
            this.btn_Application_drawMoney.UseVisualStyleBackColor = true;
            this.btn_Application_drawMoney.Click += new System.EventHandler(this.btn_Application_drawMoney_Click);
            // 
            // label_drawMoneyMsg
            // 
            this.tbPanel_drawMoney.SetColumnSpan(this.label_drawMoneyMsg, 5);
            this.label_drawMoneyMsg.ForeColor = System.Drawing.Color.Red;
            this.label_drawMoneyMsg.Location = new System.Drawing.Point(3, 0);
            this.label_drawMoneyMsg.Name = "label_drawMoneyMsg";
            this.label_drawMoneyMsg.Size = new System.Drawing.Size(535, 30);
            this.label_drawMoneyMsg.TabIndex = 33;
            this.label_drawMoneyMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CanUseMoney
            // 
            this.lbl_CanUseMoney.AutoSize = true;
            this.lbl_CanUseMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_CanUseMoney.Location = new System.Drawing.Point(132, 54);
            this.lbl_CanUseMoney.Name = "lbl_CanUseMoney";
            this.lbl_CanUseMoney.Size = new System.Drawing.Size(65, 24);
            this.lbl_CanUseMoney.TabIndex = 35;
            this.lbl_CanUseMoney.Text = "可用金额：";
            this.lbl_CanUseMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_currencyNo_drawMoney
            // 
            this.lbl_currencyNo_drawMoney.AutoSize = true;
            this.lbl_currencyNo_drawMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_currencyNo_drawMoney.Location = new System.Drawing.Point(132, 30);
            this.lbl_currencyNo_drawMoney.Name = "lbl_currencyNo_drawMoney";
            this.lbl_currencyNo_drawMoney.Size = new System.Drawing.Size(65, 24);
            this.lbl_currencyNo_drawMoney.TabIndex = 0;
            this.lbl_currencyNo_drawMoney.Text = "币种账号：";
            this.lbl_currencyNo_drawMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbaccountcurrencyNo_drawMoney
            // 
            this.cmbaccountcurrencyNo_drawMoney.arc = 4;
            this.cmbaccountcurrencyNo_drawMoney.BackColor = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_drawMoney.Color1 = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_drawMoney.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbaccountcurrencyNo_drawMoney.Color3 = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_drawMoney.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbaccountcurrencyNo_drawMoney.ColorBorder = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_drawMoney.ColorDropButton = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_drawMoney.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbaccountcurrencyNo_drawMoney.DropDownHeight = 200;
            this.cmbaccountcurrencyNo_drawMoney.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbaccountcurrencyNo_drawMoney.DropDownWidth = 120;
            this.cmbaccountcurrencyNo_drawMoney.IsDroppedDown = false;
            this.cmbaccountcurrencyNo_drawMoney.Location = new System.Drawing.Point(200, 30);
            this.cmbaccountcurrencyNo_drawMoney.Margin = new System.Windows.Forms.Padding(0);
            this.cmbaccountcurrencyNo_drawMoney.MaxDropDownItems = 8;
            this.cmbaccountcurrencyNo_drawMoney.Name = "cmbaccountcurrencyNo_drawMoney";
            this.cmbaccountcurrencyNo_drawMoney.ReadOnly = false;
            this.cmbaccountcurrencyNo_drawMoney.SelectedIndex = -1;
            this.cmbaccountcurrencyNo_drawMoney.SelectedItem = null;
            this.cmbaccountcurrencyNo_drawMoney.Size = new System.Drawing.Size(120, 22);
            this.cmbaccountcurrencyNo_drawMoney.Soreted = false;
            this.cmbaccountcurrencyNo_drawMoney.TabIndex = 116;
            this.cmbaccountcurrencyNo_drawMoney.SelectedIndexChanged += new System.EventHandler(this.cmbaccountcurrencyNo_drawMoney_SelectedIndexChanged);
            // 
            // txt_CanUseMoney
            // 
            this.txt_CanUseMoney.BackColor = System.Drawing.Color.Black;
            this.txt_CanUseMoney.BorderColor = System.Drawing.Color.Silver;
            this.txt_CanUseMoney.CanFuShu = false;
            this.txt_CanUseMoney.IsIntData = true;
            this.txt_CanUseMoney.Location = new System.Drawing.Point(200, 54);
            this.txt_CanUseMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txt_CanUseMoney.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_CanUseMoney.MouseWheelChangeValue = false;
            this.txt_CanUseMoney.MultiLine = false;
            this.txt_CanUseMoney.Name = "txt_CanUseMoney";
            this.txt_CanUseMoney.needSelectAll = false;
            this.txt_CanUseMoney.PassworChar = '\0';
            this.txt_CanUseMoney.ReadOnly = true;
            this.txt_CanUseMoney.Size = new System.Drawing.Size(120, 22);
            this.txt_CanUseMoney.stockInfo = null;
            this.txt_CanUseMoney.TabIndex = 117;
            // 
            // txt_Money_drawMoney
            // 
            this.txt_Money_drawMoney.BackColor = System.Drawing.Color.Black;
            this.txt_Money_drawMoney.BorderColor = System.Drawing.Color.Silver;
            this.txt_Money_drawMoney.CanFuShu = false;
            this.txt_Money_drawMoney.IsIntData = true;
            this.txt_Money_drawMoney.Location = new System.Drawing.Point(200, 78);
            this.txt_Money_drawMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Money_drawMoney.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Money_drawMoney.MouseWheelChangeValue = false;
            this.txt_Money_drawMoney.MultiLine = false;
            this.txt_Money_drawMoney.Name = "txt_Money_drawMoney";
            this.txt_Money_drawMoney.needSelectAll = false;
            this.txt_Money_drawMoney.PassworChar = '\0';
            this.txt_Money_drawMoney.ReadOnly = false;
            this.txt_Money_drawMoney.Size = new System.Drawing.Size(120, 22);
            this.txt_Money_drawMoney.stockInfo = null;
            this.txt_Money_drawMoney.TabIndex = 118;
            this.txt_Money_drawMoney.Enter += new System.EventHandler(this.txt_Money_drawMoney_Enter);
            this.txt_Money_drawMoney.Leave += new System.EventHandler(this.txt_Money_drawMoney_Leave);
            // 
            // txt_futuresaccount_drawMoney
            // 
            this.txt_futuresaccount_drawMoney.BackColor = System.Drawing.Color.Black;
            this.txt_futuresaccount_drawMoney.BorderColor = System.Drawing.Color.Silver;
            this.txt_futuresaccount_drawMoney.CanFuShu = false;
            this.txt_futuresaccount_drawMoney.IsIntData = true;
            this.txt_futuresaccount_drawMoney.Location = new System.Drawing.Point(200, 126);
            this.txt_futuresaccount_drawMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txt_futuresaccount_drawMoney.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_futuresaccount_drawMoney.MouseWheelChangeValue = false;
            this.txt_futuresaccount_drawMoney.MultiLine = false;
            this.txt_futuresaccount_drawMoney.Name = "txt_futuresaccount_drawMoney";
            this.txt_futuresaccount_drawMoney.needSelectAll = false;
            this.txt_futuresaccount_drawMoney.PassworChar = '\0';
            this.txt_futuresaccount_drawMoney.ReadOnly = false;
            this.txt_futuresaccount_drawMoney.Size = new System.Drawing.Size(120, 22);
            this.txt_futuresaccount_drawMoney.stockInfo = null;
            this.txt_futuresaccount_drawMoney.TabIndex = 119;
            // 
            // txt_Notes_drawMoney
            // 
            this.txt_Notes_drawMoney.BackColor = System.Drawing.Color.Black;
            this.txt_Notes_drawMoney.BorderColor = System.Drawing.Color.Silver;
            this.txt_Notes_drawMoney.CanFuShu = false;
            this.tbPanel_drawMoney.SetColumnSpan(this.txt_Notes_drawMoney, 2);
            this.txt_Notes_drawMoney.IsIntData = true;
            this.txt_Notes_drawMoney.Location = new System.Drawing.Point(200, 150);
            this.txt_Notes_drawMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_drawMoney.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Notes_drawMoney.MouseWheelChangeValue = false;
            this.txt_Notes_drawMoney.MultiLine = true;
            this.txt_Notes_drawMoney.Name = "txt_Notes_drawMoney";
            this.txt_Notes_drawMoney.needSelectAll = false;
            this.txt_Notes_drawMoney.PassworChar = '\0';
            this.txt_Notes_drawMoney.ReadOnly = false;
            this.txt_Notes_drawMoney.Size = new System.Drawing.Size(240, 48);
            this.txt_Notes_drawMoney.stockInfo = null;
            this.txt_Notes_drawMoney.TabIndex = 120;
            // 
            // lbl_Uppercase_drawMoney
            // 
            this.lbl_Uppercase_drawMoney.AutoSize = true;
            this.lbl_Uppercase_drawMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase_drawMoney.Location = new System.Drawing.Point(144, 102);
            this.lbl_Uppercase_drawMoney.Name = "lbl_Uppercase_drawMoney";
            this.lbl_Uppercase_drawMoney.Size = new System.Drawing.Size(53, 24);
            this.lbl_Uppercase_drawMoney.TabIndex = 121;
            this.lbl_Uppercase_drawMoney.Text = "（大写）";
            this.lbl_Uppercase_drawMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_DrawMoney_Uppercase
            // 
            this.txt_DrawMoney_Uppercase.BackColor = System.Drawing.Color.Black;
            this.txt_DrawMoney_Uppercase.BorderColor = System.Drawing.Color.Silver;
            this.txt_DrawMoney_Uppercase.CanFuShu = false;
            this.tbPanel_drawMoney.SetColumnSpan(this.txt_DrawMoney_Uppercase, 2);
            this.txt_DrawMoney_Uppercase.IsIntData = true;
            this.txt_DrawMoney_Uppercase.Location = new System.Drawing.Point(200, 102);
            this.txt_DrawMoney_Uppercase.Margin = new System.Windows.Forms.Padding(0);
            this.txt_DrawMoney_Uppercase.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_DrawMoney_Uppercase.MouseWheelChangeValue = false;
            this.txt_DrawMoney_Uppercase.MultiLine = false;
            this.txt_DrawMoney_Uppercase.Name = "txt_DrawMoney_Uppercase";
            this.txt_DrawMoney_Uppercase.needSelectAll = false;
            this.txt_DrawMoney_Uppercase.PassworChar = '\0';
            this.txt_DrawMoney_Uppercase.ReadOnly = true;
            this.txt_DrawMoney_Uppercase.Size = new System.Drawing.Size(240, 22);
            this.txt_DrawMoney_Uppercase.stockInfo = null;
            this.txt_DrawMoney_Uppercase.TabIndex = 122;
            // 
            // tabPage_Deposit
            // 
            this.tabPage_Deposit.Controls.Add(this.tbPanel_Deposit);
            this.tabPage_Deposit.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Deposit.Name = "tabPage_Deposit";
            this.tabPage_Deposit.Size = new System.Drawing.Size(552, 286);
            this.tabPage_Deposit.TabIndex = 2;
            this.tabPage_Deposit.Text = "存款";
            this.tabPage_Deposit.UseVisualStyleBackColor = true;
            // 
            // tbPanel_Deposit
            // 
            this.tbPanel_Deposit.ColumnCount = 5;
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tbPanel_Deposit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbPanel_Deposit.Controls.Add(this.label_DepositMsg, 0, 0);
            this.tbPanel_Deposit.Controls.Add(this.lbl_Money_Deposit, 1, 2);
            this.tbPanel_Deposit.Controls.Add(this.panel_btn_DepositMoney, 0, 7);
            this.tbPanel_Deposit.Controls.Add(this.lbl_futuresaccount_Deposit, 1, 4);
            this.tbPanel_Deposit.Controls.Add(this.lbl_Notes_Deposit, 1, 5);
            this.tbPanel_Deposit.Controls.Add(this.lbl_currencyNo_Deposit, 1, 1);
            this.tbPanel_Deposit.Controls.Add(this.cmbaccountcurrencyNo_Deposit, 2, 1);
            this.tbPanel_Deposit.Controls.Add(this.txt_Money_Deposit, 2, 2);
            this.tbPanel_Deposit.Controls.Add(this.txt_futuresaccount_Deposit, 2, 4);
            this.tbPanel_Deposit.Controls.Add(this.txt_Notes_Deposit, 2, 5);
            this.tbPanel_Deposit.Controls.Add(this.txt_Deposit_Uppercase, 2, 3);
            this.tbPanel_Deposit.Controls.Add(this.lbl_Uppercase_transferA, 1, 3);
            this.tbPanel_Deposit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPanel_Deposit.Location = new System.Drawing.Point(0, 0);
            this.tbPanel_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.tbPanel_Deposit.Name = "tbPanel_Deposit";
            this.tbPanel_Deposit.RowCount = 9;
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbPanel_Deposit.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbPanel_Deposit.Size = new System.Drawing.Size(552, 286);
            this.tbPanel_Deposit.TabIndex = 1;
            // 
            // label_DepositMsg
            // 
            this.tbPanel_Deposit.SetColumnSpan(this.label_DepositMsg, 5);
            this.label_DepositMsg.ForeColor = System.Drawing.Color.Red;
            this.label_DepositMsg.Location = new System.Drawing.Point(3, 0);
            this.label_DepositMsg.Name = "label_DepositMsg";
            this.label_DepositMsg.Size = new System.Drawing.Size(535, 30);
            this.label_DepositMsg.TabIndex = 15;
            this.label_DepositMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Money_Deposit
            // 
            this.lbl_Money_Deposit.AutoSize = true;
            this.lbl_Money_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Money_Deposit.Location = new System.Drawing.Point(132, 54);
            this.lbl_Money_Deposit.Name = "lbl_Money_Deposit";
            this.lbl_Money_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_Money_Deposit.TabIndex = 16;
            this.lbl_Money_Deposit.Text = "存款金额：";
            this.lbl_Money_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_btn_DepositMoney
            // 
            this.tbPanel_Deposit.SetColumnSpan(this.panel_btn_DepositMoney, 5);
            this.panel_btn_DepositMoney.Controls.Add(this.btn_Application_Deposit);
            this.panel_btn_DepositMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_DepositMoney.Location = new System.Drawing.Point(3, 185);
            this.panel_btn_DepositMoney.Name = "panel_btn_DepositMoney";
            this.panel_btn_DepositMoney.Size = new System.Drawing.Size(546, 34);
            this.panel_btn_DepositMoney.TabIndex = 20;
            // 
            // btn_Application_Deposit
            // 
            this.btn_Application_Deposit.alpha = ((byte)(255));
            this.btn_Application_Deposit.arc = 2;
            this.btn_Application_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.btn_Application_Deposit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_Deposit.Location = new System.Drawing.Point(236, 3);
            this.btn_Application_Deposit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_Application_Deposit.Name = "btn_Application_Deposit";
            this.btn_Application_Deposit.needDrawXuXian = true;
            this.btn_Application_Deposit.Size = new System.Drawing.Size(68, 28);
            this.btn_Application_Deposit.TabIndex = 115;
            this.btn_Application_Deposit.Text = "存款申请";
            this.btn_Application_Deposit.UseVisualStyleBackColor = true;
            this.btn_Application_Deposit.Click += new System.EventHandler(this.btn_Application_Deposit_Click);
            // 
            // lbl_futuresaccount_Deposit
            // 
            this.lbl_futuresaccount_Deposit.AutoSize = true;
            this.lbl_futuresaccount_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_futuresaccount_Deposit.Location = new System.Drawing.Point(132, 102);
            this.lbl_futuresaccount_Deposit.Name = "lbl_futuresaccount_Deposit";
            this.lbl_futuresaccount_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_futuresaccount_Deposit.TabIndex = 25;
            this.lbl_futuresaccount_Deposit.Text = "期货账户：";
            this.lbl_futuresaccount_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Notes_Deposit
            // 
            this.lbl_Notes_Deposit.AutoSize = true;
            this.lbl_Notes_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Notes_Deposit.Location = new System.Drawing.Point(156, 126);
            this.lbl_Notes_Deposit.Name = "lbl_Notes_Deposit";
            this.lbl_Notes_Deposit.Size = new System.Drawing.Size(41, 48);
            this.lbl_Notes_Deposit.TabIndex = 31;
            this.lbl_Notes_Deposit.Text = "备注：";
            this.lbl_Notes_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_currencyNo_Deposit
            // 
            this.lbl_currencyNo_Deposit.AutoSize = true;
            this.lbl_currencyNo_Deposit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_currencyNo_Deposit.Location = new System.Drawing.Point(132, 30);
            this.lbl_currencyNo_Deposit.Name = "lbl_currencyNo_Deposit";
            this.lbl_currencyNo_Deposit.Size = new System.Drawing.Size(65, 24);
            this.lbl_currencyNo_Deposit.TabIndex = 0;
            this.lbl_currencyNo_Deposit.Text = "币种账号：";
            this.lbl_currencyNo_Deposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbaccountcurrencyNo_Deposit
            // 
            this.cmbaccountcurrencyNo_Deposit.arc = 4;
            this.cmbaccountcurrencyNo_Deposit.BackColor = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_Deposit.Color1 = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_Deposit.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbaccountcurrencyNo_Deposit.Color3 = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_Deposit.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbaccountcurrencyNo_Deposit.ColorBorder = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_Deposit.ColorDropButton = System.Drawing.Color.White;
            this.cmbaccountcurrencyNo_Deposit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbaccountcurrencyNo_Deposit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbaccountcurrencyNo_Deposit.DropDownHeight = 200;
            this.cmbaccountcurrencyNo_Deposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbaccountcurrencyNo_Deposit.DropDownWidth = 120;
            this.cmbaccountcurrencyNo_Deposit.IsDroppedDown = false;
            this.cmbaccountcurrencyNo_Deposit.Location = new System.Drawing.Point(200, 30);
            this.cmbaccountcurrencyNo_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.cmbaccountcurrencyNo_Deposit.MaxDropDownItems = 8;
            this.cmbaccountcurrencyNo_Deposit.Name = "cmbaccountcurrencyNo_Deposit";
            this.cmbaccountcurrencyNo_Deposit.ReadOnly = false;
            this.cmbaccountcurrencyNo_Deposit.SelectedIndex = -1;
            this.cmbaccountcurrencyNo_Deposit.SelectedItem = null;
            this.cmbaccountcurrencyNo_Deposit.Size = new System.Drawing.Size(120, 22);
            this.cmbaccountcurrencyNo_Deposit.Soreted = false;
            this.cmbaccountcurrencyNo_Deposit.TabIndex = 116;
            this.cmbaccountcurrencyNo_Deposit.SelectedIndexChanged += new System.EventHandler(this.cmbaccountcurrencyNo_Deposit_SelectedIndexChanged);
            // 
            // txt_Money_Deposit
            // 
            this.txt_Money_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_Money_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_Money_Deposit.CanFuShu = false;
            this.txt_Money_Deposit.IsIntData = true;
            this.txt_Money_Deposit.Location = new System.Drawing.Point(200, 54);
            this.txt_Money_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Money_Deposit.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Money_Deposit.MouseWheelChangeValue = false;
            this.txt_Money_Deposit.MultiLine = false;
            this.txt_Money_Deposit.Name = "txt_Money_Deposit";
            this.txt_Money_Deposit.needSelectAll = false;
            this.txt_Money_Deposit.PassworChar = '\0';
            this.txt_Money_Deposit.ReadOnly = false;
            this.txt_Money_Deposit.Size = new System.Drawing.Size(120, 22);
            this.txt_Money_Deposit.stockInfo = null;
            this.txt_Money_Deposit.TabIndex = 117;
            this.txt_Money_Deposit.Enter += new System.EventHandler(this.txt_Money_Deposit_Enter);
            this.txt_Money_Deposit.Leave += new System.EventHandler(this.txt_Money_Deposit_Leave);
            // 
            // txt_futuresaccount_Deposit
            // 
            this.txt_futuresaccount_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_futuresaccount_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_futuresaccount_Deposit.CanFuShu = false;
            this.txt_futuresaccount_Deposit.IsIntData = true;
            this.txt_futuresaccount_Deposit.Location = new System.Drawing.Point(200, 102);
            this.txt_futuresaccount_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_futuresaccount_Deposit.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_futuresaccount_Deposit.MouseWheelChangeValue = false;
            this.txt_futuresaccount_Deposit.MultiLine = false;
            this.txt_futuresaccount_Deposit.Name = "txt_futuresaccount_Deposit";
            this.txt_futuresaccount_Deposit.needSelectAll = false;
            this.txt_futuresaccount_Deposit.PassworChar = '\0';
            this.txt_futuresaccount_Deposit.ReadOnly = false;
            this.txt_futuresaccount_Deposit.Size = new System.Drawing.Size(120, 22);
            this.txt_futuresaccount_Deposit.stockInfo = null;
            this.txt_futuresaccount_Deposit.TabIndex = 118;
            // 
            // txt_Notes_Deposit
            // 
            this.txt_Notes_Deposit.BackColor = System.Drawing.Color.Black;
            this.txt_Notes_Deposit.BorderColor = System.Drawing.Color.Silver;
            this.txt_Notes_Deposit.CanFuShu = false;
            this.tbPanel_Deposit.SetColumnSpan(this.txt_Notes_Deposit, 2);
            this.txt_Notes_Deposit.IsIntData = true;
            this.txt_Notes_Deposit.Location = new System.Drawing.Point(200, 126);
            this.txt_Notes_Deposit.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_Deposit.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Notes_Deposit.MouseWheelChangeValue = false;
            this.txt_Notes_Deposit.MultiLine = true;
            this.txt_Notes_Deposit.Name = "txt_Notes_Deposit";
            this.txt_Notes_Deposit.needSelectAll = false;
            this.txt_Notes_Deposit.PassworChar = '\0';
            this.txt_Notes_Deposit.ReadOnly = false;
            this.txt_Notes_Deposit.Size = new System.Drawing.Size(240, 48);
            this.txt_Notes_Deposit.stockInfo = null;
            this.txt_Notes_Deposit.TabIndex = 119;
            // 
            // txt_Deposit_Uppercase
            // 
            this.txt_Deposit_Uppercase.BackColor = System.Drawing.Color.Black;
            this.txt_Deposit_Uppercase.BorderColor = System.Drawing.Color.Silver;
            this.txt_Deposit_Uppercase.CanFuShu = false;
            this.tbPanel_Deposit.SetColumnSpan(this.txt_Deposit_Uppercase, 2);
            this.txt_Deposit_Uppercase.IsIntData = true;
            this.txt_Deposit_Uppercase.Location = new System.Drawing.Point(200, 78);
            this.txt_Deposit_Uppercase.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Deposit_Uppercase.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Deposit_Uppercase.MouseWheelChangeValue = false;
            this.txt_Deposit_Uppercase.MultiLine = false;
            this.txt_Deposit_Uppercase.Name = "txt_Deposit_Uppercase";
            this.txt_Deposit_Uppercase.needSelectAll = false;
            this.txt_Deposit_Uppercase.PassworChar = '\0';
            this.txt_Deposit_Uppercase.ReadOnly = true;
            this.txt_Deposit_Uppercase.Size = new System.Drawing.Size(240, 22);
            this.txt_Deposit_Uppercase.stockInfo = null;
            this.txt_Deposit_Uppercase.TabIndex = 124;
            // 
            // lbl_Uppercase_transferA
            // 
            this.lbl_Uppercase_transferA.AutoSize = true;
            this.lbl_Uppercase_transferA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Uppercase_transferA.Location = new System.Drawing.Point(144, 78);
            this.lbl_Uppercase_transferA.Name = "lbl_Uppercase_transferA";
            this.lbl_Uppercase_transferA.Size = new System.Drawing.Size(53, 24);
            this.lbl_Uppercase_transferA.TabIndex = 123;
            this.lbl_Uppercase_transferA.Text = "（大写）";
            this.lbl_Uppercase_transferA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl_MoneyManage
            // 
            this.tabControl_MoneyManage.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_MoneyManage.BackColor = System.Drawing.Color.Black;
            this.tabControl_MoneyManage.BaseColor = System.Drawing.Color.Black;
            this.tabControl_MoneyManage.BorderColor = System.Drawing.Color.Silver;
            this.tabControl_MoneyManage.Controls.Add(this.tabPage_moneyList);
            this.tabControl_MoneyManage.Controls.Add(this.tabPage_drawMoney);
            this.tabControl_MoneyManage.Controls.Add(this.tabPage_Deposit);
            this.tabControl_MoneyManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_MoneyManage.Location = new System.Drawing.Point(0, 0);
            this.tabControl_MoneyManage.Name = "tabControl_MoneyManage";
            this.tabControl_MoneyManage.SelectedIndex = 0;
            this.tabControl_MoneyManage.Size = new System.Drawing.Size(554, 312);
            this.tabControl_MoneyManage.TabIndex = 3;
            this.tabControl_MoneyManage.SelectedIndexChanged += new System.EventHandler(this.tabControl_MoneyManage_SelectedIndexChanged);
            // 
            // FormAccessMoney
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(554, 312);
            this.Controls.Add(this.tabControl_MoneyManage);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "FormAccessMoney";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "港股提存款";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAccessMoney_FormClosing);
            this.Load += new System.EventHandler(this.FormAccessMoney_Load);
            this.tabPage_moneyList.ResumeLayout(false);
            this.tableLayoutPanel_moneyList.ResumeLayout(false);
            this.panel_List.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).EndInit();
            this.panel_btn_moneyList.ResumeLayout(false);
            this.tabPage_drawMoney.ResumeLayout(false);
            this.tbPanel_drawMoney.ResumeLayout(false);
            this.tbPanel_drawMoney.PerformLayout();
            this.panel_btn_drawMoney.ResumeLayout(false);
            this.tabPage_Deposit.ResumeLayout(false);
            this.tbPanel_Deposit.ResumeLayout(false);
            this.tbPanel_Deposit.PerformLayout();
            this.panel_btn_DepositMoney.ResumeLayout(false);
            this.tabControl_MoneyManage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.TabPage tabPage_moneyList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_moneyList;
        private System.Windows.Forms.Panel panel_List;
        private BaseLib.DoubleBufferDataGridView dataGridView_Moneytlist;
        private System.Windows.Forms.Panel panel_btn_moneyList;
        private System.Windows.Forms.TabPage tabPage_drawMoney;
        private System.Windows.Forms.TableLayoutPanel tbPanel_drawMoney;
        private System.Windows.Forms.Label lbl_futuresaccount_drawMoney;
        private System.Windows.Forms.Label lbl_currencyNo_drawMoney;
        private System.Windows.Forms.Label label_Money_drawMoney;
        private System.Windows.Forms.Label lbl_Notes_drawMoney;
        private System.Windows.Forms.Panel panel_btn_drawMoney;
        private System.Windows.Forms.Label label_drawMoneyMsg;
        private System.Windows.Forms.TabPage tabPage_Deposit;
        private System.Windows.Forms.TableLayoutPanel tbPanel_Deposit;
        private System.Windows.Forms.Label lbl_currencyNo_Deposit;
        private System.Windows.Forms.Label label_DepositMsg;
        private System.Windows.Forms.Label lbl_Money_Deposit;
        private System.Windows.Forms.Panel panel_btn_DepositMoney;
        private System.Windows.Forms.Label lbl_futuresaccount_Deposit;
        private System.Windows.Forms.Label lbl_Notes_Deposit;
        private System.Windows.Forms.Label lbl_CanUseMoney;
        private BaseLib.TabControlEx tabControl_MoneyManage;
        private BaseLib.ZDButton btn_refresh;
        private BaseLib.ZDButton btn_Application_drawMoney;
        private BaseLib.ZDButton btn_Application_Deposit;
        private BaseLib.ZDComboBox cmbaccountcurrencyNo_Deposit;
        private BaseLib.ZDTextBoxBack txt_Money_Deposit;
        private BaseLib.ZDTextBoxBack txt_futuresaccount_Deposit;
        private BaseLib.ZDTextBoxBack txt_Notes_Deposit;
        private BaseLib.ZDComboBox cmbaccountcurrencyNo_drawMoney;
        private BaseLib.ZDTextBoxBack txt_CanUseMoney;
        private BaseLib.ZDTextBoxBack txt_Money_drawMoney;
        private BaseLib.ZDTextBoxBack txt_futuresaccount_drawMoney;
        private BaseLib.ZDTextBoxBack txt_Notes_drawMoney;
        private System.Windows.Forms.Label lbl_Uppercase_drawMoney;
        private BaseLib.ZDTextBoxBack txt_DrawMoney_Uppercase;
        private System.Windows.Forms.Label lbl_Uppercase_transferA;
        private BaseLib.ZDTextBoxBack txt_Deposit_Uppercase;
    }
}
