namespace VelnoVik
{
    partial class FormTradeStrategyOld
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormLoginTable = new System.Windows.Forms.TableLayoutPanel();
            this.cmb_userId = new System.Windows.Forms.ComboBox();
            this.checkBox_SavePwd = new System.Windows.Forms.CheckBox();
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_pwd = new System.Windows.Forms.TextBox();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.label_Msg = new System.Windows.Forms.Label();
            this.checkBox_SaveUser = new System.Windows.Forms.CheckBox();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.lbl_Exit = new System.Windows.Forms.LinkLabel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.checkBox_quick_order_strategy = new System.Windows.Forms.CheckBox();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.label_contractNo = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_validate = new System.Windows.Forms.Label();
            this.comboBox_contract = new System.Windows.Forms.ComboBox();
            this.comboBox_ValidDate_TradeFutures_1 = new System.Windows.Forms.ComboBox();
            this.label_orderType = new System.Windows.Forms.Label();
            this.comboBox_OrderType_TradeFutures_1 = new System.Windows.Forms.ComboBox();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new System.Windows.Forms.TextBox();
            this.numericUpDown_orderQuantity = new System.Windows.Forms.NumericUpDown();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new System.Windows.Forms.TextBox();
            this.numericUpDown_OrderPrice = new System.Windows.Forms.NumericUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.checkBox_FollowPrice = new System.Windows.Forms.CheckBox();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.panel_buttonSale = new System.Windows.Forms.Panel();
            this.label_salePrice = new System.Windows.Forms.Label();
            this.label_lineSale = new System.Windows.Forms.Label();
            this.label_sale = new System.Windows.Forms.Label();
            this.panel_buttonBuy = new System.Windows.Forms.Panel();
            this.label_buyPrice = new System.Windows.Forms.Label();
            this.label_lineBuy = new System.Windows.Forms.Label();
            this.label_buy = new System.Windows.Forms.Label();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.comboBox_KaiPing_Buy = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_direct = new BaseLib.ZDTextBoxTouMing();
            this.FormLoginTable.SuspendLayout();
            this.panel_trade.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_orderQuantity)).BeginInit();
            this.panel_OrderPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OrderPrice)).BeginInit();
            this.panel_buttons.SuspendLayout();
            this.panel_buttonSale.SuspendLayout();
            this.panel_buttonBuy.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.SystemColors.Control;
            this.FormLoginTable.ColumnCount = 4;
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.FormLoginTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormLoginTable.Controls.Add(this.cmb_userId, 1, 0);
            this.FormLoginTable.Controls.Add(this.checkBox_SavePwd, 2, 1);
            this.FormLoginTable.Controls.Add(this.label_userId, 0, 0);
            this.FormLoginTable.Controls.Add(this.textBox_pwd, 1, 1);
            this.FormLoginTable.Controls.Add(this.label_userPwd, 0, 1);
            this.FormLoginTable.Controls.Add(this.button_Login, 3, 0);
            this.FormLoginTable.Controls.Add(this.label_Msg, 3, 2);
            this.FormLoginTable.Controls.Add(this.checkBox_SaveUser, 2, 0);
            this.FormLoginTable.Controls.Add(this.lbl_historyClear, 1, 2);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormLoginTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormLoginTable.Location = new System.Drawing.Point(0, 83);
            this.FormLoginTable.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.RowCount = 4;
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.FormLoginTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormLoginTable.Size = new System.Drawing.Size(617, 75);
            this.FormLoginTable.TabIndex = 14;
            // 
            // cmb_userId
            // 
            this.cmb_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_userId.FormattingEnabled = true;
            this.cmb_userId.Location = new System.Drawing.Point(180, 0);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.Size = new System.Drawing.Size(100, 20);
            this.cmb_userId.TabIndex = 21;
            this.cmb_userId.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.Leave += new System.EventHandler(this.cmb_userId_Leave);
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(285, 24);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(75, 24);
            this.checkBox_SavePwd.TabIndex = 18;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userId.Location = new System.Drawing.Point(127, 0);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(53, 24);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名：";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd
            // 
            this.textBox_pwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_pwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_pwd.Location = new System.Drawing.Point(180, 24);
            this.textBox_pwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.PasswordChar = '*';
            this.textBox_pwd.Size = new System.Drawing.Size(100, 21);
            this.textBox_pwd.TabIndex = 4;
            // 
            // label_userPwd
            // 
            this.label_userPwd.AutoSize = true;
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_userPwd.Location = new System.Drawing.Point(139, 24);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(41, 24);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码：";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Login
            // 
            this.button_Login.Location = new System.Drawing.Point(435, 3);
            this.button_Login.Margin = new System.Windows.Forms.Padding(75, 3, 3, 3);
            this.button_Login.Name = "button_Login";
            this.FormLoginTable.SetRowSpan(this.button_Login, 2);
            this.button_Login.Size = new System.Drawing.Size(80, 40);
            this.button_Login.TabIndex = 6;
            this.button_Login.Text = "登 录";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // label_Msg
            // 
            this.label_Msg.AutoSize = true;
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Msg.Location = new System.Drawing.Point(373, 48);
            this.label_Msg.Margin = new System.Windows.Forms.Padding(13, 0, 3, 0);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(241, 12);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(285, 0);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(75, 24);
            this.checkBox_SaveUser.TabIndex = 5;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(183, 48);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(94, 24);
            this.lbl_historyClear.TabIndex = 20;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_historyClear_MouseClick);
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.lbl_Exit);
            this.panel_trade.Controls.Add(this.panel_quickorder);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(0, 4);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Size = new System.Drawing.Size(1129, 79);
            this.panel_trade.TabIndex = 2;
            // 
            // lbl_Exit
            // 
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
            this.lbl_Exit.Location = new System.Drawing.Point(5, 4);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new System.Drawing.Size(53, 12);
            this.lbl_Exit.TabIndex = 15;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Exit_MouseClick);
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_strategy);
            this.panel_quickorder.Location = new System.Drawing.Point(0, 21);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new System.Drawing.Size(82, 53);
            this.panel_quickorder.TabIndex = 12;
            // 
            // checkBox_quick_order_strategy
            // 
            this.checkBox_quick_order_strategy.AutoSize = true;
            this.checkBox_quick_order_strategy.Location = new System.Drawing.Point(5, 3);
            this.checkBox_quick_order_strategy.Name = "checkBox_quick_order_strategy";
            this.checkBox_quick_order_strategy.Size = new System.Drawing.Size(72, 16);
            this.checkBox_quick_order_strategy.TabIndex = 44;
            this.checkBox_quick_order_strategy.TabStop = false;
            this.checkBox_quick_order_strategy.Text = "快速下单";
            this.checkBox_quick_order_strategy.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_strategy.Click += new System.EventHandler(this.checkBox_quick_order_strategy_Click);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 8;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_contractNo, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_validate, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_contract, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_ValidDate_TradeFutures_1, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 4, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_buttons, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Buy, 2, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(82, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 4;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1043, 75);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // label_contractNo
            // 
            this.label_contractNo.AutoSize = true;
            this.label_contractNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_contractNo.Location = new System.Drawing.Point(3, 0);
            this.label_contractNo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_contractNo.Name = "label_contractNo";
            this.label_contractNo.Size = new System.Drawing.Size(29, 22);
            this.label_contractNo.TabIndex = 14;
            this.label_contractNo.Text = "合约";
            this.label_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Location = new System.Drawing.Point(116, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(35, 22);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_validate
            // 
            this.label_validate.AutoSize = true;
            this.label_validate.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_validate.Location = new System.Drawing.Point(456, 0);
            this.label_validate.Margin = new System.Windows.Forms.Padding(0);
            this.label_validate.Name = "label_validate";
            this.label_validate.Size = new System.Drawing.Size(53, 22);
            this.label_validate.TabIndex = 53;
            this.label_validate.Text = "有效日期";
            this.label_validate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_contract
            // 
            this.comboBox_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_contract.FormattingEnabled = true;
            this.comboBox_contract.Location = new System.Drawing.Point(0, 22);
            this.comboBox_contract.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_contract.Name = "comboBox_contract";
            this.comboBox_contract.Size = new System.Drawing.Size(114, 20);
            this.comboBox_contract.TabIndex = 102;
            this.comboBox_contract.TabStop = false;
            this.comboBox_contract.SelectedIndexChanged += new System.EventHandler(this.comboBox_contract_SelectedIndexChanged);
            // 
            // comboBox_ValidDate_TradeFutures_1
            // 
            this.comboBox_ValidDate_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValidDate_TradeFutures_1.FormattingEnabled = true;
            this.comboBox_ValidDate_TradeFutures_1.Location = new System.Drawing.Point(456, 22);
            this.comboBox_ValidDate_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_1.Name = "comboBox_ValidDate_TradeFutures_1";
            this.comboBox_ValidDate_TradeFutures_1.Size = new System.Drawing.Size(80, 20);
            this.comboBox_ValidDate_TradeFutures_1.TabIndex = 108;
            this.comboBox_ValidDate_TradeFutures_1.TabStop = false;
            // 
            // label_orderType
            // 
            this.label_orderType.AutoSize = true;
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderType.Location = new System.Drawing.Point(220, 0);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(53, 22);
            this.label_orderType.TabIndex = 47;
            this.label_orderType.Text = "订单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            this.comboBox_OrderType_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_1.FormattingEnabled = true;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(220, 22);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(80, 20);
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 105;
            this.comboBox_OrderType_TradeFutures_1.TabStop = false;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Location = new System.Drawing.Point(302, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(53, 22);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Location = new System.Drawing.Point(389, 22);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new System.Drawing.Size(65, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.Size = new System.Drawing.Size(50, 21);
            this.textBox_orderQuantity.TabIndex = 107;
            this.textBox_orderQuantity.TabStop = false;
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_orderQuantity.DecimalPlaces = 3;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(51, 2);
            this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderQuantity.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_orderQuantity.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 21);
            this.numericUpDown_orderQuantity.TabIndex = 32;
            this.numericUpDown_orderQuantity.TabStop = false;
            this.numericUpDown_orderQuantity.ValueChanged += new System.EventHandler(this.numericUpDown_orderQuantity_ValueChanged);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Location = new System.Drawing.Point(302, 22);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new System.Drawing.Size(87, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.Size = new System.Drawing.Size(70, 21);
            this.textBox_OrderPrice.TabIndex = 106;
            this.textBox_OrderPrice.TabStop = false;
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_OrderPrice.DecimalPlaces = 3;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(71, 2);
            this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderPrice.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown_OrderPrice.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 21);
            this.numericUpDown_OrderPrice.TabIndex = 31;
            this.numericUpDown_OrderPrice.TabStop = false;
            this.numericUpDown_OrderPrice.ValueChanged += new System.EventHandler(this.numericUpDown_OrderPrice_ValueChanged);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Location = new System.Drawing.Point(389, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(53, 22);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(302, 44);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(48, 22);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.TabStop = false;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.panel_buttonSale);
            this.panel_buttons.Controls.Add(this.panel_buttonBuy);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(541, 3);
            this.panel_buttons.Name = "panel_buttons";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_buttons, 3);
            this.panel_buttons.Size = new System.Drawing.Size(533, 60);
            this.panel_buttons.TabIndex = 61;
            // 
            // panel_buttonSale
            // 
            this.panel_buttonSale.BackColor = System.Drawing.Color.Green;
            this.panel_buttonSale.Controls.Add(this.label_salePrice);
            this.panel_buttonSale.Controls.Add(this.label_lineSale);
            this.panel_buttonSale.Controls.Add(this.label_sale);
            this.panel_buttonSale.Location = new System.Drawing.Point(115, 3);
            this.panel_buttonSale.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonSale.Name = "panel_buttonSale";
            this.panel_buttonSale.Size = new System.Drawing.Size(84, 54);
            this.panel_buttonSale.TabIndex = 1;
            this.panel_buttonSale.Tag = "9999";
            this.panel_buttonSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonSale_MouseUp);
            // 
            // label_salePrice
            // 
            this.label_salePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_salePrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_salePrice.Location = new System.Drawing.Point(4, 29);
            this.label_salePrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_salePrice.Name = "label_salePrice";
            this.label_salePrice.Size = new System.Drawing.Size(77, 24);
            this.label_salePrice.TabIndex = 2;
            this.label_salePrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_salePrice.Visible = false;
            this.label_salePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_salePrice_MouseUp);
            // 
            // label_lineSale
            // 
            this.label_lineSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineSale.Location = new System.Drawing.Point(0, 27);
            this.label_lineSale.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineSale.Name = "label_lineSale";
            this.label_lineSale.Size = new System.Drawing.Size(84, 2);
            this.label_lineSale.TabIndex = 1;
            this.label_lineSale.Visible = false;
            this.label_lineSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineSale_MouseUp);
            // 
            // label_sale
            // 
            this.label_sale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_sale.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_sale.Location = new System.Drawing.Point(3, 15);
            this.label_sale.Margin = new System.Windows.Forms.Padding(0);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new System.Drawing.Size(79, 25);
            this.label_sale.TabIndex = 0;
            this.label_sale.Text = "卖出(S)";
            this.label_sale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_sale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_sale_MouseUp);
            // 
            // panel_buttonBuy
            // 
            this.panel_buttonBuy.BackColor = System.Drawing.Color.Red;
            this.panel_buttonBuy.Controls.Add(this.label_buyPrice);
            this.panel_buttonBuy.Controls.Add(this.label_lineBuy);
            this.panel_buttonBuy.Controls.Add(this.label_buy);
            this.panel_buttonBuy.Location = new System.Drawing.Point(23, 3);
            this.panel_buttonBuy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttonBuy.Name = "panel_buttonBuy";
            this.panel_buttonBuy.Size = new System.Drawing.Size(84, 54);
            this.panel_buttonBuy.TabIndex = 0;
            this.panel_buttonBuy.Tag = "9999";
            this.panel_buttonBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_buttonBuy_MouseUp);
            // 
            // label_buyPrice
            // 
            this.label_buyPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_buyPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buyPrice.Location = new System.Drawing.Point(4, 29);
            this.label_buyPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_buyPrice.Name = "label_buyPrice";
            this.label_buyPrice.Size = new System.Drawing.Size(77, 24);
            this.label_buyPrice.TabIndex = 2;
            this.label_buyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buyPrice.Visible = false;
            this.label_buyPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buyPrice_MouseUp);
            // 
            // label_lineBuy
            // 
            this.label_lineBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lineBuy.Location = new System.Drawing.Point(0, 27);
            this.label_lineBuy.Margin = new System.Windows.Forms.Padding(0);
            this.label_lineBuy.Name = "label_lineBuy";
            this.label_lineBuy.Size = new System.Drawing.Size(84, 2);
            this.label_lineBuy.TabIndex = 1;
            this.label_lineBuy.Visible = false;
            this.label_lineBuy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_lineBuy_MouseUp);
            // 
            // label_buy
            // 
            this.label_buy.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_buy.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_buy.Location = new System.Drawing.Point(3, 15);
            this.label_buy.Margin = new System.Windows.Forms.Padding(0);
            this.label_buy.Name = "label_buy";
            this.label_buy.Size = new System.Drawing.Size(79, 25);
            this.label_buy.TabIndex = 0;
            this.label_buy.Text = "买入(B)";
            this.label_buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_buy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_buy_MouseUp);
            // 
            // label_kaiping
            // 
            this.label_kaiping.AutoSize = true;
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_kaiping.Location = new System.Drawing.Point(161, 0);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(35, 22);
            this.label_kaiping.TabIndex = 62;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_KaiPing_Buy
            // 
            this.comboBox_KaiPing_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_KaiPing_Buy.FormattingEnabled = true;
            this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(158, 22);
            this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
            this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(60, 20);
            this.comboBox_KaiPing_Buy.TabIndex = 104;
            this.comboBox_KaiPing_Buy.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1129, 154);
            this.panel1.TabIndex = 15;
            // 
            // textBox_direct
            // 
            this.textBox_direct.BackColor = System.Drawing.Color.Transparent;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.Location = new System.Drawing.Point(116, 22);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = true;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.Size = new System.Drawing.Size(42, 22);
            this.textBox_direct.TabIndex = 109;
            this.textBox_direct.TextChanged += new System.EventHandler(this.textBox_direct_TextChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            // 
            // FormTradeStrategyOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 158);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Name = "FormTradeStrategyOld";
            this.Text = "策略交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeStrategyOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeStrategyOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeStrategyOld_Load);
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            this.panel_trade.ResumeLayout(false);
            this.panel_trade.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderQuantity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_orderQuantity)).EndInit();
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_OrderPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OrderPrice)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            this.panel_buttonSale.ResumeLayout(false);
            this.panel_buttonBuy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.CheckBox checkBox_quick_order_strategy;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Label label_contractNo;
        private System.Windows.Forms.Label label_direct;
        private BaseLib.ZDTextBoxTouMing textBox_direct;
        private System.Windows.Forms.Label label_validate;
        private System.Windows.Forms.ComboBox comboBox_contract;
        private System.Windows.Forms.ComboBox comboBox_ValidDate_TradeFutures_1;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.ComboBox comboBox_OrderType_TradeFutures_1;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.TextBox textBox_orderQuantity;
        private System.Windows.Forms.NumericUpDown numericUpDown_orderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.TextBox textBox_OrderPrice;
        private System.Windows.Forms.NumericUpDown numericUpDown_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.CheckBox checkBox_FollowPrice;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.Panel panel_buttonSale;
        private System.Windows.Forms.Label label_salePrice;
        private System.Windows.Forms.Label label_lineSale;
        private System.Windows.Forms.Label label_sale;
        private System.Windows.Forms.Panel panel_buttonBuy;
        private System.Windows.Forms.Label label_buyPrice;
        private System.Windows.Forms.Label label_lineBuy;
        private System.Windows.Forms.Label label_buy;
        private System.Windows.Forms.Label label_kaiping;
        private System.Windows.Forms.ComboBox comboBox_KaiPing_Buy;
        private System.Windows.Forms.TableLayoutPanel FormLoginTable;
        private System.Windows.Forms.Label label_userId;
        private System.Windows.Forms.TextBox textBox_pwd;
        private System.Windows.Forms.Label label_userPwd;
        private System.Windows.Forms.CheckBox checkBox_SaveUser;
        private System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private System.Windows.Forms.CheckBox checkBox_SavePwd;
        private System.Windows.Forms.LinkLabel lbl_historyClear;
        private System.Windows.Forms.ComboBox cmb_userId;
        private System.Windows.Forms.Panel panel1;

    }
}
