namespace VelnoVik
{
    partial class FormStrategyLogin
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
            this.label_TradeServer = new System.Windows.Forms.Label();
            this.label_username_In = new System.Windows.Forms.Label();
            this.label_pwd_In = new System.Windows.Forms.Label();
            this.checkBox_SavePwd_in = new System.Windows.Forms.CheckBox();
            this.checkBox_SaveUser_in = new System.Windows.Forms.CheckBox();
            this.comboBox_TradeServer = new BaseLib.ZDComboBoxBack();
            this.textBox_pwd_in = new BaseLib.ZDTextBoxBack();
            this.label_MsgInner = new System.Windows.Forms.Label();
            this.tableLayoutPanel_in = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel_lbl_historyClear_in = new System.Windows.Forms.LinkLabel();
            this.cmb_userId_in = new BaseLib.ZDComboBoxBack();
            this.label_clearPwd_in = new System.Windows.Forms.LinkLabel();
            this.panel_loginBtnIn = new System.Windows.Forms.Panel();
            this.btn_cancelIn = new BaseLib.ZDButton();
            this.btn_ChangeLogIn = new BaseLib.ZDButton();
            this.btn_LoginIn = new BaseLib.ZDButton();
            this.tab_Login = new BaseLib.TabControlEx();
            this.tabPage_out = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_loginUserOut = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label_loginUserOut = new System.Windows.Forms.Label();
            this.tableLayoutPanel_out = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_historyClear_out = new System.Windows.Forms.LinkLabel();
            this.cmb_userId_out = new BaseLib.ZDComboBoxBack();
            this.label_msgOut = new System.Windows.Forms.Label();
            this.label_pwd_out = new System.Windows.Forms.Label();
            this.label_username_out = new System.Windows.Forms.Label();
            this.textBox_pwd_out = new BaseLib.ZDTextBoxBack();
            this.checkBox_SaveUser_out = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd_out = new System.Windows.Forms.CheckBox();
            this.panel_loginBtnOut = new System.Windows.Forms.Panel();
            this.btn_cancelout = new BaseLib.ZDButton();
            this.btn_ChangeLogOut = new BaseLib.ZDButton();
            this.btn_OutLogin = new BaseLib.ZDButton();
            this.label_clearPwd_out = new System.Windows.Forms.LinkLabel();
            this.tabPage_in = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_loginUserIn = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label_loginUserIn = new System.Windows.Forms.Label();
            this.tabPage_spot = new System.Windows.Forms.TabPage();
            this.panel_loginUserSpot = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label_loginUserSpot = new System.Windows.Forms.Label();
            this.tableLayoutPanel_spot = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_historyClear_spot = new System.Windows.Forms.LinkLabel();
            this.cmb_userId_spot = new BaseLib.ZDComboBoxBack();
            this.label_msgSpot = new System.Windows.Forms.Label();
            this.label_pwd_spot = new System.Windows.Forms.Label();
            this.label_username_spot = new System.Windows.Forms.Label();
            this.textBox_pwd_spot = new BaseLib.ZDTextBoxBack();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_TradeServer_spot = new BaseLib.ZDComboBoxBack();
            this.checkBox_SaveUser_spot = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd_spot = new System.Windows.Forms.CheckBox();
            this.panel_loginBtnSpot = new System.Windows.Forms.Panel();
            this.btn_cancelSpot = new BaseLib.ZDButton();
            this.btn_ChangeLogSpot = new BaseLib.ZDButton();
            this.btn_LoginSpot = new BaseLib.ZDButton();
            this.label_clearPwd_spot = new System.Windows.Forms.LinkLabel();
            this.tabPage_stockHA = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_loginUserStockHK = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label_loginUserStockHK = new System.Windows.Forms.Label();
            this.tableLayoutPanel_stockhk = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_historyClear_stockhk = new System.Windows.Forms.LinkLabel();
            this.cmb_userId_stockhk = new BaseLib.ZDComboBoxBack();
            this.label_msg_stockhk = new System.Windows.Forms.Label();
            this.label_pwd_stockhk = new System.Windows.Forms.Label();
            this.label_username_stockhk = new System.Windows.Forms.Label();
            this.textBox_pwd_stockhk = new BaseLib.ZDTextBoxBack();
            this.checkBox_SaveUser_stockhk = new System.Windows.Forms.CheckBox();
            this.checkBox_SavePwd_stockhk = new System.Windows.Forms.CheckBox();
            this.panel_loginBtnSTockHK = new System.Windows.Forms.Panel();
            this.btn_cancel_stockhk = new BaseLib.ZDButton();
            this.btn_ChangeLoginStockHA = new BaseLib.ZDButton();
            this.btn_login_stockhk = new BaseLib.ZDButton();
            this.label_clearPwd_stockhk = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel_in.SuspendLayout();
            this.panel_loginBtnIn.SuspendLayout();
            this.tab_Login.SuspendLayout();
            this.tabPage_out.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_loginUserOut.SuspendLayout();
            this.tableLayoutPanel_out.SuspendLayout();
            this.panel_loginBtnOut.SuspendLayout();
            this.tabPage_in.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_loginUserIn.SuspendLayout();
            this.tabPage_spot.SuspendLayout();
            this.panel_loginUserSpot.SuspendLayout();
            this.tableLayoutPanel_spot.SuspendLayout();
            this.panel_loginBtnSpot.SuspendLayout();
            this.tabPage_stockHA.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_loginUserStockHK.SuspendLayout();
            this.tableLayoutPanel_stockhk.SuspendLayout();
            this.panel_loginBtnSTockHK.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_TradeServer
            // 
            this.label_TradeServer.AutoSize = true;
            this.label_TradeServer.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_TradeServer.Location = new System.Drawing.Point(9, 25);
            this.label_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.label_TradeServer.Name = "label_TradeServer";
            this.label_TradeServer.Size = new System.Drawing.Size(77, 25);
            this.label_TradeServer.TabIndex = 12;
            this.label_TradeServer.Text = "交易服务器：";
            this.label_TradeServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_username_In
            // 
            this.label_username_In.AutoSize = true;
            this.label_username_In.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_username_In.Location = new System.Drawing.Point(33, 50);
            this.label_username_In.Margin = new System.Windows.Forms.Padding(0);
            this.label_username_In.Name = "label_username_In";
            this.label_username_In.Size = new System.Drawing.Size(53, 25);
            this.label_username_In.TabIndex = 2;
            this.label_username_In.Text = "用户名：";
            this.label_username_In.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_pwd_In
            // 
            this.label_pwd_In.AutoSize = true;
            this.label_pwd_In.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_pwd_In.Location = new System.Drawing.Point(45, 75);
            this.label_pwd_In.Margin = new System.Windows.Forms.Padding(0);
            this.label_pwd_In.Name = "label_pwd_In";
            this.label_pwd_In.Size = new System.Drawing.Size(41, 25);
            this.label_pwd_In.TabIndex = 4;
            this.label_pwd_In.Text = "密码：";
            this.label_pwd_In.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_SavePwd_in
            // 
            this.checkBox_SavePwd_in.AutoSize = true;
            this.checkBox_SavePwd_in.Location = new System.Drawing.Point(192, 100);
            this.checkBox_SavePwd_in.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd_in.Name = "checkBox_SavePwd_in";
            this.checkBox_SavePwd_in.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SavePwd_in.TabIndex = 11;
            this.checkBox_SavePwd_in.Text = "记住密码";
            this.checkBox_SavePwd_in.UseVisualStyleBackColor = true;
            // 
            // checkBox_SaveUser_in
            // 
            this.checkBox_SaveUser_in.AutoSize = true;
            this.checkBox_SaveUser_in.Location = new System.Drawing.Point(91, 100);
            this.checkBox_SaveUser_in.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser_in.Name = "checkBox_SaveUser_in";
            this.checkBox_SaveUser_in.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SaveUser_in.TabIndex = 5;
            this.checkBox_SaveUser_in.Text = "记住用户";
            this.checkBox_SaveUser_in.UseVisualStyleBackColor = true;
            // 
            // comboBox_TradeServer
            // 
            this.comboBox_TradeServer.arc = 4;
            this.comboBox_TradeServer.BackColor = System.Drawing.Color.White;
            this.comboBox_TradeServer.Color1 = System.Drawing.Color.White;
            this.comboBox_TradeServer.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_TradeServer.Color3 = System.Drawing.Color.White;
            this.comboBox_TradeServer.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_TradeServer.ColorBorder = System.Drawing.Color.White;
            this.comboBox_TradeServer.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_in.SetColumnSpan(this.comboBox_TradeServer, 2);
            this.comboBox_TradeServer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_TradeServer.DropDownHeight = 200;
            this.comboBox_TradeServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TradeServer.DropDownWidth = 201;
            this.comboBox_TradeServer.IsDroppedDown = false;
            this.comboBox_TradeServer.Location = new System.Drawing.Point(86, 25);
            this.comboBox_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_TradeServer.MaxDropDownItems = 8;
            this.comboBox_TradeServer.Name = "comboBox_TradeServer";
            this.comboBox_TradeServer.ReadOnly = false;
            this.comboBox_TradeServer.SelectedIndex = -1;
            this.comboBox_TradeServer.SelectedItem = null;
            this.comboBox_TradeServer.Size = new System.Drawing.Size(201, 22);
            this.comboBox_TradeServer.Soreted = false;
            this.comboBox_TradeServer.TabIndex = 31;
            this.comboBox_TradeServer.SelectedIndexChanged += new System.EventHandler(this.comboBox_TradeServer_SelectedIndexChanged);
            // 
            // textBox_pwd_in
            // 
            this.textBox_pwd_in.AutoSelectDigit = false;
            this.textBox_pwd_in.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd_in.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd_in.CanFuShu = false;
            this.tableLayoutPanel_in.SetColumnSpan(this.textBox_pwd_in, 2);
            this.textBox_pwd_in.isFocusedAutoTrimDot = false;
            this.textBox_pwd_in.IsIntData = true;
            this.textBox_pwd_in.IsLock = false;
            this.textBox_pwd_in.Location = new System.Drawing.Point(86, 75);
            this.textBox_pwd_in.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_in.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_pwd_in.MouseWheelChangeValue = false;
            this.textBox_pwd_in.MultiLine = false;
            this.textBox_pwd_in.Name = "textBox_pwd_in";
            this.textBox_pwd_in.needSelectAll = false;
            this.textBox_pwd_in.PassworChar = '*';
            this.textBox_pwd_in.ReadOnly = false;
            this.textBox_pwd_in.Size = new System.Drawing.Size(201, 24);
            this.textBox_pwd_in.stockInfo = null;
            this.textBox_pwd_in.TabIndex = 33;
            // 
            // label_MsgInner
            // 
            this.label_MsgInner.AutoSize = true;
            this.tableLayoutPanel_in.SetColumnSpan(this.label_MsgInner, 4);
            this.label_MsgInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_MsgInner.Location = new System.Drawing.Point(0, 0);
            this.label_MsgInner.Margin = new System.Windows.Forms.Padding(0);
            this.label_MsgInner.Name = "label_MsgInner";
            this.label_MsgInner.Size = new System.Drawing.Size(330, 25);
            this.label_MsgInner.TabIndex = 10;
            this.label_MsgInner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_in
            // 
            this.tableLayoutPanel_in.ColumnCount = 4;
            this.tableLayoutPanel_in.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel_in.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel_in.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel_in.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_in.Controls.Add(this.linkLabel_lbl_historyClear_in, 1, 5);
            this.tableLayoutPanel_in.Controls.Add(this.cmb_userId_in, 1, 2);
            this.tableLayoutPanel_in.Controls.Add(this.label_MsgInner, 0, 0);
            this.tableLayoutPanel_in.Controls.Add(this.label_pwd_In, 0, 3);
            this.tableLayoutPanel_in.Controls.Add(this.label_username_In, 0, 2);
            this.tableLayoutPanel_in.Controls.Add(this.textBox_pwd_in, 1, 3);
            this.tableLayoutPanel_in.Controls.Add(this.label_TradeServer, 0, 1);
            this.tableLayoutPanel_in.Controls.Add(this.comboBox_TradeServer, 1, 1);
            this.tableLayoutPanel_in.Controls.Add(this.checkBox_SaveUser_in, 1, 4);
            this.tableLayoutPanel_in.Controls.Add(this.checkBox_SavePwd_in, 2, 4);
            this.tableLayoutPanel_in.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_in.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_in.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_in.Name = "tableLayoutPanel_in";
            this.tableLayoutPanel_in.RowCount = 6;
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel_in.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_in.Size = new System.Drawing.Size(321, 137);
            this.tableLayoutPanel_in.TabIndex = 16;
            // 
            // linkLabel_lbl_historyClear_in
            // 
            this.tableLayoutPanel_in.SetColumnSpan(this.linkLabel_lbl_historyClear_in, 2);
            this.linkLabel_lbl_historyClear_in.LinkColor = System.Drawing.Color.Red;
            this.linkLabel_lbl_historyClear_in.Location = new System.Drawing.Point(89, 118);
            this.linkLabel_lbl_historyClear_in.Name = "linkLabel_lbl_historyClear_in";
            this.linkLabel_lbl_historyClear_in.Size = new System.Drawing.Size(228, 16);
            this.linkLabel_lbl_historyClear_in.TabIndex = 34;
            this.linkLabel_lbl_historyClear_in.TabStop = true;
            this.linkLabel_lbl_historyClear_in.Text = "清除历史纪录";
            this.linkLabel_lbl_historyClear_in.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_lbl_historyClear_in.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_lbl_historyClear_in_LinkClicked);
            // 
            // cmb_userId_in
            // 
            this.cmb_userId_in.arc = 4;
            this.cmb_userId_in.BackColor = System.Drawing.Color.White;
            this.cmb_userId_in.Color1 = System.Drawing.Color.White;
            this.cmb_userId_in.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId_in.Color3 = System.Drawing.Color.White;
            this.cmb_userId_in.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId_in.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId_in.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_in.SetColumnSpan(this.cmb_userId_in, 2);
            this.cmb_userId_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_userId_in.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId_in.DropDownHeight = 200;
            this.cmb_userId_in.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId_in.DropDownWidth = 201;
            this.cmb_userId_in.IsDroppedDown = false;
            this.cmb_userId_in.Location = new System.Drawing.Point(86, 50);
            this.cmb_userId_in.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId_in.MaxDropDownItems = 8;
            this.cmb_userId_in.Name = "cmb_userId_in";
            this.cmb_userId_in.ReadOnly = false;
            this.cmb_userId_in.SelectedIndex = -1;
            this.cmb_userId_in.SelectedItem = null;
            this.cmb_userId_in.Size = new System.Drawing.Size(201, 25);
            this.cmb_userId_in.Soreted = false;
            this.cmb_userId_in.TabIndex = 32;
            this.cmb_userId_in.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_in_SelectedIndexChanged);
            // 
            // label_clearPwd_in
            // 
            this.label_clearPwd_in.AutoSize = true;
            this.label_clearPwd_in.LinkColor = System.Drawing.Color.Red;
            this.label_clearPwd_in.Location = new System.Drawing.Point(3, 0);
            this.label_clearPwd_in.Name = "label_clearPwd_in";
            this.label_clearPwd_in.Size = new System.Drawing.Size(53, 12);
            this.label_clearPwd_in.TabIndex = 34;
            this.label_clearPwd_in.TabStop = true;
            this.label_clearPwd_in.Text = "清除密码";
            this.label_clearPwd_in.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_clearPwd_in.Visible = false;
            this.label_clearPwd_in.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_clearPwd_in_LinkClicked);
            // 
            // panel_loginBtnIn
            // 
            this.panel_loginBtnIn.Controls.Add(this.btn_cancelIn);
            this.panel_loginBtnIn.Controls.Add(this.btn_ChangeLogIn);
            this.panel_loginBtnIn.Controls.Add(this.btn_LoginIn);
            this.panel_loginBtnIn.Controls.Add(this.label_clearPwd_in);
            this.panel_loginBtnIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_loginBtnIn.Location = new System.Drawing.Point(0, 137);
            this.panel_loginBtnIn.Name = "panel_loginBtnIn";
            this.panel_loginBtnIn.Size = new System.Drawing.Size(321, 70);
            this.panel_loginBtnIn.TabIndex = 16;
            // 
            // btn_cancelIn
            // 
            this.btn_cancelIn.alpha = 255;
            this.btn_cancelIn.arc = 2;
            this.btn_cancelIn.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancelIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancelIn.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancelIn.Location = new System.Drawing.Point(177, 17);
            this.btn_cancelIn.Name = "btn_cancelIn";
            this.btn_cancelIn.needDrawXuXian = false;
            this.btn_cancelIn.Size = new System.Drawing.Size(87, 42);
            this.btn_cancelIn.TabIndex = 36;
            this.btn_cancelIn.Text = "退 出";
            this.btn_cancelIn.UseVisualStyleBackColor = true;
            this.btn_cancelIn.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ChangeLogIn
            // 
            this.btn_ChangeLogIn.alpha = 255;
            this.btn_ChangeLogIn.arc = 2;
            this.btn_ChangeLogIn.BorderColor = System.Drawing.Color.Silver;
            this.btn_ChangeLogIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ChangeLogIn.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_ChangeLogIn.Location = new System.Drawing.Point(47, 17);
            this.btn_ChangeLogIn.Name = "btn_ChangeLogIn";
            this.btn_ChangeLogIn.needDrawXuXian = false;
            this.btn_ChangeLogIn.Size = new System.Drawing.Size(87, 42);
            this.btn_ChangeLogIn.TabIndex = 35;
            this.btn_ChangeLogIn.Text = "切换账号";
            this.btn_ChangeLogIn.UseVisualStyleBackColor = true;
            this.btn_ChangeLogIn.Visible = false;
            this.btn_ChangeLogIn.Click += new System.EventHandler(this.btn_ChangeLogIn_Click);
            // 
            // btn_LoginIn
            // 
            this.btn_LoginIn.alpha = 255;
            this.btn_LoginIn.arc = 2;
            this.btn_LoginIn.BorderColor = System.Drawing.Color.Silver;
            this.btn_LoginIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_LoginIn.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_LoginIn.Location = new System.Drawing.Point(47, 17);
            this.btn_LoginIn.Name = "btn_LoginIn";
            this.btn_LoginIn.needDrawXuXian = false;
            this.btn_LoginIn.Size = new System.Drawing.Size(87, 42);
            this.btn_LoginIn.TabIndex = 34;
            this.btn_LoginIn.Text = "登 录";
            this.btn_LoginIn.UseVisualStyleBackColor = true;
            this.btn_LoginIn.Click += new System.EventHandler(this.btn_LoginIn_Click);
            // 
            // tab_Login
            // 
            this.tab_Login.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tab_Login.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_Login.Controls.Add(this.tabPage_out);
            this.tab_Login.Controls.Add(this.tabPage_in);
            this.tab_Login.Controls.Add(this.tabPage_spot);
            this.tab_Login.Controls.Add(this.tabPage_stockHA);
            this.tab_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Login.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_Login.IsDelayRefresh = false;
            this.tab_Login.Location = new System.Drawing.Point(0, 0);
            this.tab_Login.MouseWheelSwitch = false;
            this.tab_Login.Name = "tab_Login";
            this.tab_Login.SelectedIndex = 0;
            this.tab_Login.Size = new System.Drawing.Size(323, 233);
            this.tab_Login.TabIndex = 18;
            this.tab_Login.SelectedIndexChanged += new System.EventHandler(this.tab_Login_SelectedIndexChanged);
            // 
            // tabPage_out
            // 
            this.tabPage_out.Controls.Add(this.panel3);
            this.tabPage_out.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_out.Location = new System.Drawing.Point(1, 25);
            this.tabPage_out.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_out.Name = "tabPage_out";
            this.tabPage_out.Size = new System.Drawing.Size(321, 207);
            this.tabPage_out.TabIndex = 0;
            this.tabPage_out.Text = "外盘";
            this.tabPage_out.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel_loginUserOut);
            this.panel3.Controls.Add(this.tableLayoutPanel_out);
            this.panel3.Controls.Add(this.panel_loginBtnOut);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(321, 207);
            this.panel3.TabIndex = 18;
            // 
            // panel_loginUserOut
            // 
            this.panel_loginUserOut.Controls.Add(this.label2);
            this.panel_loginUserOut.Controls.Add(this.label_loginUserOut);
            this.panel_loginUserOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_loginUserOut.Location = new System.Drawing.Point(0, 137);
            this.panel_loginUserOut.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginUserOut.Name = "panel_loginUserOut";
            this.panel_loginUserOut.Size = new System.Drawing.Size(321, 0);
            this.panel_loginUserOut.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(100, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 0);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_loginUserOut
            // 
            this.label_loginUserOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginUserOut.Location = new System.Drawing.Point(0, 0);
            this.label_loginUserOut.Name = "label_loginUserOut";
            this.label_loginUserOut.Size = new System.Drawing.Size(100, 0);
            this.label_loginUserOut.TabIndex = 0;
            this.label_loginUserOut.Text = "登陆用户:";
            this.label_loginUserOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_out
            // 
            this.tableLayoutPanel_out.ColumnCount = 4;
            this.tableLayoutPanel_out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel_out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel_out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel_out.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel_out.Controls.Add(this.lbl_historyClear_out, 1, 5);
            this.tableLayoutPanel_out.Controls.Add(this.cmb_userId_out, 1, 2);
            this.tableLayoutPanel_out.Controls.Add(this.label_msgOut, 0, 0);
            this.tableLayoutPanel_out.Controls.Add(this.label_pwd_out, 0, 3);
            this.tableLayoutPanel_out.Controls.Add(this.label_username_out, 0, 2);
            this.tableLayoutPanel_out.Controls.Add(this.textBox_pwd_out, 1, 3);
            this.tableLayoutPanel_out.Controls.Add(this.checkBox_SaveUser_out, 1, 4);
            this.tableLayoutPanel_out.Controls.Add(this.checkBox_SavePwd_out, 2, 4);
            this.tableLayoutPanel_out.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_out.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_out.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_out.Name = "tableLayoutPanel_out";
            this.tableLayoutPanel_out.RowCount = 6;
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel_out.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_out.Size = new System.Drawing.Size(321, 137);
            this.tableLayoutPanel_out.TabIndex = 17;
            // 
            // lbl_historyClear_out
            // 
            this.tableLayoutPanel_out.SetColumnSpan(this.lbl_historyClear_out, 2);
            this.lbl_historyClear_out.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear_out.Location = new System.Drawing.Point(89, 118);
            this.lbl_historyClear_out.Name = "lbl_historyClear_out";
            this.lbl_historyClear_out.Size = new System.Drawing.Size(228, 16);
            this.lbl_historyClear_out.TabIndex = 18;
            this.lbl_historyClear_out.TabStop = true;
            this.lbl_historyClear_out.Text = "清除历史纪录";
            this.lbl_historyClear_out.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_historyClear_out.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_historyClear_out_LinkClicked);
            // 
            // cmb_userId_out
            // 
            this.cmb_userId_out.arc = 4;
            this.cmb_userId_out.BackColor = System.Drawing.Color.White;
            this.cmb_userId_out.Color1 = System.Drawing.Color.White;
            this.cmb_userId_out.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId_out.Color3 = System.Drawing.Color.White;
            this.cmb_userId_out.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId_out.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId_out.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_out.SetColumnSpan(this.cmb_userId_out, 2);
            this.cmb_userId_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_userId_out.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId_out.DropDownHeight = 200;
            this.cmb_userId_out.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId_out.DropDownWidth = 201;
            this.cmb_userId_out.IsDroppedDown = false;
            this.cmb_userId_out.Location = new System.Drawing.Point(86, 50);
            this.cmb_userId_out.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId_out.MaxDropDownItems = 8;
            this.cmb_userId_out.Name = "cmb_userId_out";
            this.cmb_userId_out.ReadOnly = false;
            this.cmb_userId_out.SelectedIndex = -1;
            this.cmb_userId_out.SelectedItem = null;
            this.cmb_userId_out.Size = new System.Drawing.Size(201, 25);
            this.cmb_userId_out.Soreted = false;
            this.cmb_userId_out.TabIndex = 1;
            this.cmb_userId_out.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_out_SelectedIndexChanged);
            // 
            // label_msgOut
            // 
            this.label_msgOut.AutoSize = true;
            this.tableLayoutPanel_out.SetColumnSpan(this.label_msgOut, 4);
            this.label_msgOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msgOut.Location = new System.Drawing.Point(0, 0);
            this.label_msgOut.Margin = new System.Windows.Forms.Padding(0);
            this.label_msgOut.Name = "label_msgOut";
            this.label_msgOut.Size = new System.Drawing.Size(415, 25);
            this.label_msgOut.TabIndex = 10;
            this.label_msgOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_pwd_out
            // 
            this.label_pwd_out.AutoSize = true;
            this.label_pwd_out.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_pwd_out.Location = new System.Drawing.Point(45, 75);
            this.label_pwd_out.Margin = new System.Windows.Forms.Padding(0);
            this.label_pwd_out.Name = "label_pwd_out";
            this.label_pwd_out.Size = new System.Drawing.Size(41, 25);
            this.label_pwd_out.TabIndex = 4;
            this.label_pwd_out.Text = "密码：";
            this.label_pwd_out.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_username_out
            // 
            this.label_username_out.AutoSize = true;
            this.label_username_out.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_username_out.Location = new System.Drawing.Point(45, 50);
            this.label_username_out.Margin = new System.Windows.Forms.Padding(0);
            this.label_username_out.Name = "label_username_out";
            this.label_username_out.Size = new System.Drawing.Size(41, 25);
            this.label_username_out.TabIndex = 2;
            this.label_username_out.Text = "账号：";
            this.label_username_out.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd_out
            // 
            this.textBox_pwd_out.AutoSelectDigit = false;
            this.textBox_pwd_out.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd_out.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd_out.CanFuShu = false;
            this.tableLayoutPanel_out.SetColumnSpan(this.textBox_pwd_out, 2);
            this.textBox_pwd_out.isFocusedAutoTrimDot = false;
            this.textBox_pwd_out.IsIntData = true;
            this.textBox_pwd_out.IsLock = false;
            this.textBox_pwd_out.Location = new System.Drawing.Point(86, 75);
            this.textBox_pwd_out.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_out.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_pwd_out.MouseWheelChangeValue = false;
            this.textBox_pwd_out.MultiLine = false;
            this.textBox_pwd_out.Name = "textBox_pwd_out";
            this.textBox_pwd_out.needSelectAll = false;
            this.textBox_pwd_out.PassworChar = '*';
            this.textBox_pwd_out.ReadOnly = false;
            this.textBox_pwd_out.Size = new System.Drawing.Size(201, 24);
            this.textBox_pwd_out.stockInfo = null;
            this.textBox_pwd_out.TabIndex = 2;
            // 
            // checkBox_SaveUser_out
            // 
            this.checkBox_SaveUser_out.AutoSize = true;
            this.checkBox_SaveUser_out.Location = new System.Drawing.Point(91, 100);
            this.checkBox_SaveUser_out.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser_out.Name = "checkBox_SaveUser_out";
            this.checkBox_SaveUser_out.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SaveUser_out.TabIndex = 5;
            this.checkBox_SaveUser_out.Text = "记住用户";
            this.checkBox_SaveUser_out.UseVisualStyleBackColor = true;
            // 
            // checkBox_SavePwd_out
            // 
            this.checkBox_SavePwd_out.AutoSize = true;
            this.checkBox_SavePwd_out.Location = new System.Drawing.Point(192, 100);
            this.checkBox_SavePwd_out.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd_out.Name = "checkBox_SavePwd_out";
            this.checkBox_SavePwd_out.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SavePwd_out.TabIndex = 11;
            this.checkBox_SavePwd_out.Text = "记住密码";
            this.checkBox_SavePwd_out.UseVisualStyleBackColor = true;
            // 
            // panel_loginBtnOut
            // 
            this.panel_loginBtnOut.Controls.Add(this.btn_cancelout);
            this.panel_loginBtnOut.Controls.Add(this.btn_ChangeLogOut);
            this.panel_loginBtnOut.Controls.Add(this.btn_OutLogin);
            this.panel_loginBtnOut.Controls.Add(this.label_clearPwd_out);
            this.panel_loginBtnOut.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_loginBtnOut.Location = new System.Drawing.Point(0, 137);
            this.panel_loginBtnOut.Name = "panel_loginBtnOut";
            this.panel_loginBtnOut.Size = new System.Drawing.Size(321, 70);
            this.panel_loginBtnOut.TabIndex = 16;
            // 
            // btn_cancelout
            // 
            this.btn_cancelout.alpha = 255;
            this.btn_cancelout.arc = 2;
            this.btn_cancelout.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancelout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancelout.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancelout.Location = new System.Drawing.Point(177, 17);
            this.btn_cancelout.Name = "btn_cancelout";
            this.btn_cancelout.needDrawXuXian = false;
            this.btn_cancelout.Size = new System.Drawing.Size(87, 42);
            this.btn_cancelout.TabIndex = 5;
            this.btn_cancelout.Text = "退 出";
            this.btn_cancelout.UseVisualStyleBackColor = true;
            this.btn_cancelout.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ChangeLogOut
            // 
            this.btn_ChangeLogOut.alpha = 255;
            this.btn_ChangeLogOut.arc = 2;
            this.btn_ChangeLogOut.BorderColor = System.Drawing.Color.Silver;
            this.btn_ChangeLogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ChangeLogOut.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_ChangeLogOut.Location = new System.Drawing.Point(61, 17);
            this.btn_ChangeLogOut.Name = "btn_ChangeLogOut";
            this.btn_ChangeLogOut.needDrawXuXian = false;
            this.btn_ChangeLogOut.Size = new System.Drawing.Size(87, 42);
            this.btn_ChangeLogOut.TabIndex = 4;
            this.btn_ChangeLogOut.Text = "切换账号";
            this.btn_ChangeLogOut.UseVisualStyleBackColor = true;
            this.btn_ChangeLogOut.Visible = false;
            this.btn_ChangeLogOut.Click += new System.EventHandler(this.btn_ChangeLogOut_Click);
            // 
            // btn_OutLogin
            // 
            this.btn_OutLogin.alpha = 255;
            this.btn_OutLogin.arc = 2;
            this.btn_OutLogin.BorderColor = System.Drawing.Color.Silver;
            this.btn_OutLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OutLogin.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_OutLogin.Location = new System.Drawing.Point(61, 17);
            this.btn_OutLogin.Name = "btn_OutLogin";
            this.btn_OutLogin.needDrawXuXian = false;
            this.btn_OutLogin.Size = new System.Drawing.Size(87, 42);
            this.btn_OutLogin.TabIndex = 3;
            this.btn_OutLogin.Text = "登 录";
            this.btn_OutLogin.UseVisualStyleBackColor = true;
            this.btn_OutLogin.Click += new System.EventHandler(this.btn_OutLogin_Click);
            // 
            // label_clearPwd_out
            // 
            this.label_clearPwd_out.AutoSize = true;
            this.label_clearPwd_out.LinkColor = System.Drawing.Color.Red;
            this.label_clearPwd_out.Location = new System.Drawing.Point(3, 5);
            this.label_clearPwd_out.Name = "label_clearPwd_out";
            this.label_clearPwd_out.Size = new System.Drawing.Size(53, 12);
            this.label_clearPwd_out.TabIndex = 17;
            this.label_clearPwd_out.TabStop = true;
            this.label_clearPwd_out.Text = "清除密码";
            this.label_clearPwd_out.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_clearPwd_out.Visible = false;
            this.label_clearPwd_out.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_clearPwd_LinkClicked);
            // 
            // tabPage_in
            // 
            this.tabPage_in.Controls.Add(this.panel5);
            this.tabPage_in.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_in.Location = new System.Drawing.Point(1, 25);
            this.tabPage_in.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_in.Name = "tabPage_in";
            this.tabPage_in.Size = new System.Drawing.Size(321, 207);
            this.tabPage_in.TabIndex = 1;
            this.tabPage_in.Text = "内盘";
            this.tabPage_in.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel_loginUserIn);
            this.panel5.Controls.Add(this.panel_loginBtnIn);
            this.panel5.Controls.Add(this.tableLayoutPanel_in);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(321, 207);
            this.panel5.TabIndex = 17;
            // 
            // panel_loginUserIn
            // 
            this.panel_loginUserIn.Controls.Add(this.label3);
            this.panel_loginUserIn.Controls.Add(this.label_loginUserIn);
            this.panel_loginUserIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_loginUserIn.Location = new System.Drawing.Point(0, 137);
            this.panel_loginUserIn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginUserIn.Name = "panel_loginUserIn";
            this.panel_loginUserIn.Size = new System.Drawing.Size(321, 0);
            this.panel_loginUserIn.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(100, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 0);
            this.label3.TabIndex = 3;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_loginUserIn
            // 
            this.label_loginUserIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginUserIn.Location = new System.Drawing.Point(0, 0);
            this.label_loginUserIn.Name = "label_loginUserIn";
            this.label_loginUserIn.Size = new System.Drawing.Size(100, 0);
            this.label_loginUserIn.TabIndex = 2;
            this.label_loginUserIn.Text = "登陆用户:";
            this.label_loginUserIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage_spot
            // 
            this.tabPage_spot.Controls.Add(this.panel_loginUserSpot);
            this.tabPage_spot.Controls.Add(this.tableLayoutPanel_spot);
            this.tabPage_spot.Controls.Add(this.panel_loginBtnSpot);
            this.tabPage_spot.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_spot.Location = new System.Drawing.Point(1, 25);
            this.tabPage_spot.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_spot.Name = "tabPage_spot";
            this.tabPage_spot.Size = new System.Drawing.Size(321, 207);
            this.tabPage_spot.TabIndex = 2;
            this.tabPage_spot.Text = "现货";
            this.tabPage_spot.UseVisualStyleBackColor = true;
            // 
            // panel_loginUserSpot
            // 
            this.panel_loginUserSpot.Controls.Add(this.label1);
            this.panel_loginUserSpot.Controls.Add(this.label_loginUserSpot);
            this.panel_loginUserSpot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_loginUserSpot.Location = new System.Drawing.Point(0, 137);
            this.panel_loginUserSpot.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginUserSpot.Name = "panel_loginUserSpot";
            this.panel_loginUserSpot.Size = new System.Drawing.Size(321, 0);
            this.panel_loginUserSpot.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(100, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 0);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_loginUserSpot
            // 
            this.label_loginUserSpot.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginUserSpot.Location = new System.Drawing.Point(0, 0);
            this.label_loginUserSpot.Name = "label_loginUserSpot";
            this.label_loginUserSpot.Size = new System.Drawing.Size(100, 0);
            this.label_loginUserSpot.TabIndex = 2;
            this.label_loginUserSpot.Text = "登陆用户:";
            this.label_loginUserSpot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_spot
            // 
            this.tableLayoutPanel_spot.ColumnCount = 4;
            this.tableLayoutPanel_spot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel_spot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel_spot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel_spot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_spot.Controls.Add(this.lbl_historyClear_spot, 1, 5);
            this.tableLayoutPanel_spot.Controls.Add(this.cmb_userId_spot, 1, 2);
            this.tableLayoutPanel_spot.Controls.Add(this.label_msgSpot, 0, 0);
            this.tableLayoutPanel_spot.Controls.Add(this.label_pwd_spot, 0, 3);
            this.tableLayoutPanel_spot.Controls.Add(this.label_username_spot, 0, 2);
            this.tableLayoutPanel_spot.Controls.Add(this.textBox_pwd_spot, 1, 3);
            this.tableLayoutPanel_spot.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel_spot.Controls.Add(this.comboBox_TradeServer_spot, 1, 1);
            this.tableLayoutPanel_spot.Controls.Add(this.checkBox_SaveUser_spot, 1, 4);
            this.tableLayoutPanel_spot.Controls.Add(this.checkBox_SavePwd_spot, 2, 4);
            this.tableLayoutPanel_spot.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_spot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_spot.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_spot.Name = "tableLayoutPanel_spot";
            this.tableLayoutPanel_spot.RowCount = 6;
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel_spot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_spot.Size = new System.Drawing.Size(321, 137);
            this.tableLayoutPanel_spot.TabIndex = 17;
            // 
            // lbl_historyClear_spot
            // 
            this.tableLayoutPanel_spot.SetColumnSpan(this.lbl_historyClear_spot, 2);
            this.lbl_historyClear_spot.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear_spot.Location = new System.Drawing.Point(89, 118);
            this.lbl_historyClear_spot.Name = "lbl_historyClear_spot";
            this.lbl_historyClear_spot.Size = new System.Drawing.Size(228, 16);
            this.lbl_historyClear_spot.TabIndex = 19;
            this.lbl_historyClear_spot.TabStop = true;
            this.lbl_historyClear_spot.Text = "清除历史纪录";
            this.lbl_historyClear_spot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_historyClear_spot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_historyClear_spot_LinkClicked);
            // 
            // cmb_userId_spot
            // 
            this.cmb_userId_spot.arc = 4;
            this.cmb_userId_spot.BackColor = System.Drawing.Color.White;
            this.cmb_userId_spot.Color1 = System.Drawing.Color.White;
            this.cmb_userId_spot.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId_spot.Color3 = System.Drawing.Color.White;
            this.cmb_userId_spot.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId_spot.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId_spot.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_spot.SetColumnSpan(this.cmb_userId_spot, 2);
            this.cmb_userId_spot.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_userId_spot.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId_spot.DropDownHeight = 200;
            this.cmb_userId_spot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId_spot.DropDownWidth = 201;
            this.cmb_userId_spot.IsDroppedDown = false;
            this.cmb_userId_spot.Location = new System.Drawing.Point(86, 50);
            this.cmb_userId_spot.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId_spot.MaxDropDownItems = 8;
            this.cmb_userId_spot.Name = "cmb_userId_spot";
            this.cmb_userId_spot.ReadOnly = false;
            this.cmb_userId_spot.SelectedIndex = -1;
            this.cmb_userId_spot.SelectedItem = null;
            this.cmb_userId_spot.Size = new System.Drawing.Size(201, 25);
            this.cmb_userId_spot.Soreted = false;
            this.cmb_userId_spot.TabIndex = 16;
            this.cmb_userId_spot.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_spot_SelectedIndexChanged);
            // 
            // label_msgSpot
            // 
            this.label_msgSpot.AutoSize = true;
            this.tableLayoutPanel_spot.SetColumnSpan(this.label_msgSpot, 4);
            this.label_msgSpot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msgSpot.Location = new System.Drawing.Point(0, 0);
            this.label_msgSpot.Margin = new System.Windows.Forms.Padding(0);
            this.label_msgSpot.Name = "label_msgSpot";
            this.label_msgSpot.Size = new System.Drawing.Size(330, 25);
            this.label_msgSpot.TabIndex = 10;
            this.label_msgSpot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_pwd_spot
            // 
            this.label_pwd_spot.AutoSize = true;
            this.label_pwd_spot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_pwd_spot.Location = new System.Drawing.Point(45, 75);
            this.label_pwd_spot.Margin = new System.Windows.Forms.Padding(0);
            this.label_pwd_spot.Name = "label_pwd_spot";
            this.label_pwd_spot.Size = new System.Drawing.Size(41, 25);
            this.label_pwd_spot.TabIndex = 4;
            this.label_pwd_spot.Text = "密码：";
            this.label_pwd_spot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_username_spot
            // 
            this.label_username_spot.AutoSize = true;
            this.label_username_spot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_username_spot.Location = new System.Drawing.Point(33, 50);
            this.label_username_spot.Margin = new System.Windows.Forms.Padding(0);
            this.label_username_spot.Name = "label_username_spot";
            this.label_username_spot.Size = new System.Drawing.Size(53, 25);
            this.label_username_spot.TabIndex = 2;
            this.label_username_spot.Text = "用户名：";
            this.label_username_spot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd_spot
            // 
            this.textBox_pwd_spot.AutoSelectDigit = false;
            this.textBox_pwd_spot.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd_spot.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd_spot.CanFuShu = false;
            this.tableLayoutPanel_spot.SetColumnSpan(this.textBox_pwd_spot, 2);
            this.textBox_pwd_spot.isFocusedAutoTrimDot = false;
            this.textBox_pwd_spot.IsIntData = true;
            this.textBox_pwd_spot.IsLock = false;
            this.textBox_pwd_spot.Location = new System.Drawing.Point(86, 75);
            this.textBox_pwd_spot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_spot.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_pwd_spot.MouseWheelChangeValue = false;
            this.textBox_pwd_spot.MultiLine = false;
            this.textBox_pwd_spot.Name = "textBox_pwd_spot";
            this.textBox_pwd_spot.needSelectAll = false;
            this.textBox_pwd_spot.PassworChar = '*';
            this.textBox_pwd_spot.ReadOnly = false;
            this.textBox_pwd_spot.Size = new System.Drawing.Size(201, 24);
            this.textBox_pwd_spot.stockInfo = null;
            this.textBox_pwd_spot.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Right;
            this.label11.Location = new System.Drawing.Point(9, 25);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 25);
            this.label11.TabIndex = 12;
            this.label11.Text = "交易服务器：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TradeServer_spot
            // 
            this.comboBox_TradeServer_spot.arc = 4;
            this.comboBox_TradeServer_spot.BackColor = System.Drawing.Color.White;
            this.comboBox_TradeServer_spot.Color1 = System.Drawing.Color.White;
            this.comboBox_TradeServer_spot.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_TradeServer_spot.Color3 = System.Drawing.Color.White;
            this.comboBox_TradeServer_spot.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_TradeServer_spot.ColorBorder = System.Drawing.Color.White;
            this.comboBox_TradeServer_spot.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_spot.SetColumnSpan(this.comboBox_TradeServer_spot, 2);
            this.comboBox_TradeServer_spot.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_TradeServer_spot.DropDownHeight = 200;
            this.comboBox_TradeServer_spot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TradeServer_spot.DropDownWidth = 201;
            this.comboBox_TradeServer_spot.IsDroppedDown = false;
            this.comboBox_TradeServer_spot.Location = new System.Drawing.Point(86, 25);
            this.comboBox_TradeServer_spot.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_TradeServer_spot.MaxDropDownItems = 8;
            this.comboBox_TradeServer_spot.Name = "comboBox_TradeServer_spot";
            this.comboBox_TradeServer_spot.ReadOnly = false;
            this.comboBox_TradeServer_spot.SelectedIndex = -1;
            this.comboBox_TradeServer_spot.SelectedItem = null;
            this.comboBox_TradeServer_spot.Size = new System.Drawing.Size(201, 22);
            this.comboBox_TradeServer_spot.Soreted = false;
            this.comboBox_TradeServer_spot.TabIndex = 13;
            this.comboBox_TradeServer_spot.SelectedIndexChanged += new System.EventHandler(this.comboBox_TradeServer_spot_SelectedIndexChanged);
            // 
            // checkBox_SaveUser_spot
            // 
            this.checkBox_SaveUser_spot.AutoSize = true;
            this.checkBox_SaveUser_spot.Location = new System.Drawing.Point(91, 100);
            this.checkBox_SaveUser_spot.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser_spot.Name = "checkBox_SaveUser_spot";
            this.checkBox_SaveUser_spot.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SaveUser_spot.TabIndex = 5;
            this.checkBox_SaveUser_spot.Text = "记住用户";
            this.checkBox_SaveUser_spot.UseVisualStyleBackColor = true;
            // 
            // checkBox_SavePwd_spot
            // 
            this.checkBox_SavePwd_spot.AutoSize = true;
            this.checkBox_SavePwd_spot.Location = new System.Drawing.Point(192, 100);
            this.checkBox_SavePwd_spot.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd_spot.Name = "checkBox_SavePwd_spot";
            this.checkBox_SavePwd_spot.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SavePwd_spot.TabIndex = 11;
            this.checkBox_SavePwd_spot.Text = "记住密码";
            this.checkBox_SavePwd_spot.UseVisualStyleBackColor = true;
            // 
            // panel_loginBtnSpot
            // 
            this.panel_loginBtnSpot.Controls.Add(this.btn_cancelSpot);
            this.panel_loginBtnSpot.Controls.Add(this.btn_ChangeLogSpot);
            this.panel_loginBtnSpot.Controls.Add(this.btn_LoginSpot);
            this.panel_loginBtnSpot.Controls.Add(this.label_clearPwd_spot);
            this.panel_loginBtnSpot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_loginBtnSpot.Location = new System.Drawing.Point(0, 137);
            this.panel_loginBtnSpot.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginBtnSpot.Name = "panel_loginBtnSpot";
            this.panel_loginBtnSpot.Size = new System.Drawing.Size(321, 70);
            this.panel_loginBtnSpot.TabIndex = 16;
            // 
            // btn_cancelSpot
            // 
            this.btn_cancelSpot.alpha = 255;
            this.btn_cancelSpot.arc = 2;
            this.btn_cancelSpot.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancelSpot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancelSpot.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancelSpot.Location = new System.Drawing.Point(177, 17);
            this.btn_cancelSpot.Name = "btn_cancelSpot";
            this.btn_cancelSpot.needDrawXuXian = false;
            this.btn_cancelSpot.Size = new System.Drawing.Size(87, 42);
            this.btn_cancelSpot.TabIndex = 2;
            this.btn_cancelSpot.Text = "退 出";
            this.btn_cancelSpot.UseVisualStyleBackColor = true;
            this.btn_cancelSpot.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ChangeLogSpot
            // 
            this.btn_ChangeLogSpot.alpha = 255;
            this.btn_ChangeLogSpot.arc = 2;
            this.btn_ChangeLogSpot.BorderColor = System.Drawing.Color.Silver;
            this.btn_ChangeLogSpot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ChangeLogSpot.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_ChangeLogSpot.Location = new System.Drawing.Point(61, 17);
            this.btn_ChangeLogSpot.Name = "btn_ChangeLogSpot";
            this.btn_ChangeLogSpot.needDrawXuXian = false;
            this.btn_ChangeLogSpot.Size = new System.Drawing.Size(87, 42);
            this.btn_ChangeLogSpot.TabIndex = 1;
            this.btn_ChangeLogSpot.Text = "切换账号";
            this.btn_ChangeLogSpot.UseVisualStyleBackColor = true;
            this.btn_ChangeLogSpot.Click += new System.EventHandler(this.btn_ChangeLogSpot_Click);
            // 
            // btn_LoginSpot
            // 
            this.btn_LoginSpot.alpha = 255;
            this.btn_LoginSpot.arc = 2;
            this.btn_LoginSpot.BorderColor = System.Drawing.Color.Silver;
            this.btn_LoginSpot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_LoginSpot.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_LoginSpot.Location = new System.Drawing.Point(61, 17);
            this.btn_LoginSpot.Name = "btn_LoginSpot";
            this.btn_LoginSpot.needDrawXuXian = false;
            this.btn_LoginSpot.Size = new System.Drawing.Size(87, 42);
            this.btn_LoginSpot.TabIndex = 0;
            this.btn_LoginSpot.Text = "登 录";
            this.btn_LoginSpot.UseVisualStyleBackColor = true;
            this.btn_LoginSpot.Click += new System.EventHandler(this.btn_LoginSpot_Click);
            // 
            // label_clearPwd_spot
            // 
            this.label_clearPwd_spot.AutoSize = true;
            this.label_clearPwd_spot.LinkColor = System.Drawing.Color.Red;
            this.label_clearPwd_spot.Location = new System.Drawing.Point(3, 0);
            this.label_clearPwd_spot.Name = "label_clearPwd_spot";
            this.label_clearPwd_spot.Size = new System.Drawing.Size(53, 12);
            this.label_clearPwd_spot.TabIndex = 18;
            this.label_clearPwd_spot.TabStop = true;
            this.label_clearPwd_spot.Text = "清除密码";
            this.label_clearPwd_spot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_clearPwd_spot.Visible = false;
            this.label_clearPwd_spot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_clearPwd_spot_LinkClicked);
            // 
            // tabPage_stockHA
            // 
            this.tabPage_stockHA.Controls.Add(this.panel1);
            this.tabPage_stockHA.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_stockHA.Location = new System.Drawing.Point(1, 25);
            this.tabPage_stockHA.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHA.Name = "tabPage_stockHA";
            this.tabPage_stockHA.Size = new System.Drawing.Size(321, 207);
            this.tabPage_stockHA.TabIndex = 3;
            this.tabPage_stockHA.Text = "国际股票";
            this.tabPage_stockHA.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_loginUserStockHK);
            this.panel1.Controls.Add(this.tableLayoutPanel_stockhk);
            this.panel1.Controls.Add(this.panel_loginBtnSTockHK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(321, 207);
            this.panel1.TabIndex = 19;
            // 
            // panel_loginUserStockHK
            // 
            this.panel_loginUserStockHK.Controls.Add(this.label4);
            this.panel_loginUserStockHK.Controls.Add(this.label_loginUserStockHK);
            this.panel_loginUserStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_loginUserStockHK.Location = new System.Drawing.Point(0, 137);
            this.panel_loginUserStockHK.Margin = new System.Windows.Forms.Padding(0);
            this.panel_loginUserStockHK.Name = "panel_loginUserStockHK";
            this.panel_loginUserStockHK.Size = new System.Drawing.Size(321, 0);
            this.panel_loginUserStockHK.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(100, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 0);
            this.label4.TabIndex = 1;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_loginUserStockHK
            // 
            this.label_loginUserStockHK.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_loginUserStockHK.Location = new System.Drawing.Point(0, 0);
            this.label_loginUserStockHK.Name = "label_loginUserStockHK";
            this.label_loginUserStockHK.Size = new System.Drawing.Size(100, 0);
            this.label_loginUserStockHK.TabIndex = 0;
            this.label_loginUserStockHK.Text = "登陆用户:";
            this.label_loginUserStockHK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_stockhk
            // 
            this.tableLayoutPanel_stockhk.ColumnCount = 4;
            this.tableLayoutPanel_stockhk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel_stockhk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel_stockhk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel_stockhk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel_stockhk.Controls.Add(this.lbl_historyClear_stockhk, 1, 5);
            this.tableLayoutPanel_stockhk.Controls.Add(this.cmb_userId_stockhk, 1, 2);
            this.tableLayoutPanel_stockhk.Controls.Add(this.label_msg_stockhk, 0, 0);
            this.tableLayoutPanel_stockhk.Controls.Add(this.label_pwd_stockhk, 0, 3);
            this.tableLayoutPanel_stockhk.Controls.Add(this.label_username_stockhk, 0, 2);
            this.tableLayoutPanel_stockhk.Controls.Add(this.textBox_pwd_stockhk, 1, 3);
            this.tableLayoutPanel_stockhk.Controls.Add(this.checkBox_SaveUser_stockhk, 1, 4);
            this.tableLayoutPanel_stockhk.Controls.Add(this.checkBox_SavePwd_stockhk, 2, 4);
            this.tableLayoutPanel_stockhk.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_stockhk.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_stockhk.Name = "tableLayoutPanel_stockhk";
            this.tableLayoutPanel_stockhk.RowCount = 6;
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel_stockhk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel_stockhk.Size = new System.Drawing.Size(321, 137);
            this.tableLayoutPanel_stockhk.TabIndex = 17;
            // 
            // lbl_historyClear_stockhk
            // 
            this.tableLayoutPanel_stockhk.SetColumnSpan(this.lbl_historyClear_stockhk, 2);
            this.lbl_historyClear_stockhk.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear_stockhk.Location = new System.Drawing.Point(89, 118);
            this.lbl_historyClear_stockhk.Name = "lbl_historyClear_stockhk";
            this.lbl_historyClear_stockhk.Size = new System.Drawing.Size(228, 16);
            this.lbl_historyClear_stockhk.TabIndex = 19;
            this.lbl_historyClear_stockhk.TabStop = true;
            this.lbl_historyClear_stockhk.Text = "清除历史纪录";
            this.lbl_historyClear_stockhk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_historyClear_stockhk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_historyClear_stockhk_LinkClicked);
            // 
            // cmb_userId_stockhk
            // 
            this.cmb_userId_stockhk.arc = 4;
            this.cmb_userId_stockhk.BackColor = System.Drawing.Color.White;
            this.cmb_userId_stockhk.Color1 = System.Drawing.Color.White;
            this.cmb_userId_stockhk.Color2 = System.Drawing.Color.Gainsboro;
            this.cmb_userId_stockhk.Color3 = System.Drawing.Color.White;
            this.cmb_userId_stockhk.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmb_userId_stockhk.ColorBorder = System.Drawing.Color.White;
            this.cmb_userId_stockhk.ColorDropButton = System.Drawing.Color.White;
            this.tableLayoutPanel_stockhk.SetColumnSpan(this.cmb_userId_stockhk, 2);
            this.cmb_userId_stockhk.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_userId_stockhk.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmb_userId_stockhk.DropDownHeight = 200;
            this.cmb_userId_stockhk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_userId_stockhk.DropDownWidth = 201;
            this.cmb_userId_stockhk.IsDroppedDown = false;
            this.cmb_userId_stockhk.Location = new System.Drawing.Point(86, 50);
            this.cmb_userId_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId_stockhk.MaxDropDownItems = 8;
            this.cmb_userId_stockhk.Name = "cmb_userId_stockhk";
            this.cmb_userId_stockhk.ReadOnly = false;
            this.cmb_userId_stockhk.SelectedIndex = -1;
            this.cmb_userId_stockhk.SelectedItem = null;
            this.cmb_userId_stockhk.Size = new System.Drawing.Size(201, 25);
            this.cmb_userId_stockhk.Soreted = false;
            this.cmb_userId_stockhk.TabIndex = 1;
            this.cmb_userId_stockhk.SelectedIndexChanged += new System.EventHandler(this.cmb_userId_stockhk_SelectedIndexChanged);
            // 
            // label_msg_stockhk
            // 
            this.label_msg_stockhk.AutoSize = true;
            this.tableLayoutPanel_stockhk.SetColumnSpan(this.label_msg_stockhk, 4);
            this.label_msg_stockhk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msg_stockhk.Location = new System.Drawing.Point(0, 0);
            this.label_msg_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.label_msg_stockhk.Name = "label_msg_stockhk";
            this.label_msg_stockhk.Size = new System.Drawing.Size(415, 25);
            this.label_msg_stockhk.TabIndex = 10;
            this.label_msg_stockhk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_pwd_stockhk
            // 
            this.label_pwd_stockhk.AutoSize = true;
            this.label_pwd_stockhk.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_pwd_stockhk.Location = new System.Drawing.Point(45, 75);
            this.label_pwd_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.label_pwd_stockhk.Name = "label_pwd_stockhk";
            this.label_pwd_stockhk.Size = new System.Drawing.Size(41, 25);
            this.label_pwd_stockhk.TabIndex = 4;
            this.label_pwd_stockhk.Text = "密码：";
            this.label_pwd_stockhk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_username_stockhk
            // 
            this.label_username_stockhk.AutoSize = true;
            this.label_username_stockhk.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_username_stockhk.Location = new System.Drawing.Point(45, 50);
            this.label_username_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.label_username_stockhk.Name = "label_username_stockhk";
            this.label_username_stockhk.Size = new System.Drawing.Size(41, 25);
            this.label_username_stockhk.TabIndex = 2;
            this.label_username_stockhk.Text = "账号：";
            this.label_username_stockhk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_pwd_stockhk
            // 
            this.textBox_pwd_stockhk.AutoSelectDigit = false;
            this.textBox_pwd_stockhk.BackColor = System.Drawing.Color.Black;
            this.textBox_pwd_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.textBox_pwd_stockhk.CanFuShu = false;
            this.tableLayoutPanel_stockhk.SetColumnSpan(this.textBox_pwd_stockhk, 2);
            this.textBox_pwd_stockhk.isFocusedAutoTrimDot = false;
            this.textBox_pwd_stockhk.IsIntData = true;
            this.textBox_pwd_stockhk.IsLock = false;
            this.textBox_pwd_stockhk.Location = new System.Drawing.Point(86, 75);
            this.textBox_pwd_stockhk.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_stockhk.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_pwd_stockhk.MouseWheelChangeValue = false;
            this.textBox_pwd_stockhk.MultiLine = false;
            this.textBox_pwd_stockhk.Name = "textBox_pwd_stockhk";
            this.textBox_pwd_stockhk.needSelectAll = false;
            this.textBox_pwd_stockhk.PassworChar = '*';
            this.textBox_pwd_stockhk.ReadOnly = false;
            this.textBox_pwd_stockhk.Size = new System.Drawing.Size(201, 24);
            this.textBox_pwd_stockhk.stockInfo = null;
            this.textBox_pwd_stockhk.TabIndex = 2;
            // 
            // checkBox_SaveUser_stockhk
            // 
            this.checkBox_SaveUser_stockhk.AutoSize = true;
            this.checkBox_SaveUser_stockhk.Location = new System.Drawing.Point(91, 100);
            this.checkBox_SaveUser_stockhk.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SaveUser_stockhk.Name = "checkBox_SaveUser_stockhk";
            this.checkBox_SaveUser_stockhk.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SaveUser_stockhk.TabIndex = 5;
            this.checkBox_SaveUser_stockhk.Text = "记住用户";
            this.checkBox_SaveUser_stockhk.UseVisualStyleBackColor = true;
            // 
            // checkBox_SavePwd_stockhk
            // 
            this.checkBox_SavePwd_stockhk.AutoSize = true;
            this.checkBox_SavePwd_stockhk.Location = new System.Drawing.Point(192, 100);
            this.checkBox_SavePwd_stockhk.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_SavePwd_stockhk.Name = "checkBox_SavePwd_stockhk";
            this.checkBox_SavePwd_stockhk.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SavePwd_stockhk.TabIndex = 11;
            this.checkBox_SavePwd_stockhk.Text = "记住密码";
            this.checkBox_SavePwd_stockhk.UseVisualStyleBackColor = true;
            // 
            // panel_loginBtnSTockHK
            // 
            this.panel_loginBtnSTockHK.Controls.Add(this.btn_cancel_stockhk);
            this.panel_loginBtnSTockHK.Controls.Add(this.btn_ChangeLoginStockHA);
            this.panel_loginBtnSTockHK.Controls.Add(this.btn_login_stockhk);
            this.panel_loginBtnSTockHK.Controls.Add(this.label_clearPwd_stockhk);
            this.panel_loginBtnSTockHK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_loginBtnSTockHK.Location = new System.Drawing.Point(0, 137);
            this.panel_loginBtnSTockHK.Name = "panel_loginBtnSTockHK";
            this.panel_loginBtnSTockHK.Size = new System.Drawing.Size(321, 70);
            this.panel_loginBtnSTockHK.TabIndex = 16;
            // 
            // btn_cancel_stockhk
            // 
            this.btn_cancel_stockhk.alpha = 255;
            this.btn_cancel_stockhk.arc = 2;
            this.btn_cancel_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.btn_cancel_stockhk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel_stockhk.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_cancel_stockhk.Location = new System.Drawing.Point(177, 17);
            this.btn_cancel_stockhk.Name = "btn_cancel_stockhk";
            this.btn_cancel_stockhk.needDrawXuXian = false;
            this.btn_cancel_stockhk.Size = new System.Drawing.Size(87, 42);
            this.btn_cancel_stockhk.TabIndex = 5;
            this.btn_cancel_stockhk.Text = "退 出";
            this.btn_cancel_stockhk.UseVisualStyleBackColor = true;
            this.btn_cancel_stockhk.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ChangeLoginStockHA
            // 
            this.btn_ChangeLoginStockHA.alpha = 255;
            this.btn_ChangeLoginStockHA.arc = 2;
            this.btn_ChangeLoginStockHA.BorderColor = System.Drawing.Color.Silver;
            this.btn_ChangeLoginStockHA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ChangeLoginStockHA.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_ChangeLoginStockHA.Location = new System.Drawing.Point(61, 17);
            this.btn_ChangeLoginStockHA.Name = "btn_ChangeLoginStockHA";
            this.btn_ChangeLoginStockHA.needDrawXuXian = false;
            this.btn_ChangeLoginStockHA.Size = new System.Drawing.Size(87, 42);
            this.btn_ChangeLoginStockHA.TabIndex = 4;
            this.btn_ChangeLoginStockHA.Text = "切换账号";
            this.btn_ChangeLoginStockHA.UseVisualStyleBackColor = true;
            this.btn_ChangeLoginStockHA.Visible = false;
            this.btn_ChangeLoginStockHA.Click += new System.EventHandler(this.btn_ChangeLoginStockHA_Click);
            // 
            // btn_login_stockhk
            // 
            this.btn_login_stockhk.alpha = 255;
            this.btn_login_stockhk.arc = 2;
            this.btn_login_stockhk.BorderColor = System.Drawing.Color.Silver;
            this.btn_login_stockhk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login_stockhk.DisabledBackColor = System.Drawing.Color.Black;
            this.btn_login_stockhk.Location = new System.Drawing.Point(61, 17);
            this.btn_login_stockhk.Name = "btn_login_stockhk";
            this.btn_login_stockhk.needDrawXuXian = false;
            this.btn_login_stockhk.Size = new System.Drawing.Size(87, 42);
            this.btn_login_stockhk.TabIndex = 3;
            this.btn_login_stockhk.Text = "登 录";
            this.btn_login_stockhk.UseVisualStyleBackColor = true;
            this.btn_login_stockhk.Click += new System.EventHandler(this.btn_login_stockhk_Click);
            // 
            // label_clearPwd_stockhk
            // 
            this.label_clearPwd_stockhk.AutoSize = true;
            this.label_clearPwd_stockhk.LinkColor = System.Drawing.Color.Red;
            this.label_clearPwd_stockhk.Location = new System.Drawing.Point(3, 0);
            this.label_clearPwd_stockhk.Name = "label_clearPwd_stockhk";
            this.label_clearPwd_stockhk.Size = new System.Drawing.Size(53, 12);
            this.label_clearPwd_stockhk.TabIndex = 18;
            this.label_clearPwd_stockhk.TabStop = true;
            this.label_clearPwd_stockhk.Text = "清除密码";
            this.label_clearPwd_stockhk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_clearPwd_stockhk.Visible = false;
            this.label_clearPwd_stockhk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_clearPwd_stockhk_LinkClicked);
            // 
            // FormStrategyLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 233);
            this.Controls.Add(this.tab_Login);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormStrategyLogin";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStrategyLogin";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategyLogin_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategyLogin_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormStrategyLogin_KeyUp);
            this.tableLayoutPanel_in.ResumeLayout(false);
            this.tableLayoutPanel_in.PerformLayout();
            this.panel_loginBtnIn.ResumeLayout(false);
            this.panel_loginBtnIn.PerformLayout();
            this.tab_Login.ResumeLayout(false);
            this.tabPage_out.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_loginUserOut.ResumeLayout(false);
            this.tableLayoutPanel_out.ResumeLayout(false);
            this.tableLayoutPanel_out.PerformLayout();
            this.panel_loginBtnOut.ResumeLayout(false);
            this.panel_loginBtnOut.PerformLayout();
            this.tabPage_in.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel_loginUserIn.ResumeLayout(false);
            this.tabPage_spot.ResumeLayout(false);
            this.panel_loginUserSpot.ResumeLayout(false);
            this.tableLayoutPanel_spot.ResumeLayout(false);
            this.tableLayoutPanel_spot.PerformLayout();
            this.panel_loginBtnSpot.ResumeLayout(false);
            this.panel_loginBtnSpot.PerformLayout();
            this.tabPage_stockHA.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_loginUserStockHK.ResumeLayout(false);
            this.tableLayoutPanel_stockhk.ResumeLayout(false);
            this.tableLayoutPanel_stockhk.PerformLayout();
            this.panel_loginBtnSTockHK.ResumeLayout(false);
            this.panel_loginBtnSTockHK.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_TradeServer;
        private System.Windows.Forms.Label label_username_In;
        private System.Windows.Forms.Label label_pwd_In;
        private System.Windows.Forms.CheckBox checkBox_SavePwd_in;
        private System.Windows.Forms.CheckBox checkBox_SaveUser_in;
        private System.Windows.Forms.Label label_MsgInner;
        private BaseLib.ZDComboBoxBack comboBox_TradeServer;
        private BaseLib.ZDTextBoxBack textBox_pwd_in;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_in;
        private System.Windows.Forms.Panel panel_loginBtnIn;
        private BaseLib.TabControlEx tab_Login;
        private System.Windows.Forms.TabPage tabPage_out;
        private System.Windows.Forms.TabPage tabPage_in;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_out;
        private System.Windows.Forms.Label label_msgOut;
        private System.Windows.Forms.Label label_pwd_out;
        private System.Windows.Forms.Label label_username_out;
        private BaseLib.ZDTextBoxBack textBox_pwd_out;
        private System.Windows.Forms.Panel panel_loginBtnOut;
        private BaseLib.ZDButton btn_cancelout;
        private BaseLib.ZDButton btn_ChangeLogOut;
        private BaseLib.ZDButton btn_OutLogin;
        private System.Windows.Forms.CheckBox checkBox_SaveUser_out;
        private System.Windows.Forms.CheckBox checkBox_SavePwd_out;
        private System.Windows.Forms.TabPage tabPage_spot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_spot;
        private System.Windows.Forms.Label label_msgSpot;
        private System.Windows.Forms.Label label_pwd_spot;
        private System.Windows.Forms.Label label_username_spot;
        private BaseLib.ZDTextBoxBack textBox_pwd_spot;
        private System.Windows.Forms.Label label11;
        private BaseLib.ZDComboBoxBack comboBox_TradeServer_spot;
        private System.Windows.Forms.Panel panel_loginBtnSpot;
        private BaseLib.ZDButton btn_cancelSpot;
        private BaseLib.ZDButton btn_ChangeLogSpot;
        private BaseLib.ZDButton btn_LoginSpot;
        private System.Windows.Forms.CheckBox checkBox_SaveUser_spot;
        private System.Windows.Forms.CheckBox checkBox_SavePwd_spot;
        private BaseLib.ZDComboBoxBack cmb_userId_out;
        private BaseLib.ZDComboBoxBack cmb_userId_in;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_loginUserOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_loginUserOut;
        private System.Windows.Forms.Panel panel_loginUserIn;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_loginUserIn;
        private BaseLib.ZDButton btn_cancelIn;
        private BaseLib.ZDButton btn_ChangeLogIn;
        private BaseLib.ZDButton btn_LoginIn;
        private BaseLib.ZDComboBoxBack cmb_userId_spot;
        private System.Windows.Forms.Panel panel_loginUserSpot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_loginUserSpot;
        private System.Windows.Forms.TabPage tabPage_stockHA;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_loginUserStockHK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_loginUserStockHK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stockhk;
        private BaseLib.ZDComboBoxBack cmb_userId_stockhk;
        private System.Windows.Forms.Label label_msg_stockhk;
        private System.Windows.Forms.Label label_pwd_stockhk;
        private System.Windows.Forms.Label label_username_stockhk;
        private BaseLib.ZDTextBoxBack textBox_pwd_stockhk;
        private System.Windows.Forms.CheckBox checkBox_SaveUser_stockhk;
        private System.Windows.Forms.CheckBox checkBox_SavePwd_stockhk;
        private System.Windows.Forms.Panel panel_loginBtnSTockHK;
        private BaseLib.ZDButton btn_cancel_stockhk;
        private BaseLib.ZDButton btn_ChangeLoginStockHA;
        private BaseLib.ZDButton btn_login_stockhk;
        private System.Windows.Forms.LinkLabel label_clearPwd_out;
        private System.Windows.Forms.LinkLabel label_clearPwd_stockhk;
        private System.Windows.Forms.LinkLabel label_clearPwd_in;
        private System.Windows.Forms.LinkLabel label_clearPwd_spot;
        private System.Windows.Forms.LinkLabel lbl_historyClear_out;
        private System.Windows.Forms.LinkLabel linkLabel_lbl_historyClear_in;
        private System.Windows.Forms.LinkLabel lbl_historyClear_spot;
        private System.Windows.Forms.LinkLabel lbl_historyClear_stockhk;
    }
}
