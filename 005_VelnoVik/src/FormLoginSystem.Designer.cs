namespace VelnoVik
{
    partial class FormLoginSystem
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginSystem));
            DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.button_Login = new BaseLib.TelnoRio.Controls.ZDButton();
            this.label_msgOut = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Save = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.label_userId = new System.Windows.Forms.Label();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.label_account = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.table_login = new System.Windows.Forms.TableLayoutPanel();
            this.radioGroup_TradeType = new BaseLib.TelnoRio.Controls.ZDRadioGroup();
            this.checkBox_DefaultUser = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.textBox_pwd_in = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.btn_set = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_SavePwd = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_SaveUser = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.linkLabel_account_binding = new System.Windows.Forms.LinkLabel();
            this.panel_title = new System.Windows.Forms.Panel();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_userId = new System.Windows.Forms.Panel();
            this.btn_userId_open = new DevExpress.XtraEditors.SimpleButton();
            this.cmb_userId = new BaseLib.TelnoRio.Controls.ZDLookUpInputEdit();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.linkLabel_account_open_moni = new System.Windows.Forms.LinkLabel();
            this.linkLabel_account_open_real = new System.Windows.Forms.LinkLabel();
            this.panel_server_container = new System.Windows.Forms.Panel();
            this.panel_front_server = new System.Windows.Forms.Panel();
            this.btn_front_server_open = new DevExpress.XtraEditors.SimpleButton();
            this.cmb_front_server = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel_server = new System.Windows.Forms.Panel();
            this.btn_server_open = new DevExpress.XtraEditors.SimpleButton();
            this.comboBox_TradeServer = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.table_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_TradeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DefaultUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pwd_in.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SavePwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveUser.Properties)).BeginInit();
            this.panel_title.SuspendLayout();
            this.panel_userId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_userId.Properties)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.panel_server_container.SuspendLayout();
            this.panel_front_server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_front_server.Properties)).BeginInit();
            this.panel_server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_TradeServer.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Login
            // 
            this.button_Login.Appearance.BackColor = System.Drawing.Color.FromArgb(32, 114, 207);
            this.button_Login.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Login.Appearance.ForeColor = System.Drawing.Color.White;
            this.button_Login.Appearance.Options.UseBackColor = true;
            this.button_Login.Appearance.Options.UseFont = true;
            this.button_Login.Appearance.Options.UseForeColor = true;
            this.button_Login.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Login.Location = new System.Drawing.Point(30, 303);
            this.button_Login.Margin = new System.Windows.Forms.Padding(0);
            this.button_Login.Name = "button_Login";
            this.button_Login.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_Login.Size = new System.Drawing.Size(270, 30);
            this.button_Login.TabIndex = 18;
            this.button_Login.Text = "登 录";
            this.button_Login.UseCustomerStyle = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // label_msgOut
            // 
            this.label_msgOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msgOut.Location = new System.Drawing.Point(30, 70);
            this.label_msgOut.Margin = new System.Windows.Forms.Padding(0);
            this.label_msgOut.Name = "label_msgOut";
            this.label_msgOut.Size = new System.Drawing.Size(270, 30);
            this.label_msgOut.TabIndex = 11;
            this.label_msgOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_Save);
            this.panel2.Controls.Add(this.lbl_historyClear);
            this.panel2.Controls.Add(this.label_userId);
            this.panel2.Controls.Add(this.label_userPwd);
            this.panel2.Location = new System.Drawing.Point(19, 28);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(237, 160);
            this.panel2.TabIndex = 99;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Save.Location = new System.Drawing.Point(20, 3);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(64, 28);
            this.button_Save.TabIndex = 5;
            this.button_Save.Text = "保 存";
            this.button_Save.UseCustomerStyle = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(87, 9);
            this.lbl_historyClear.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new System.Drawing.Size(79, 14);
            this.lbl_historyClear.TabIndex = 39;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_historyClear.Visible = false;
            this.lbl_historyClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_historyClear_LinkClicked);
            // 
            // label_userId
            // 
            this.label_userId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_userId.Location = new System.Drawing.Point(18, 91);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(70, 24);
            this.label_userId.TabIndex = 33;
            this.label_userId.Text = "用户名";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_userPwd
            // 
            this.label_userPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_userPwd.Location = new System.Drawing.Point(88, 78);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(70, 24);
            this.label_userPwd.TabIndex = 35;
            this.label_userPwd.Text = "密码";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_account
            // 
            this.label_account.BackColor = System.Drawing.Color.FromArgb(32, 114, 207);
            this.label_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_account.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_account.ForeColor = System.Drawing.Color.White;
            this.label_account.Location = new System.Drawing.Point(0, 0);
            this.label_account.Margin = new System.Windows.Forms.Padding(0);
            this.label_account.Name = "label_account";
            this.label_account.Size = new System.Drawing.Size(330, 70);
            this.label_account.TabIndex = 13;
            this.label_account.Text = "登录账户";
            this.label_account.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_account.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.table_login);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(330, 386);
            this.panel3.TabIndex = 99;
            // 
            // table_login
            // 
            this.table_login.ColumnCount = 4;
            this.table_login.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.table_login.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.table_login.Controls.Add(this.radioGroup_TradeType, 0, 2);
            this.table_login.Controls.Add(this.label_msgOut, 1, 1);
            this.table_login.Controls.Add(this.button_Login, 1, 11);
            this.table_login.Controls.Add(this.checkBox_DefaultUser, 1, 10);
            this.table_login.Controls.Add(this.textBox_pwd_in, 1, 7);
            this.table_login.Controls.Add(this.btn_set, 2, 3);
            this.table_login.Controls.Add(this.panel1, 1, 9);
            this.table_login.Controls.Add(this.panel_title, 0, 0);
            this.table_login.Controls.Add(this.panel_userId, 1, 5);
            this.table_login.Controls.Add(this.panel_bottom, 1, 12);
            this.table_login.Controls.Add(this.panel_server_container, 1, 3);
            this.table_login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_login.Location = new System.Drawing.Point(0, 0);
            this.table_login.Name = "table_login";
            this.table_login.RowCount = 13;
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_login.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.table_login.Size = new System.Drawing.Size(330, 386);
            this.table_login.TabIndex = 41;
            // 
            // radioGroup_TradeType
            // 
            this.table_login.SetColumnSpan(this.radioGroup_TradeType, 3);
            this.radioGroup_TradeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup_TradeType.EditValue = "1";
            this.radioGroup_TradeType.Location = new System.Drawing.Point(0, 100);
            this.radioGroup_TradeType.Margin = new System.Windows.Forms.Padding(0);
            this.radioGroup_TradeType.Name = "radioGroup_TradeType";
            this.radioGroup_TradeType.Properties.AllowFocused = false;
            this.radioGroup_TradeType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup_TradeType.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioGroup_TradeType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_TradeType.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_TradeType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_TradeType.Properties.Columns = 4;
            this.radioGroup_TradeType.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Far;
            this.radioGroup_TradeType.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroup_TradeType.Size = new System.Drawing.Size(330, 35);
            this.radioGroup_TradeType.TabIndex = 128;
            this.radioGroup_TradeType.UseCustomerStyle = true;
            this.radioGroup_TradeType.EditValueChanged += new System.EventHandler(this.radioGroup_TradeType_EditValueChanged);
            // 
            // checkBox_DefaultUser
            // 
            this.table_login.SetColumnSpan(this.checkBox_DefaultUser, 2);
            this.checkBox_DefaultUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_DefaultUser.Location = new System.Drawing.Point(30, 273);
            this.checkBox_DefaultUser.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_DefaultUser.Name = "checkBox_DefaultUser";
            this.checkBox_DefaultUser.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_DefaultUser.Properties.Appearance.Options.UseFont = true;
            this.checkBox_DefaultUser.Properties.Caption = "下次单击状态栏直接登陆此账号";
            this.checkBox_DefaultUser.Size = new System.Drawing.Size(300, 19);
            this.checkBox_DefaultUser.TabIndex = 12;
            this.checkBox_DefaultUser.TabStop = false;
            this.checkBox_DefaultUser.UseCustomerStyle = false;
            // 
            // textBox_pwd_in
            // 
            this.textBox_pwd_in.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_pwd_in.Location = new System.Drawing.Point(30, 207);
            this.textBox_pwd_in.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_in.Name = "textBox_pwd_in";
            this.textBox_pwd_in.NeedResetSize = true;
            this.textBox_pwd_in.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textBox_pwd_in.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_pwd_in.Properties.Appearance.Options.UseBackColor = true;
            this.textBox_pwd_in.Properties.Appearance.Options.UseFont = true;
            this.textBox_pwd_in.Properties.AutoHeight = false;
            this.textBox_pwd_in.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textBox_pwd_in.Properties.PasswordChar = '*';
            this.textBox_pwd_in.Size = new System.Drawing.Size(270, 30);
            this.textBox_pwd_in.TabIndex = 3;
            this.textBox_pwd_in.UseCustomerStyle = false;
            this.textBox_pwd_in.Paint += new System.Windows.Forms.PaintEventHandler(this.textBox_pwd_in_Paint);
            // 
            // btn_set
            // 
            this.btn_set.AutoSize = true;
            this.btn_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_set.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_set.LinkColor = System.Drawing.Color.Red;
            this.btn_set.Location = new System.Drawing.Point(300, 135);
            this.btn_set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_set.Name = "btn_set";
            this.btn_set.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btn_set.Size = new System.Drawing.Size(30, 30);
            this.btn_set.TabIndex = 41;
            this.btn_set.TabStop = true;
            this.btn_set.Text = "配 置";
            this.btn_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_set.Visible = false;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_SavePwd);
            this.panel1.Controls.Add(this.checkBox_SaveUser);
            this.panel1.Controls.Add(this.linkLabel_account_binding);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(30, 243);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 30);
            this.panel1.TabIndex = 129;
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(89, 0);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SavePwd.Properties.Appearance.Options.UseFont = true;
            this.checkBox_SavePwd.Properties.AutoWidth = true;
            this.checkBox_SavePwd.Properties.Caption = "记住密码";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(70, 30);
            this.checkBox_SavePwd.TabIndex = 8;
            this.checkBox_SavePwd.TabStop = false;
            this.checkBox_SavePwd.UseCustomerStyle = false;
            this.checkBox_SavePwd.CheckedChanged += new System.EventHandler(this.checkBox_SavePwd_CheckedChanged);
            this.checkBox_SavePwd.EnabledChanged += new System.EventHandler(this.checkBox_SavePwd_CheckedChanged);
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(200, 0);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SaveUser.Properties.Appearance.Options.UseFont = true;
            this.checkBox_SaveUser.Properties.AutoWidth = true;
            this.checkBox_SaveUser.Properties.Caption = "记住用户";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(70, 30);
            this.checkBox_SaveUser.TabIndex = 10;
            this.checkBox_SaveUser.TabStop = false;
            this.checkBox_SaveUser.UseCustomerStyle = false;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // linkLabel_account_binding
            // 
            this.linkLabel_account_binding.ActiveLinkColor = System.Drawing.Color.FromArgb(32, 114, 207);
            this.linkLabel_account_binding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_account_binding.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkLabel_account_binding.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_account_binding.LinkColor = System.Drawing.Color.FromArgb(32, 114, 207);
            this.linkLabel_account_binding.Location = new System.Drawing.Point(0, 0);
            this.linkLabel_account_binding.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_account_binding.Name = "linkLabel_account_binding";
            this.linkLabel_account_binding.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.linkLabel_account_binding.Size = new System.Drawing.Size(89, 30);
            this.linkLabel_account_binding.TabIndex = 6;
            this.linkLabel_account_binding.TabStop = true;
            this.linkLabel_account_binding.Text = "账户绑定";
            this.linkLabel_account_binding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_account_binding.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_account_binding_LinkClicked);
            // 
            // panel_title
            // 
            this.table_login.SetColumnSpan(this.panel_title, 3);
            this.panel_title.Controls.Add(this.btn_close);
            this.panel_title.Controls.Add(this.label_account);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Margin = new System.Windows.Forms.Padding(0);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(330, 70);
            this.panel_title.TabIndex = 131;
            this.panel_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_title_MouseDown);
            // 
            // btn_close
            // 
            this.btn_close.AllowFocus = false;
            this.btn_close.Appearance.BackColor = System.Drawing.Color.FromArgb(32, 114, 207);
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_close.Appearance.Options.UseBackColor = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(255, 47, 47);
            this.btn_close.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_close.AppearanceHovered.Options.UseBackColor = true;
            this.btn_close.AppearanceHovered.Options.UseForeColor = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.btn_close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.ImageOptions.Image")));
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(292, 0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 22);
            this.btn_close.TabIndex = 2;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_userId
            // 
            this.panel_userId.Controls.Add(this.btn_userId_open);
            this.panel_userId.Controls.Add(this.cmb_userId);
            this.panel_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_userId.Location = new System.Drawing.Point(30, 171);
            this.panel_userId.Margin = new System.Windows.Forms.Padding(0);
            this.panel_userId.Name = "panel_userId";
            this.panel_userId.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel_userId.Size = new System.Drawing.Size(270, 30);
            this.panel_userId.TabIndex = 2;
            this.panel_userId.Paint += new System.Windows.Forms.PaintEventHandler(this.cmb_userId_Paint);
            // 
            // btn_userId_open
            // 
            this.btn_userId_open.AllowFocus = false;
            this.btn_userId_open.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_userId_open.Appearance.Options.UseBackColor = true;
            this.btn_userId_open.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_userId_open.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_userId_open.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_userId_open.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_userId_open.Location = new System.Drawing.Point(248, 0);
            this.btn_userId_open.Name = "btn_userId_open";
            this.btn_userId_open.Size = new System.Drawing.Size(22, 29);
            this.btn_userId_open.TabIndex = 3;
            this.btn_userId_open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_userId_open_MouseDown);
            // 
            // cmb_userId
            // 
            this.cmb_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_userId.EditValue = "";
            this.cmb_userId.Location = new System.Drawing.Point(0, 0);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.NeedResetSize = true;
            this.cmb_userId.Properties.AutoHeight = false;
            this.cmb_userId.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_userId.Properties.Appearance.Options.UseFont = true;
            this.cmb_userId.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_userId.Properties.Appearance.Options.UseFont = true;
            this.cmb_userId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.cmb_userId.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemPictureEdit1});
            this.cmb_userId.Size = new System.Drawing.Size(270, 29);
            this.cmb_userId.TabIndex = 0;
            this.cmb_userId.UseCustomerStyle = false;
            this.cmb_userId.OnRemoveItemClick += new System.Func<object, bool>(this.cmb_userId_OnRemoveItemClick);
            this.cmb_userId.EditValueChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.linkLabel_account_open_moni);
            this.panel_bottom.Controls.Add(this.linkLabel_account_open_real);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bottom.Location = new System.Drawing.Point(30, 333);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(270, 53);
            this.panel_bottom.TabIndex = 10;
            this.panel_bottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_bottom_Paint);
            // 
            // linkLabel_account_open_moni
            // 
            this.linkLabel_account_open_moni.AutoSize = true;
            this.linkLabel_account_open_moni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_account_open_moni.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_account_open_moni.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel_account_open_moni.LinkColor = System.Drawing.Color.Red;
            this.linkLabel_account_open_moni.Location = new System.Drawing.Point(127, 17);
            this.linkLabel_account_open_moni.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_account_open_moni.Name = "linkLabel_account_open_moni";
            this.linkLabel_account_open_moni.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.linkLabel_account_open_moni.Size = new System.Drawing.Size(53, 15);
            this.linkLabel_account_open_moni.TabIndex = 22;
            this.linkLabel_account_open_moni.TabStop = true;
            this.linkLabel_account_open_moni.Text = "模拟开户";
            this.linkLabel_account_open_moni.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_account_open_moni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_account_open_moni_LinkClicked);
            // 
            // linkLabel_account_open_real
            // 
            this.linkLabel_account_open_real.AutoSize = true;
            this.linkLabel_account_open_real.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_account_open_real.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_account_open_real.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel_account_open_real.LinkColor = System.Drawing.Color.Red;
            this.linkLabel_account_open_real.Location = new System.Drawing.Point(33, 17);
            this.linkLabel_account_open_real.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_account_open_real.Name = "linkLabel_account_open_real";
            this.linkLabel_account_open_real.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.linkLabel_account_open_real.Size = new System.Drawing.Size(53, 15);
            this.linkLabel_account_open_real.TabIndex = 20;
            this.linkLabel_account_open_real.TabStop = true;
            this.linkLabel_account_open_real.Text = "马上开户";
            this.linkLabel_account_open_real.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_account_open_real.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_account_open_real_LinkClicked);
            // 
            // panel_server_container
            // 
            this.panel_server_container.Controls.Add(this.panel_front_server);
            this.panel_server_container.Controls.Add(this.panel_server);
            this.panel_server_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_server_container.Location = new System.Drawing.Point(30, 135);
            this.panel_server_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_server_container.Name = "panel_server_container";
            this.panel_server_container.Size = new System.Drawing.Size(270, 30);
            this.panel_server_container.TabIndex = 0;
            // 
            // panel_front_server
            // 
            this.panel_front_server.Controls.Add(this.btn_front_server_open);
            this.panel_front_server.Controls.Add(this.cmb_front_server);
            this.panel_front_server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_front_server.Location = new System.Drawing.Point(0, 0);
            this.panel_front_server.Margin = new System.Windows.Forms.Padding(0);
            this.panel_front_server.Name = "panel_front_server";
            this.panel_front_server.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel_front_server.Size = new System.Drawing.Size(270, 30);
            this.panel_front_server.TabIndex = 134;
            this.panel_front_server.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_front_server_Paint);
            // 
            // btn_front_server_open
            // 
            this.btn_front_server_open.AllowFocus = false;
            this.btn_front_server_open.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_front_server_open.Appearance.Options.UseBackColor = true;
            this.btn_front_server_open.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_front_server_open.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_front_server_open.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_front_server_open.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_front_server_open.Location = new System.Drawing.Point(248, 0);
            this.btn_front_server_open.Name = "btn_front_server_open";
            this.btn_front_server_open.Size = new System.Drawing.Size(22, 29);
            this.btn_front_server_open.TabIndex = 4;
            this.btn_front_server_open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_front_server_open_MouseDown);
            // 
            // cmb_front_server
            // 
            this.cmb_front_server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_front_server.IsNeedSetValue = false;
            this.cmb_front_server.Location = new System.Drawing.Point(0, 0);
            this.cmb_front_server.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_front_server.Name = "cmb_front_server";
            this.cmb_front_server.NeedResetSize = true;
            this.cmb_front_server.Properties.AllowFocused = false;
            this.cmb_front_server.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_front_server.Properties.Appearance.Options.UseFont = true;
            this.cmb_front_server.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_front_server.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_front_server.Properties.AutoHeight = false;
            this.cmb_front_server.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmb_front_server.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmb_front_server.Properties.NullText = "";
            this.cmb_front_server.Size = new System.Drawing.Size(270, 29);
            this.cmb_front_server.TabIndex = 0;
            this.cmb_front_server.UseCustomerStyle = false;
            this.cmb_front_server.EditValueChanged += new System.EventHandler(this.cmb_front_server_EditValueChanged);
            // 
            // panel_server
            // 
            this.panel_server.Controls.Add(this.btn_server_open);
            this.panel_server.Controls.Add(this.comboBox_TradeServer);
            this.panel_server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_server.Location = new System.Drawing.Point(0, 0);
            this.panel_server.Margin = new System.Windows.Forms.Padding(0);
            this.panel_server.Name = "panel_server";
            this.panel_server.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panel_server.Size = new System.Drawing.Size(270, 30);
            this.panel_server.TabIndex = 133;
            this.panel_server.Paint += new System.Windows.Forms.PaintEventHandler(this.cmb_server_Paint);
            // 
            // btn_server_open
            // 
            this.btn_server_open.AllowFocus = false;
            this.btn_server_open.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_server_open.Appearance.Options.UseBackColor = true;
            this.btn_server_open.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_server_open.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_server_open.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_server_open.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_server_open.Location = new System.Drawing.Point(248, 0);
            this.btn_server_open.Name = "btn_server_open";
            this.btn_server_open.Size = new System.Drawing.Size(22, 29);
            this.btn_server_open.TabIndex = 4;
            this.btn_server_open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_server_open_MouseDown);
            // 
            // comboBox_TradeServer
            // 
            this.comboBox_TradeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_TradeServer.IsNeedSetValue = false;
            this.comboBox_TradeServer.Location = new System.Drawing.Point(0, 0);
            this.comboBox_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_TradeServer.Name = "comboBox_TradeServer";
            this.comboBox_TradeServer.NeedResetSize = true;
            this.comboBox_TradeServer.Properties.AllowFocused = false;
            this.comboBox_TradeServer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_TradeServer.Properties.Appearance.Options.UseFont = true;
            this.comboBox_TradeServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_TradeServer.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_TradeServer.Properties.AutoHeight = false;
            this.comboBox_TradeServer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBox_TradeServer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.comboBox_TradeServer.Properties.NullText = "";
            this.comboBox_TradeServer.Size = new System.Drawing.Size(270, 29);
            this.comboBox_TradeServer.TabIndex = 0;
            this.comboBox_TradeServer.UseCustomerStyle = false;
            this.comboBox_TradeServer.EditValueChanged += new System.EventHandler(this.comboBox_TradeServer_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 386);
            this.panel4.TabIndex = 100;
            this.panel4.Visible = false;
            // 
            // FormLoginSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 386);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginSystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormLoginSystem";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLoginSystem_FormClosing);
            this.Load += new System.EventHandler(this.FormLoginSystem_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormStrategy3Login_KeyUp);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.table_login.ResumeLayout(false);
            this.table_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_TradeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DefaultUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pwd_in.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SavePwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveUser.Properties)).EndInit();
            this.panel_title.ResumeLayout(false);
            this.panel_userId.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_userId.Properties)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel_server_container.ResumeLayout(false);
            this.panel_front_server.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_front_server.Properties)).EndInit();
            this.panel_server.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_TradeServer.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_msgOut;
        private System.Windows.Forms.Label label_account;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_TradeServer;
        private System.Windows.Forms.Label label_userId;
        private BaseLib.TelnoRio.Controls.ZDLookUpInputEdit cmb_userId;
        private System.Windows.Forms.Label label_userPwd;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_pwd_in;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_SaveUser;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_SavePwd;
        private System.Windows.Forms.LinkLabel lbl_historyClear;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Save;
        private BaseLib.TelnoRio.Controls.ZDButton button_Login;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_DefaultUser;
        private System.Windows.Forms.TableLayoutPanel table_login;
        private System.Windows.Forms.LinkLabel btn_set;
        private System.Windows.Forms.Panel panel4;
        private BaseLib.TelnoRio.Controls.ZDRadioGroup radioGroup_TradeType;
        private System.Windows.Forms.LinkLabel linkLabel_account_binding;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_title;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private System.Windows.Forms.Panel panel_userId;
        private DevExpress.XtraEditors.SimpleButton btn_userId_open;
        private System.Windows.Forms.Panel panel_server;
        private DevExpress.XtraEditors.SimpleButton btn_server_open;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.LinkLabel linkLabel_account_open_moni;
        private System.Windows.Forms.LinkLabel linkLabel_account_open_real;
        private System.Windows.Forms.Panel panel_server_container;
        private System.Windows.Forms.Panel panel_front_server;
        private DevExpress.XtraEditors.SimpleButton btn_front_server_open;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_front_server;
    }
}
