namespace VelnoVik
{
    partial class FormTradeStockHK
    {
        /// <summary>
        /// Designer-generated layout; control order and docking set the left-to-right placement of
        /// panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeStockHK));
            this.checkBox_quick_order_stockhk = new System.Windows.Forms.CheckBox();
            this.panel_StockHK_Trade = new System.Windows.Forms.Panel();
            this.FormTradeTable_StockHK_Account = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_todayCanUse = new System.Windows.Forms.Label();
            this.textBox_todayTotal = new System.Windows.Forms.Label();
            this.textBox_credit = new System.Windows.Forms.Label();
            this.textBox_FMortgageMoney = new System.Windows.Forms.Label();
            this.textBox_freezenMoney = new System.Windows.Forms.Label();
            this.textBox_TradeMoney = new System.Windows.Forms.Label();
            this.textBox_TradeFee = new System.Windows.Forms.Label();
            this.panel_FiveMarket = new System.Windows.Forms.Panel();
            this.tabControl_StockHK_Trade = new System.Windows.Forms.TabControl();
            this.tabPage_Buy_StockHK = new System.Windows.Forms.TabPage();
            this.FormTradeTable_StockHK_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.label_Code_buy = new System.Windows.Forms.Label();
            this.label_UnitNumber_BuyUN = new System.Windows.Forms.Label();
            this.label_StockHK_Buy_Max = new System.Windows.Forms.Label();
            this.label_OrderType_Buy = new System.Windows.Forms.Label();
            this.label_StockHK_Buy_OrderPrice = new System.Windows.Forms.Label();
            this.label_StockHK_Buy_Total = new System.Windows.Forms.Label();
            this.comboBox_OrderType_StockHK_Buy = new System.Windows.Forms.ComboBox();
            this.label_Name_Buy = new System.Windows.Forms.Label();
            this.label_StockHK_Buy_OrderQuantity = new System.Windows.Forms.Label();
            this.textBox_StockHK_Buy_Name = new System.Windows.Forms.TextBox();
            this.textBox_StockHK_Buy_Total = new System.Windows.Forms.TextBox();
            this.textBox_StockHK_Buy_Unit = new System.Windows.Forms.TextBox();
            this.textBox_StockHK_Buy_OrderQuantity = new System.Windows.Forms.TextBox();
            this.label_Mortgagevalue_BuyTotal = new System.Windows.Forms.Label();
            this.label_Mortgagevalue_BuyMax = new System.Windows.Forms.Label();
            this.label_Unit_BuyUnit = new System.Windows.Forms.Label();
            this.label_Unit_BuyQuantity = new System.Windows.Forms.Label();
            this.button_StockHK_Buy = new System.Windows.Forms.Button();
            this.textBox_StockHK_Buy_Max = new System.Windows.Forms.TextBox();
            this.label_Unit_BuyMax = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_StockHK_Buy_OrderPrice = new System.Windows.Forms.TextBox();
            this.numericUpDown_StockHK_Buy_OrderPrice = new System.Windows.Forms.NumericUpDown();
            this.textBox_StockHK_Buy_Code = new System.Windows.Forms.TextBox();
            this.numericUpDown_StockHK_Buy_OrderQuantity = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TradeStockHK_Buy_Price = new System.Windows.Forms.CheckBox();
            this.tabPage_Sale_StockHK = new System.Windows.Forms.TabPage();
            this.FormTradeTable_StockHK_Sale = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_StockHK_Sale_Code = new System.Windows.Forms.TextBox();
            this.label_Code_Sale = new System.Windows.Forms.Label();
            this.label_UnitNumber_SaleUN = new System.Windows.Forms.Label();
            this.label_StockHK_Sale_Max = new System.Windows.Forms.Label();
            this.label_OrderType_Sale = new System.Windows.Forms.Label();
            this.label_StockHK_Sale_OrderPrice = new System.Windows.Forms.Label();
            this.textBox_StockHK_Sale_OrderPrice = new System.Windows.Forms.TextBox();
            this.comboBox_OrderType_StockHK_Sale = new System.Windows.Forms.ComboBox();
            this.label_Name_Sale = new System.Windows.Forms.Label();
            this.label_StockHK_Sale_OrderQuantity = new System.Windows.Forms.Label();
            this.textBox_StockHK_Sale_Name = new System.Windows.Forms.TextBox();
            this.textBox_StockHK_Sale_Unit = new System.Windows.Forms.TextBox();
            this.textBox_StockHK_Sale_OrderQuantity = new System.Windows.Forms.TextBox();
            this.label_Mortgagevalue_SaleMax = new System.Windows.Forms.Label();
            this.label_Unit_SaleUnit = new System.Windows.Forms.Label();
            this.label_Unit_SaleQuantity = new System.Windows.Forms.Label();
            this.button_StockHK_Sale = new System.Windows.Forms.Button();
            this.textBox_StockHK_Sale_Max = new System.Windows.Forms.TextBox();
            this.label_Unit_SaleMax = new System.Windows.Forms.Label();
            this.numericUpDown_StockHK_Sale_OrderPrice = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StockHK_Sale_OrderQuantity = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TradeStockHK_Sale_Price = new System.Windows.Forms.CheckBox();
            this.treeView_Menu = new System.Windows.Forms.TreeView();
            this.FormLoginTable = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_Name = new System.Windows.Forms.PictureBox();
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_pwd = new System.Windows.Forms.TextBox();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.checkBox_SaveUser = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd = new System.Windows.Forms.CheckBox();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.cmb_userId = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_StockHK_Trade.SuspendLayout();
            this.FormTradeTable_StockHK_Account.SuspendLayout();
            this.tabControl_StockHK_Trade.SuspendLayout();
            this.tabPage_Buy_StockHK.SuspendLayout();
            this.FormTradeTable_StockHK_Buy.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Buy_OrderPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Buy_OrderQuantity)).BeginInit();
            this.tabPage_Sale_StockHK.SuspendLayout();
            this.FormTradeTable_StockHK_Sale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Sale_OrderPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Sale_OrderQuantity)).BeginInit();
            this.FormLoginTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_quick_order_stockhk
            // 
            this.checkBox_quick_order_stockhk.AutoSize = true;
            this.checkBox_quick_order_stockhk.Location = new System.Drawing.Point(235, 2);
            this.checkBox_quick_order_stockhk.Name = "checkBox_quick_order_stockhk";
            this.checkBox_quick_order_stockhk.Size = new System.Drawing.Size(72, 16);
            this.checkBox_quick_order_stockhk.TabIndex = 6;
            this.checkBox_quick_order_stockhk.Text = "快速下单";
            this.checkBox_quick_order_stockhk.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockhk.CheckedChanged += new System.EventHandler(this.checkBox_quick_order_stockhk_CheckedChanged);
            // 
            // panel_StockHK_Trade
            // 
            this.panel_StockHK_Trade.BackColor = System.Drawing.Color.Transparent;
            this.panel_StockHK_Trade.Controls.Add(this.FormTradeTable_StockHK_Account);
            this.panel_StockHK_Trade.Controls.Add(this.panel_FiveMarket);
            this.panel_StockHK_Trade.Controls.Add(this.tabControl_StockHK_Trade);
            this.panel_StockHK_Trade.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_StockHK_Trade.Location = new System.Drawing.Point(93, 0);
            this.panel_StockHK_Trade.Name = "panel_StockHK_Trade";
            this.panel_StockHK_Trade.Size = new System.Drawing.Size(749, 368);
            this.panel_StockHK_Trade.TabIndex = 5;
            this.panel_StockHK_Trade.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_StockHK_Trade_Paint);
            // 
            // FormTradeTable_StockHK_Account
            // 
            this.FormTradeTable_StockHK_Account.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_StockHK_Account.ColumnCount = 2;
            this.FormTradeTable_StockHK_Account.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormTradeTable_StockHK_Account.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label13, 0, 6);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label16, 0, 5);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label17, 0, 2);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label18, 0, 3);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label19, 0, 4);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label20, 0, 1);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.label21, 0, 7);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_todayCanUse, 1, 1);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_todayTotal, 1, 2);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_credit, 1, 3);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_FMortgageMoney, 1, 4);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_freezenMoney, 1, 5);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_TradeMoney, 1, 6);
            this.FormTradeTable_StockHK_Account.Controls.Add(this.textBox_TradeFee, 1, 7);
            this.FormTradeTable_StockHK_Account.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormTradeTable_StockHK_Account.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_StockHK_Account.Location = new System.Drawing.Point(505, 0);
            this.FormTradeTable_StockHK_Account.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_StockHK_Account.Name = "FormTradeTable_StockHK_Account";
            this.FormTradeTable_StockHK_Account.RowCount = 9;
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Account.Size = new System.Drawing.Size(220, 368);
            this.FormTradeTable_StockHK_Account.TabIndex = 33;
            this.FormTradeTable_StockHK_Account.Paint += new System.Windows.Forms.PaintEventHandler(this.FormTradeTable_StockHK_Account_Paint_1);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Right;
            this.label13.Location = new System.Drawing.Point(15, 132);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 22);
            this.label13.TabIndex = 9;
            this.label13.Text = "交易金额：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Right;
            this.label16.Location = new System.Drawing.Point(15, 110);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 22);
            this.label16.TabIndex = 8;
            this.label16.Text = "冻结资金：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Right;
            this.label17.Location = new System.Drawing.Point(15, 44);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 22);
            this.label17.TabIndex = 0;
            this.label17.Text = "总购买力：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Right;
            this.label18.Location = new System.Drawing.Point(15, 66);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 22);
            this.label18.TabIndex = 2;
            this.label18.Text = "信用资金：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Right;
            this.label19.Location = new System.Drawing.Point(15, 88);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 22);
            this.label19.TabIndex = 4;
            this.label19.Text = "按揭价值：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Right;
            this.label20.Location = new System.Drawing.Point(15, 22);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 22);
            this.label20.TabIndex = 15;
            this.label20.Text = "可用资金：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Right;
            this.label21.Location = new System.Drawing.Point(15, 154);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 22);
            this.label21.TabIndex = 16;
            this.label21.Text = "交易费用：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_todayCanUse
            // 
            this.textBox_todayCanUse.AutoSize = true;
            this.textBox_todayCanUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_todayCanUse.Location = new System.Drawing.Point(83, 22);
            this.textBox_todayCanUse.Name = "textBox_todayCanUse";
            this.textBox_todayCanUse.Size = new System.Drawing.Size(134, 22);
            this.textBox_todayCanUse.TabIndex = 25;
            this.textBox_todayCanUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_todayTotal
            // 
            this.textBox_todayTotal.AutoSize = true;
            this.textBox_todayTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_todayTotal.Location = new System.Drawing.Point(83, 44);
            this.textBox_todayTotal.Name = "textBox_todayTotal";
            this.textBox_todayTotal.Size = new System.Drawing.Size(134, 22);
            this.textBox_todayTotal.TabIndex = 26;
            this.textBox_todayTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_credit
            // 
            this.textBox_credit.AutoSize = true;
            this.textBox_credit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_credit.Location = new System.Drawing.Point(83, 66);
            this.textBox_credit.Name = "textBox_credit";
            this.textBox_credit.Size = new System.Drawing.Size(134, 22);
            this.textBox_credit.TabIndex = 27;
            this.textBox_credit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_FMortgageMoney
            // 
            this.textBox_FMortgageMoney.AutoSize = true;
            this.textBox_FMortgageMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_FMortgageMoney.Location = new System.Drawing.Point(83, 88);
            this.textBox_FMortgageMoney.Name = "textBox_FMortgageMoney";
            this.textBox_FMortgageMoney.Size = new System.Drawing.Size(134, 22);
            this.textBox_FMortgageMoney.TabIndex = 28;
            this.textBox_FMortgageMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_freezenMoney
            // 
            this.textBox_freezenMoney.AutoSize = true;
            this.textBox_freezenMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_freezenMoney.Location = new System.Drawing.Point(83, 110);
            this.textBox_freezenMoney.Name = "textBox_freezenMoney";
            this.textBox_freezenMoney.Size = new System.Drawing.Size(134, 22);
            this.textBox_freezenMoney.TabIndex = 29;
            this.textBox_freezenMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TradeMoney
            // 
            this.textBox_TradeMoney.AutoSize = true;
            this.textBox_TradeMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeMoney.Location = new System.Drawing.Point(83, 132);
            this.textBox_TradeMoney.Name = "textBox_TradeMoney";
            this.textBox_TradeMoney.Size = new System.Drawing.Size(134, 22);
            this.textBox_TradeMoney.TabIndex = 30;
            this.textBox_TradeMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TradeFee
            // 
            this.textBox_TradeFee.AutoSize = true;
            this.textBox_TradeFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_TradeFee.Location = new System.Drawing.Point(83, 154);
            this.textBox_TradeFee.Name = "textBox_TradeFee";
            this.textBox_TradeFee.Size = new System.Drawing.Size(134, 22);
            this.textBox_TradeFee.TabIndex = 31;
            this.textBox_TradeFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_FiveMarket
            // 
            this.panel_FiveMarket.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_FiveMarket.Location = new System.Drawing.Point(285, 0);
            this.panel_FiveMarket.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FiveMarket.Name = "panel_FiveMarket";
            this.panel_FiveMarket.Size = new System.Drawing.Size(220, 368);
            this.panel_FiveMarket.TabIndex = 31;
            // 
            // tabControl_StockHK_Trade
            // 
            this.tabControl_StockHK_Trade.Controls.Add(this.tabPage_Buy_StockHK);
            this.tabControl_StockHK_Trade.Controls.Add(this.tabPage_Sale_StockHK);
            this.tabControl_StockHK_Trade.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl_StockHK_Trade.ItemSize = new System.Drawing.Size(48, 0);
            this.tabControl_StockHK_Trade.Location = new System.Drawing.Point(0, 0);
            this.tabControl_StockHK_Trade.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_StockHK_Trade.MinimumSize = new System.Drawing.Size(250, 200);
            this.tabControl_StockHK_Trade.Name = "tabControl_StockHK_Trade";
            this.tabControl_StockHK_Trade.SelectedIndex = 0;
            this.tabControl_StockHK_Trade.Size = new System.Drawing.Size(285, 368);
            this.tabControl_StockHK_Trade.TabIndex = 30;
            this.tabControl_StockHK_Trade.SelectedIndexChanged += new System.EventHandler(this.tabControl_StockHK_Trade_SelectedIndexChanged);
            // 
            // tabPage_Buy_StockHK
            // 
            this.tabPage_Buy_StockHK.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Buy_StockHK.Controls.Add(this.FormTradeTable_StockHK_Buy);
            this.tabPage_Buy_StockHK.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Buy_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Buy_StockHK.Name = "tabPage_Buy_StockHK";
            this.tabPage_Buy_StockHK.Size = new System.Drawing.Size(277, 342);
            this.tabPage_Buy_StockHK.TabIndex = 0;
            this.tabPage_Buy_StockHK.Text = "买入";
            // 
            // FormTradeTable_StockHK_Buy
            // 
            this.FormTradeTable_StockHK_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_StockHK_Buy.ColumnCount = 4;
            this.FormTradeTable_StockHK_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormTradeTable_StockHK_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_StockHK_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormTradeTable_StockHK_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Code_buy, 0, 0);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_UnitNumber_BuyUN, 0, 6);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_StockHK_Buy_Max, 0, 5);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_OrderType_Buy, 0, 2);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_StockHK_Buy_OrderPrice, 0, 3);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_StockHK_Buy_Total, 0, 4);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.comboBox_OrderType_StockHK_Buy, 1, 2);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Name_Buy, 0, 1);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_StockHK_Buy_OrderQuantity, 0, 7);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_Name, 1, 1);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_Total, 1, 4);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_Unit, 1, 6);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_OrderQuantity, 1, 7);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Mortgagevalue_BuyTotal, 3, 4);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Mortgagevalue_BuyMax, 3, 5);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Unit_BuyUnit, 3, 6);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Unit_BuyQuantity, 3, 7);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.button_StockHK_Buy, 0, 8);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_Max, 1, 5);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.label_Unit_BuyMax, 2, 5);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.panel1, 1, 3);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.textBox_StockHK_Buy_Code, 1, 0);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.numericUpDown_StockHK_Buy_OrderQuantity, 2, 7);
            this.FormTradeTable_StockHK_Buy.Controls.Add(this.checkBox_TradeStockHK_Buy_Price, 3, 3);
            this.FormTradeTable_StockHK_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTradeTable_StockHK_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_StockHK_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_StockHK_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_StockHK_Buy.Name = "FormTradeTable_StockHK_Buy";
            this.FormTradeTable_StockHK_Buy.RowCount = 10;
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormTradeTable_StockHK_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_StockHK_Buy.Size = new System.Drawing.Size(277, 342);
            this.FormTradeTable_StockHK_Buy.TabIndex = 8;
            this.FormTradeTable_StockHK_Buy.Paint += new System.Windows.Forms.PaintEventHandler(this.FormTradeTable_StockHK_Buy_Paint);
            // 
            // label_Code_buy
            // 
            this.label_Code_buy.AutoSize = true;
            this.label_Code_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Code_buy.Location = new System.Drawing.Point(27, 0);
            this.label_Code_buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Code_buy.Name = "label_Code_buy";
            this.label_Code_buy.Size = new System.Drawing.Size(65, 22);
            this.label_Code_buy.TabIndex = 14;
            this.label_Code_buy.Text = "证券代码：";
            this.label_Code_buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UnitNumber_BuyUN
            // 
            this.label_UnitNumber_BuyUN.AutoSize = true;
            this.label_UnitNumber_BuyUN.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_UnitNumber_BuyUN.Location = new System.Drawing.Point(27, 132);
            this.label_UnitNumber_BuyUN.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_UnitNumber_BuyUN.Name = "label_UnitNumber_BuyUN";
            this.label_UnitNumber_BuyUN.Size = new System.Drawing.Size(65, 22);
            this.label_UnitNumber_BuyUN.TabIndex = 9;
            this.label_UnitNumber_BuyUN.Text = "每手股数：";
            this.label_UnitNumber_BuyUN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Buy_Max
            // 
            this.label_StockHK_Buy_Max.AutoSize = true;
            this.label_StockHK_Buy_Max.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Buy_Max.Location = new System.Drawing.Point(27, 110);
            this.label_StockHK_Buy_Max.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_StockHK_Buy_Max.Name = "label_StockHK_Buy_Max";
            this.label_StockHK_Buy_Max.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Buy_Max.TabIndex = 8;
            this.label_StockHK_Buy_Max.Text = "最大可买：";
            this.label_StockHK_Buy_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderType_Buy
            // 
            this.label_OrderType_Buy.AutoSize = true;
            this.label_OrderType_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_OrderType_Buy.Location = new System.Drawing.Point(27, 44);
            this.label_OrderType_Buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_OrderType_Buy.Name = "label_OrderType_Buy";
            this.label_OrderType_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_OrderType_Buy.TabIndex = 0;
            this.label_OrderType_Buy.Text = "报价方式：";
            this.label_OrderType_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Buy_OrderPrice
            // 
            this.label_StockHK_Buy_OrderPrice.AutoSize = true;
            this.label_StockHK_Buy_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Buy_OrderPrice.Location = new System.Drawing.Point(27, 66);
            this.label_StockHK_Buy_OrderPrice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_StockHK_Buy_OrderPrice.Name = "label_StockHK_Buy_OrderPrice";
            this.label_StockHK_Buy_OrderPrice.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Buy_OrderPrice.TabIndex = 2;
            this.label_StockHK_Buy_OrderPrice.Text = "买入价格：";
            this.label_StockHK_Buy_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Buy_Total
            // 
            this.label_StockHK_Buy_Total.AutoSize = true;
            this.label_StockHK_Buy_Total.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Buy_Total.Location = new System.Drawing.Point(27, 88);
            this.label_StockHK_Buy_Total.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_StockHK_Buy_Total.Name = "label_StockHK_Buy_Total";
            this.label_StockHK_Buy_Total.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Buy_Total.TabIndex = 4;
            this.label_StockHK_Buy_Total.Text = "总购买力：";
            this.label_StockHK_Buy_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OrderType_StockHK_Buy
            // 
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.comboBox_OrderType_StockHK_Buy, 2);
            this.comboBox_OrderType_StockHK_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_StockHK_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_Buy.FormattingEnabled = true;
            this.comboBox_OrderType_StockHK_Buy.Location = new System.Drawing.Point(92, 44);
            this.comboBox_OrderType_StockHK_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_Buy.Name = "comboBox_OrderType_StockHK_Buy";
            this.comboBox_OrderType_StockHK_Buy.Size = new System.Drawing.Size(120, 20);
            this.comboBox_OrderType_StockHK_Buy.TabIndex = 1;
            // 
            // label_Name_Buy
            // 
            this.label_Name_Buy.AutoSize = true;
            this.label_Name_Buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Name_Buy.Location = new System.Drawing.Point(27, 22);
            this.label_Name_Buy.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Name_Buy.Name = "label_Name_Buy";
            this.label_Name_Buy.Size = new System.Drawing.Size(65, 22);
            this.label_Name_Buy.TabIndex = 15;
            this.label_Name_Buy.Text = "证券名称：";
            this.label_Name_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Buy_OrderQuantity
            // 
            this.label_StockHK_Buy_OrderQuantity.AutoSize = true;
            this.label_StockHK_Buy_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Buy_OrderQuantity.Location = new System.Drawing.Point(27, 154);
            this.label_StockHK_Buy_OrderQuantity.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_StockHK_Buy_OrderQuantity.Name = "label_StockHK_Buy_OrderQuantity";
            this.label_StockHK_Buy_OrderQuantity.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Buy_OrderQuantity.TabIndex = 16;
            this.label_StockHK_Buy_OrderQuantity.Text = "买入数量：";
            this.label_StockHK_Buy_OrderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_StockHK_Buy_Name
            // 
            this.textBox_StockHK_Buy_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.textBox_StockHK_Buy_Name, 2);
            this.textBox_StockHK_Buy_Name.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Buy_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_Name.Enabled = false;
            this.textBox_StockHK_Buy_Name.Location = new System.Drawing.Point(92, 22);
            this.textBox_StockHK_Buy_Name.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_Name.Name = "textBox_StockHK_Buy_Name";
            this.textBox_StockHK_Buy_Name.ReadOnly = true;
            this.textBox_StockHK_Buy_Name.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Buy_Name.TabIndex = 18;
            // 
            // textBox_StockHK_Buy_Total
            // 
            this.textBox_StockHK_Buy_Total.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.textBox_StockHK_Buy_Total, 2);
            this.textBox_StockHK_Buy_Total.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Buy_Total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_Total.Enabled = false;
            this.textBox_StockHK_Buy_Total.Location = new System.Drawing.Point(92, 88);
            this.textBox_StockHK_Buy_Total.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_Total.Name = "textBox_StockHK_Buy_Total";
            this.textBox_StockHK_Buy_Total.ReadOnly = true;
            this.textBox_StockHK_Buy_Total.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Buy_Total.TabIndex = 19;
            // 
            // textBox_StockHK_Buy_Unit
            // 
            this.textBox_StockHK_Buy_Unit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.textBox_StockHK_Buy_Unit, 2);
            this.textBox_StockHK_Buy_Unit.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Buy_Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_Unit.Enabled = false;
            this.textBox_StockHK_Buy_Unit.Location = new System.Drawing.Point(92, 132);
            this.textBox_StockHK_Buy_Unit.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_Unit.Name = "textBox_StockHK_Buy_Unit";
            this.textBox_StockHK_Buy_Unit.ReadOnly = true;
            this.textBox_StockHK_Buy_Unit.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Buy_Unit.TabIndex = 21;
            // 
            // textBox_StockHK_Buy_OrderQuantity
            // 
            this.textBox_StockHK_Buy_OrderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Buy_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_OrderQuantity.Location = new System.Drawing.Point(92, 154);
            this.textBox_StockHK_Buy_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_OrderQuantity.Name = "textBox_StockHK_Buy_OrderQuantity";
            this.textBox_StockHK_Buy_OrderQuantity.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Buy_OrderQuantity.TabIndex = 22;
            this.textBox_StockHK_Buy_OrderQuantity.TextChanged += new System.EventHandler(this.textBox_StockHK_Buy_OrderQuantity_TextChanged);
            // 
            // label_Mortgagevalue_BuyTotal
            // 
            this.label_Mortgagevalue_BuyTotal.AutoSize = true;
            this.label_Mortgagevalue_BuyTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Mortgagevalue_BuyTotal.Location = new System.Drawing.Point(212, 88);
            this.label_Mortgagevalue_BuyTotal.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Mortgagevalue_BuyTotal.Name = "label_Mortgagevalue_BuyTotal";
            this.label_Mortgagevalue_BuyTotal.Size = new System.Drawing.Size(65, 22);
            this.label_Mortgagevalue_BuyTotal.TabIndex = 24;
            this.label_Mortgagevalue_BuyTotal.Text = "含按揭价值";
            this.label_Mortgagevalue_BuyTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Mortgagevalue_BuyMax
            // 
            this.label_Mortgagevalue_BuyMax.AutoSize = true;
            this.label_Mortgagevalue_BuyMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Mortgagevalue_BuyMax.Location = new System.Drawing.Point(212, 110);
            this.label_Mortgagevalue_BuyMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Mortgagevalue_BuyMax.Name = "label_Mortgagevalue_BuyMax";
            this.label_Mortgagevalue_BuyMax.Size = new System.Drawing.Size(65, 22);
            this.label_Mortgagevalue_BuyMax.TabIndex = 25;
            this.label_Mortgagevalue_BuyMax.Text = "含按揭价值";
            this.label_Mortgagevalue_BuyMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit_BuyUnit
            // 
            this.label_Unit_BuyUnit.AutoSize = true;
            this.label_Unit_BuyUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_BuyUnit.Location = new System.Drawing.Point(212, 132);
            this.label_Unit_BuyUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Unit_BuyUnit.Name = "label_Unit_BuyUnit";
            this.label_Unit_BuyUnit.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_BuyUnit.TabIndex = 26;
            this.label_Unit_BuyUnit.Text = "股";
            this.label_Unit_BuyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit_BuyQuantity
            // 
            this.label_Unit_BuyQuantity.AutoSize = true;
            this.label_Unit_BuyQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_BuyQuantity.Location = new System.Drawing.Point(212, 154);
            this.label_Unit_BuyQuantity.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Unit_BuyQuantity.Name = "label_Unit_BuyQuantity";
            this.label_Unit_BuyQuantity.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_BuyQuantity.TabIndex = 27;
            this.label_Unit_BuyQuantity.Text = "股";
            this.label_Unit_BuyQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_StockHK_Buy
            // 
            this.button_StockHK_Buy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.button_StockHK_Buy, 4);
            this.button_StockHK_Buy.Location = new System.Drawing.Point(90, 186);
            this.button_StockHK_Buy.Margin = new System.Windows.Forms.Padding(90, 10, 180, 10);
            this.button_StockHK_Buy.Name = "button_StockHK_Buy";
            this.button_StockHK_Buy.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.button_StockHK_Buy.Size = new System.Drawing.Size(75, 30);
            this.button_StockHK_Buy.TabIndex = 29;
            this.button_StockHK_Buy.Text = "买入";
            this.button_StockHK_Buy.UseVisualStyleBackColor = true;
            this.button_StockHK_Buy.Click += new System.EventHandler(this.button_StockHK_Buy_Click);
            // 
            // textBox_StockHK_Buy_Max
            // 
            this.textBox_StockHK_Buy_Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Buy_Max.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Buy_Max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_Max.Enabled = false;
            this.textBox_StockHK_Buy_Max.Location = new System.Drawing.Point(92, 110);
            this.textBox_StockHK_Buy_Max.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_Max.Name = "textBox_StockHK_Buy_Max";
            this.textBox_StockHK_Buy_Max.ReadOnly = true;
            this.textBox_StockHK_Buy_Max.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Buy_Max.TabIndex = 5;
            // 
            // label_Unit_BuyMax
            // 
            this.label_Unit_BuyMax.AutoSize = true;
            this.label_Unit_BuyMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_BuyMax.Location = new System.Drawing.Point(192, 110);
            this.label_Unit_BuyMax.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label_Unit_BuyMax.Name = "label_Unit_BuyMax";
            this.label_Unit_BuyMax.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_BuyMax.TabIndex = 28;
            this.label_Unit_BuyMax.Text = "股";
            this.label_Unit_BuyMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.textBox_StockHK_Buy_OrderPrice);
            this.panel1.Controls.Add(this.numericUpDown_StockHK_Buy_OrderPrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(92, 66);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 22);
            this.panel1.TabIndex = 30;
            // 
            // textBox_StockHK_Buy_OrderPrice
            // 
            this.textBox_StockHK_Buy_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Buy_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_StockHK_Buy_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_StockHK_Buy_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_OrderPrice.Name = "textBox_StockHK_Buy_OrderPrice";
            this.textBox_StockHK_Buy_OrderPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Buy_OrderPrice.TabIndex = 3;
            this.textBox_StockHK_Buy_OrderPrice.TextChanged += new System.EventHandler(this.textBox_StockHK_Buy_OrderPrice_TextChanged);
            // 
            // numericUpDown_StockHK_Buy_OrderPrice
            // 
            this.numericUpDown_StockHK_Buy_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_StockHK_Buy_OrderPrice.DecimalPlaces = 3;
            this.numericUpDown_StockHK_Buy_OrderPrice.Location = new System.Drawing.Point(100, 0);
            this.numericUpDown_StockHK_Buy_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_StockHK_Buy_OrderPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_StockHK_Buy_OrderPrice.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_StockHK_Buy_OrderPrice.Name = "numericUpDown_StockHK_Buy_OrderPrice";
            this.numericUpDown_StockHK_Buy_OrderPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_StockHK_Buy_OrderPrice.TabIndex = 31;
            this.numericUpDown_StockHK_Buy_OrderPrice.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Buy_OrderPrice_ValueChanged);
            this.numericUpDown_StockHK_Buy_OrderPrice.Click += new System.EventHandler(this.numericUpDown_StockHK_Buy_OrderPrice_Click);
            // 
            // textBox_StockHK_Buy_Code
            // 
            this.textBox_StockHK_Buy_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Buy.SetColumnSpan(this.textBox_StockHK_Buy_Code, 2);
            this.textBox_StockHK_Buy_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Buy_Code.Font = new System.Drawing.Font("宋体", 9F);
            this.textBox_StockHK_Buy_Code.Location = new System.Drawing.Point(92, 0);
            this.textBox_StockHK_Buy_Code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Buy_Code.Name = "textBox_StockHK_Buy_Code";
            this.textBox_StockHK_Buy_Code.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Buy_Code.TabIndex = 17;
            this.textBox_StockHK_Buy_Code.TextChanged += new System.EventHandler(this.textBox_StockHK_Buy_Code_TextChanged);
            // 
            // numericUpDown_StockHK_Buy_OrderQuantity
            // 
            this.numericUpDown_StockHK_Buy_OrderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_StockHK_Buy_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_StockHK_Buy_OrderQuantity.Location = new System.Drawing.Point(192, 154);
            this.numericUpDown_StockHK_Buy_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_StockHK_Buy_OrderQuantity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_StockHK_Buy_OrderQuantity.Name = "numericUpDown_StockHK_Buy_OrderQuantity";
            this.numericUpDown_StockHK_Buy_OrderQuantity.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_StockHK_Buy_OrderQuantity.TabIndex = 32;
            this.numericUpDown_StockHK_Buy_OrderQuantity.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged);
            // 
            // checkBox_TradeStockHK_Buy_Price
            // 
            this.checkBox_TradeStockHK_Buy_Price.AutoSize = true;
            this.checkBox_TradeStockHK_Buy_Price.Checked = true;
            this.checkBox_TradeStockHK_Buy_Price.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TradeStockHK_Buy_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_TradeStockHK_Buy_Price.Location = new System.Drawing.Point(212, 66);
            this.checkBox_TradeStockHK_Buy_Price.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_TradeStockHK_Buy_Price.Name = "checkBox_TradeStockHK_Buy_Price";
            this.checkBox_TradeStockHK_Buy_Price.Size = new System.Drawing.Size(48, 22);
            this.checkBox_TradeStockHK_Buy_Price.TabIndex = 40;
            this.checkBox_TradeStockHK_Buy_Price.Text = "跟价";
            this.checkBox_TradeStockHK_Buy_Price.UseVisualStyleBackColor = true;
            this.checkBox_TradeStockHK_Buy_Price.CheckedChanged += new System.EventHandler(this.checkBox_TradeStockHK_Buy_Price_CheckedChanged);
            // 
            // tabPage_Sale_StockHK
            // 
            this.tabPage_Sale_StockHK.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Sale_StockHK.Controls.Add(this.FormTradeTable_StockHK_Sale);
            this.tabPage_Sale_StockHK.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Sale_StockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Sale_StockHK.Name = "tabPage_Sale_StockHK";
            this.tabPage_Sale_StockHK.Size = new System.Drawing.Size(277, 342);
            this.tabPage_Sale_StockHK.TabIndex = 1;
            this.tabPage_Sale_StockHK.Text = "卖出";
            // 
            // FormTradeTable_StockHK_Sale
            // 
            this.FormTradeTable_StockHK_Sale.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_StockHK_Sale.ColumnCount = 4;
            this.FormTradeTable_StockHK_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.FormTradeTable_StockHK_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormTradeTable_StockHK_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormTradeTable_StockHK_Sale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_Code, 1, 0);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Code_Sale, 0, 0);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_UnitNumber_SaleUN, 0, 5);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_StockHK_Sale_Max, 0, 4);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_OrderType_Sale, 0, 2);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_StockHK_Sale_OrderPrice, 0, 3);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_OrderPrice, 1, 3);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.comboBox_OrderType_StockHK_Sale, 1, 2);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Name_Sale, 0, 1);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_StockHK_Sale_OrderQuantity, 0, 6);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_Name, 1, 1);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_Unit, 1, 5);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_OrderQuantity, 1, 6);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Mortgagevalue_SaleMax, 3, 4);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Unit_SaleUnit, 3, 5);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Unit_SaleQuantity, 3, 6);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.button_StockHK_Sale, 0, 7);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.textBox_StockHK_Sale_Max, 1, 4);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.label_Unit_SaleMax, 2, 4);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.numericUpDown_StockHK_Sale_OrderPrice, 2, 3);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.numericUpDown_StockHK_Sale_OrderQuantity, 2, 6);
            this.FormTradeTable_StockHK_Sale.Controls.Add(this.checkBox_TradeStockHK_Sale_Price, 3, 3);
            this.FormTradeTable_StockHK_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTradeTable_StockHK_Sale.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_StockHK_Sale.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_StockHK_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_StockHK_Sale.Name = "FormTradeTable_StockHK_Sale";
            this.FormTradeTable_StockHK_Sale.RowCount = 9;
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.FormTradeTable_StockHK_Sale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_StockHK_Sale.Size = new System.Drawing.Size(277, 342);
            this.FormTradeTable_StockHK_Sale.TabIndex = 9;
            // 
            // textBox_StockHK_Sale_Code
            // 
            this.textBox_StockHK_Sale_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Sale.SetColumnSpan(this.textBox_StockHK_Sale_Code, 2);
            this.textBox_StockHK_Sale_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_Code.Location = new System.Drawing.Point(92, 0);
            this.textBox_StockHK_Sale_Code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_Code.Name = "textBox_StockHK_Sale_Code";
            this.textBox_StockHK_Sale_Code.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Sale_Code.TabIndex = 17;
            this.textBox_StockHK_Sale_Code.TextChanged += new System.EventHandler(this.textBox_StockHK_Sale_Code_TextChanged);
            // 
            // label_Code_Sale
            // 
            this.label_Code_Sale.AutoSize = true;
            this.label_Code_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Code_Sale.Location = new System.Drawing.Point(27, 0);
            this.label_Code_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Code_Sale.Name = "label_Code_Sale";
            this.label_Code_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Code_Sale.TabIndex = 14;
            this.label_Code_Sale.Text = "证券代码：";
            this.label_Code_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UnitNumber_SaleUN
            // 
            this.label_UnitNumber_SaleUN.AutoSize = true;
            this.label_UnitNumber_SaleUN.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_UnitNumber_SaleUN.Location = new System.Drawing.Point(27, 110);
            this.label_UnitNumber_SaleUN.Margin = new System.Windows.Forms.Padding(0);
            this.label_UnitNumber_SaleUN.Name = "label_UnitNumber_SaleUN";
            this.label_UnitNumber_SaleUN.Size = new System.Drawing.Size(65, 22);
            this.label_UnitNumber_SaleUN.TabIndex = 9;
            this.label_UnitNumber_SaleUN.Text = "每手股数：";
            this.label_UnitNumber_SaleUN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Sale_Max
            // 
            this.label_StockHK_Sale_Max.AutoSize = true;
            this.label_StockHK_Sale_Max.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Sale_Max.Location = new System.Drawing.Point(27, 88);
            this.label_StockHK_Sale_Max.Margin = new System.Windows.Forms.Padding(0);
            this.label_StockHK_Sale_Max.Name = "label_StockHK_Sale_Max";
            this.label_StockHK_Sale_Max.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Sale_Max.TabIndex = 8;
            this.label_StockHK_Sale_Max.Text = "最大可卖：";
            this.label_StockHK_Sale_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderType_Sale
            // 
            this.label_OrderType_Sale.AutoSize = true;
            this.label_OrderType_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_OrderType_Sale.Location = new System.Drawing.Point(27, 44);
            this.label_OrderType_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_OrderType_Sale.Name = "label_OrderType_Sale";
            this.label_OrderType_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_OrderType_Sale.TabIndex = 0;
            this.label_OrderType_Sale.Text = "报价方式：";
            this.label_OrderType_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Sale_OrderPrice
            // 
            this.label_StockHK_Sale_OrderPrice.AutoSize = true;
            this.label_StockHK_Sale_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Sale_OrderPrice.Location = new System.Drawing.Point(27, 66);
            this.label_StockHK_Sale_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_StockHK_Sale_OrderPrice.Name = "label_StockHK_Sale_OrderPrice";
            this.label_StockHK_Sale_OrderPrice.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Sale_OrderPrice.TabIndex = 2;
            this.label_StockHK_Sale_OrderPrice.Text = "卖出价格：";
            this.label_StockHK_Sale_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_StockHK_Sale_OrderPrice
            // 
            this.textBox_StockHK_Sale_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Sale_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_OrderPrice.Location = new System.Drawing.Point(92, 66);
            this.textBox_StockHK_Sale_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_OrderPrice.Name = "textBox_StockHK_Sale_OrderPrice";
            this.textBox_StockHK_Sale_OrderPrice.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Sale_OrderPrice.TabIndex = 3;
            this.textBox_StockHK_Sale_OrderPrice.TextChanged += new System.EventHandler(this.textBox_StockHK_Sale_OrderPrice_TextChanged);
            // 
            // comboBox_OrderType_StockHK_Sale
            // 
            this.FormTradeTable_StockHK_Sale.SetColumnSpan(this.comboBox_OrderType_StockHK_Sale, 2);
            this.comboBox_OrderType_StockHK_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OrderType_StockHK_Sale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockHK_Sale.FormattingEnabled = true;
            this.comboBox_OrderType_StockHK_Sale.Location = new System.Drawing.Point(92, 44);
            this.comboBox_OrderType_StockHK_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_StockHK_Sale.Name = "comboBox_OrderType_StockHK_Sale";
            this.comboBox_OrderType_StockHK_Sale.Size = new System.Drawing.Size(120, 20);
            this.comboBox_OrderType_StockHK_Sale.TabIndex = 1;
            // 
            // label_Name_Sale
            // 
            this.label_Name_Sale.AutoSize = true;
            this.label_Name_Sale.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_Name_Sale.Location = new System.Drawing.Point(27, 22);
            this.label_Name_Sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_Name_Sale.Name = "label_Name_Sale";
            this.label_Name_Sale.Size = new System.Drawing.Size(65, 22);
            this.label_Name_Sale.TabIndex = 15;
            this.label_Name_Sale.Text = "证券名称：";
            this.label_Name_Sale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_StockHK_Sale_OrderQuantity
            // 
            this.label_StockHK_Sale_OrderQuantity.AutoSize = true;
            this.label_StockHK_Sale_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_StockHK_Sale_OrderQuantity.Location = new System.Drawing.Point(27, 132);
            this.label_StockHK_Sale_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_StockHK_Sale_OrderQuantity.Name = "label_StockHK_Sale_OrderQuantity";
            this.label_StockHK_Sale_OrderQuantity.Size = new System.Drawing.Size(65, 22);
            this.label_StockHK_Sale_OrderQuantity.TabIndex = 16;
            this.label_StockHK_Sale_OrderQuantity.Text = "卖出数量：";
            this.label_StockHK_Sale_OrderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_StockHK_Sale_Name
            // 
            this.textBox_StockHK_Sale_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Sale.SetColumnSpan(this.textBox_StockHK_Sale_Name, 2);
            this.textBox_StockHK_Sale_Name.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Sale_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_Name.Enabled = false;
            this.textBox_StockHK_Sale_Name.Location = new System.Drawing.Point(92, 22);
            this.textBox_StockHK_Sale_Name.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_Name.Name = "textBox_StockHK_Sale_Name";
            this.textBox_StockHK_Sale_Name.ReadOnly = true;
            this.textBox_StockHK_Sale_Name.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Sale_Name.TabIndex = 18;
            // 
            // textBox_StockHK_Sale_Unit
            // 
            this.textBox_StockHK_Sale_Unit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTradeTable_StockHK_Sale.SetColumnSpan(this.textBox_StockHK_Sale_Unit, 2);
            this.textBox_StockHK_Sale_Unit.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Sale_Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_Unit.Enabled = false;
            this.textBox_StockHK_Sale_Unit.Location = new System.Drawing.Point(92, 110);
            this.textBox_StockHK_Sale_Unit.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_Unit.Name = "textBox_StockHK_Sale_Unit";
            this.textBox_StockHK_Sale_Unit.ReadOnly = true;
            this.textBox_StockHK_Sale_Unit.Size = new System.Drawing.Size(120, 21);
            this.textBox_StockHK_Sale_Unit.TabIndex = 21;
            // 
            // textBox_StockHK_Sale_OrderQuantity
            // 
            this.textBox_StockHK_Sale_OrderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Sale_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_OrderQuantity.Location = new System.Drawing.Point(92, 132);
            this.textBox_StockHK_Sale_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_OrderQuantity.Name = "textBox_StockHK_Sale_OrderQuantity";
            this.textBox_StockHK_Sale_OrderQuantity.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Sale_OrderQuantity.TabIndex = 22;
            this.textBox_StockHK_Sale_OrderQuantity.TextChanged += new System.EventHandler(this.textBox_StockHK_Sale_OrderQuantity_TextChanged);
            // 
            // label_Mortgagevalue_SaleMax
            // 
            this.label_Mortgagevalue_SaleMax.AutoSize = true;
            this.label_Mortgagevalue_SaleMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Mortgagevalue_SaleMax.Location = new System.Drawing.Point(212, 88);
            this.label_Mortgagevalue_SaleMax.Margin = new System.Windows.Forms.Padding(0);
            this.label_Mortgagevalue_SaleMax.Name = "label_Mortgagevalue_SaleMax";
            this.label_Mortgagevalue_SaleMax.Size = new System.Drawing.Size(65, 22);
            this.label_Mortgagevalue_SaleMax.TabIndex = 25;
            this.label_Mortgagevalue_SaleMax.Text = "含按揭价值";
            this.label_Mortgagevalue_SaleMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit_SaleUnit
            // 
            this.label_Unit_SaleUnit.AutoSize = true;
            this.label_Unit_SaleUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_SaleUnit.Location = new System.Drawing.Point(212, 110);
            this.label_Unit_SaleUnit.Margin = new System.Windows.Forms.Padding(0);
            this.label_Unit_SaleUnit.Name = "label_Unit_SaleUnit";
            this.label_Unit_SaleUnit.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_SaleUnit.TabIndex = 26;
            this.label_Unit_SaleUnit.Text = "股";
            this.label_Unit_SaleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit_SaleQuantity
            // 
            this.label_Unit_SaleQuantity.AutoSize = true;
            this.label_Unit_SaleQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_SaleQuantity.Location = new System.Drawing.Point(212, 132);
            this.label_Unit_SaleQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_Unit_SaleQuantity.Name = "label_Unit_SaleQuantity";
            this.label_Unit_SaleQuantity.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_SaleQuantity.TabIndex = 27;
            this.label_Unit_SaleQuantity.Text = "股";
            this.label_Unit_SaleQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_StockHK_Sale
            // 
            this.button_StockHK_Sale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FormTradeTable_StockHK_Sale.SetColumnSpan(this.button_StockHK_Sale, 4);
            this.button_StockHK_Sale.Location = new System.Drawing.Point(90, 164);
            this.button_StockHK_Sale.Margin = new System.Windows.Forms.Padding(90, 10, 180, 10);
            this.button_StockHK_Sale.Name = "button_StockHK_Sale";
            this.button_StockHK_Sale.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.button_StockHK_Sale.Size = new System.Drawing.Size(75, 30);
            this.button_StockHK_Sale.TabIndex = 29;
            this.button_StockHK_Sale.Text = "卖 出";
            this.button_StockHK_Sale.UseVisualStyleBackColor = true;
            this.button_StockHK_Sale.Click += new System.EventHandler(this.button_StockHK_Sale_Click);
            // 
            // textBox_StockHK_Sale_Max
            // 
            this.textBox_StockHK_Sale_Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StockHK_Sale_Max.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_StockHK_Sale_Max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_StockHK_Sale_Max.Enabled = false;
            this.textBox_StockHK_Sale_Max.Location = new System.Drawing.Point(92, 88);
            this.textBox_StockHK_Sale_Max.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_StockHK_Sale_Max.Name = "textBox_StockHK_Sale_Max";
            this.textBox_StockHK_Sale_Max.ReadOnly = true;
            this.textBox_StockHK_Sale_Max.Size = new System.Drawing.Size(100, 21);
            this.textBox_StockHK_Sale_Max.TabIndex = 5;
            // 
            // label_Unit_SaleMax
            // 
            this.label_Unit_SaleMax.AutoSize = true;
            this.label_Unit_SaleMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Unit_SaleMax.Location = new System.Drawing.Point(192, 88);
            this.label_Unit_SaleMax.Margin = new System.Windows.Forms.Padding(0);
            this.label_Unit_SaleMax.Name = "label_Unit_SaleMax";
            this.label_Unit_SaleMax.Size = new System.Drawing.Size(17, 22);
            this.label_Unit_SaleMax.TabIndex = 28;
            this.label_Unit_SaleMax.Text = "股";
            this.label_Unit_SaleMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_StockHK_Sale_OrderPrice
            // 
            this.numericUpDown_StockHK_Sale_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_StockHK_Sale_OrderPrice.DecimalPlaces = 3;
            this.numericUpDown_StockHK_Sale_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_StockHK_Sale_OrderPrice.Location = new System.Drawing.Point(192, 66);
            this.numericUpDown_StockHK_Sale_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_StockHK_Sale_OrderPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_StockHK_Sale_OrderPrice.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_StockHK_Sale_OrderPrice.Name = "numericUpDown_StockHK_Sale_OrderPrice";
            this.numericUpDown_StockHK_Sale_OrderPrice.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_StockHK_Sale_OrderPrice.TabIndex = 32;
            this.numericUpDown_StockHK_Sale_OrderPrice.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Sale_OrderPrice_ValueChanged);
            // 
            // numericUpDown_StockHK_Sale_OrderQuantity
            // 
            this.numericUpDown_StockHK_Sale_OrderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_StockHK_Sale_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDown_StockHK_Sale_OrderQuantity.Location = new System.Drawing.Point(192, 132);
            this.numericUpDown_StockHK_Sale_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_StockHK_Sale_OrderQuantity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_StockHK_Sale_OrderQuantity.Name = "numericUpDown_StockHK_Sale_OrderQuantity";
            this.numericUpDown_StockHK_Sale_OrderQuantity.Size = new System.Drawing.Size(18, 21);
            this.numericUpDown_StockHK_Sale_OrderQuantity.TabIndex = 33;
            this.numericUpDown_StockHK_Sale_OrderQuantity.ValueChanged += new System.EventHandler(this.numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged);
            // 
            // checkBox_TradeStockHK_Sale_Price
            // 
            this.checkBox_TradeStockHK_Sale_Price.AutoSize = true;
            this.checkBox_TradeStockHK_Sale_Price.Checked = true;
            this.checkBox_TradeStockHK_Sale_Price.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_TradeStockHK_Sale_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_TradeStockHK_Sale_Price.Location = new System.Drawing.Point(212, 66);
            this.checkBox_TradeStockHK_Sale_Price.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_TradeStockHK_Sale_Price.Name = "checkBox_TradeStockHK_Sale_Price";
            this.checkBox_TradeStockHK_Sale_Price.Size = new System.Drawing.Size(48, 22);
            this.checkBox_TradeStockHK_Sale_Price.TabIndex = 41;
            this.checkBox_TradeStockHK_Sale_Price.Text = "跟价";
            this.checkBox_TradeStockHK_Sale_Price.UseVisualStyleBackColor = true;
            this.checkBox_TradeStockHK_Sale_Price.CheckedChanged += new System.EventHandler(this.checkBox_TradeStockHK_Sale_Price_CheckedChanged);
            // 
            // treeView_Menu
            // 
            this.treeView_Menu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView_Menu.ItemHeight = 15;
            this.treeView_Menu.Location = new System.Drawing.Point(0, 0);
            this.treeView_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_Menu.Name = "treeView_Menu";
            this.treeView_Menu.Scrollable = false;
            this.treeView_Menu.ShowLines = false;
            this.treeView_Menu.ShowRootLines = false;
            this.treeView_Menu.Size = new System.Drawing.Size(93, 368);
            this.treeView_Menu.TabIndex = 4;
            this.treeView_Menu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_StockHK_Menu_AfterSelect);
            this.treeView_Menu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_StockHK_Menu_NodeMouseClick);
            this.treeView_Menu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_StockHK_Menu_NodeMouseClick);
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.Color.Transparent;
            this.FormLoginTable.ColumnCount = 3;
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormLoginTable.Controls.Add(this.pictureBox_Name, 0, 1);
            this.FormLoginTable.Controls.Add(this.label_userId, 0, 3);
            this.FormLoginTable.Controls.Add(this.textBox_pwd, 1, 4);
            this.FormLoginTable.Controls.Add(this.label_userPwd, 0, 4);
            this.FormLoginTable.Controls.Add(this.label_Msg, 0, 2);
            this.FormLoginTable.Controls.Add(this.button_Login, 1, 6);
            this.FormLoginTable.Controls.Add(this.checkBox_SaveUser, 2, 3);
            this.FormLoginTable.Controls.Add(this.checkBox_SavePwd, 2, 4);
            this.FormLoginTable.Controls.Add(this.lbl_historyClear, 1, 5);
            this.FormLoginTable.Controls.Add(this.cmb_userId, 1, 3);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormLoginTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormLoginTable.Location = new System.Drawing.Point(842, 0);
            this.FormLoginTable.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.RowCount = 7;
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.FormLoginTable.Size = new System.Drawing.Size(463, 368);
            this.FormLoginTable.TabIndex = 36;
            // 
            // pictureBox_Name
            // 
            this.pictureBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormLoginTable.SetColumnSpan(this.pictureBox_Name, 3);
            this.pictureBox_Name.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Name.Image")));
            this.pictureBox_Name.Location = new System.Drawing.Point(0, 20);
            this.pictureBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Name.Name = "pictureBox_Name";
            this.pictureBox_Name.Size = new System.Drawing.Size(512, 73);
            this.pictureBox_Name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Name.TabIndex = 9;
            this.pictureBox_Name.TabStop = false;
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userId.Location = new System.Drawing.Point(127, 117);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(53, 22);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名：";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd
            // 
            this.textBox_pwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_pwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_pwd.Location = new System.Drawing.Point(180, 139);
            this.textBox_pwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.PasswordChar = '*';
            this.textBox_pwd.Size = new System.Drawing.Size(180, 21);
            this.textBox_pwd.TabIndex = 5;
            // 
            // label_userPwd
            // 
            this.label_userPwd.AutoSize = true;
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userPwd.Location = new System.Drawing.Point(139, 139);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(41, 22);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码：";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.FormLoginTable.SetColumnSpan(this.label_Msg, 3);
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Msg.Location = new System.Drawing.Point(3, 93);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(506, 24);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Login
            // 
            this.button_Login.Location = new System.Drawing.Point(220, 193);
            this.button_Login.Margin = new System.Windows.Forms.Padding(40, 10, 3, 3);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(100, 40);
            this.button_Login.TabIndex = 6;
            this.button_Login.Text = "登 录";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(365, 117);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(147, 22);
            this.checkBox_SaveUser.TabIndex = 13;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(365, 139);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(147, 22);
            this.checkBox_SavePwd.TabIndex = 15;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(183, 161);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(174, 22);
            this.lbl_historyClear.TabIndex = 17;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_historyClear_MouseClick);
            // 
            // cmb_userId
            // 
            this.cmb_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_userId.FormattingEnabled = true;
            this.cmb_userId.Location = new System.Drawing.Point(180, 117);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.Size = new System.Drawing.Size(180, 20);
            this.cmb_userId.TabIndex = 18;
            this.cmb_userId.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.Leave += new System.EventHandler(this.cmb_userId_Leave);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1370, 368);
            this.panel2.TabIndex = 37;
            // 
            // FormTradeStockHK
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1370, 368);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.checkBox_quick_order_stockhk);
            this.Controls.Add(this.panel_StockHK_Trade);
            this.Controls.Add(this.treeView_Menu);
            this.Controls.Add(this.panel2);
            this.Name = "FormTradeStockHK";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.Text = "港股交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeHK_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeHK_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeHK_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTradeStockHK_KeyUp);
            this.panel_StockHK_Trade.ResumeLayout(false);
            this.FormTradeTable_StockHK_Account.ResumeLayout(false);
            this.FormTradeTable_StockHK_Account.PerformLayout();
            this.tabControl_StockHK_Trade.ResumeLayout(false);
            this.tabPage_Buy_StockHK.ResumeLayout(false);
            this.FormTradeTable_StockHK_Buy.ResumeLayout(false);
            this.FormTradeTable_StockHK_Buy.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Buy_OrderPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Buy_OrderQuantity)).EndInit();
            this.tabPage_Sale_StockHK.ResumeLayout(false);
            this.FormTradeTable_StockHK_Sale.ResumeLayout(false);
            this.FormTradeTable_StockHK_Sale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Sale_OrderPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StockHK_Sale_OrderQuantity)).EndInit();
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
