namespace VelnoVik
{
    partial class FormLoginSystem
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
            DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_msgOut = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Save = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_historyClear = new System.Windows.Forms.LinkLabel();
            this.button_Login = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_TradeServer = new System.Windows.Forms.Label();
            this.checkBox_DefaultUser = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.label_userId = new System.Windows.Forms.Label();
            this.label_userPwd = new System.Windows.Forms.Label();
            this.checkBox_SavePwd = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.comboBox_TradeServer = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.checkBox_SaveUser = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.cmb_userId = new BaseLib.TelnoRio.Controls.ZDLookUpInputEdit();
            this.textBox_pwd_in = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.btn_set = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DefaultUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SavePwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_TradeServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_userId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pwd_in.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_msgOut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 29);
            this.panel1.TabIndex = 99;
            // 
            // label_msgOut
            // 
            this.label_msgOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msgOut.Location = new System.Drawing.Point(0, 0);
            this.label_msgOut.Margin = new System.Windows.Forms.Padding(0);
            this.label_msgOut.Name = "label_msgOut";
            this.label_msgOut.Size = new System.Drawing.Size(365, 29);
            this.label_msgOut.TabIndex = 11;
            this.label_msgOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_Save);
            this.panel2.Controls.Add(this.lbl_historyClear);
            this.panel2.Controls.Add(this.button_Login);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 143);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(365, 43);
            this.panel2.TabIndex = 99;
            // 
            // button_Save
            // 
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Save.Location = new System.Drawing.Point(182, 4);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(80, 28);
            this.button_Save.TabIndex = 5;
            this.button_Save.Text = "保 存";
            this.button_Save.UseCustomerStyle = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // lbl_historyClear
            // 
            this.lbl_historyClear.AutoSize = true;
            this.lbl_historyClear.LinkColor = System.Drawing.Color.Red;
            this.lbl_historyClear.Location = new System.Drawing.Point(316, 10);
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
            // button_Login
            // 
            this.button_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Login.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Login.Location = new System.Drawing.Point(92, 4);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(80, 28);
            this.button_Login.TabIndex = 4;
            this.button_Login.Text = "登 录";
            this.button_Login.UseCustomerStyle = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(10, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(365, 114);
            this.panel3.TabIndex = 99;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel1.Controls.Add(this.label_TradeServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_DefaultUser, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_userId, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_userPwd, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SavePwd, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_TradeServer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SaveUser, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmb_userId, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_pwd_in, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_set, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(365, 114);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // label_TradeServer
            // 
            this.label_TradeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TradeServer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TradeServer.Location = new System.Drawing.Point(0, 0);
            this.label_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.label_TradeServer.Name = "label_TradeServer";
            this.label_TradeServer.Size = new System.Drawing.Size(70, 24);
            this.label_TradeServer.TabIndex = 13;
            this.label_TradeServer.Text = "交易服务器";
            this.label_TradeServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_DefaultUser
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox_DefaultUser, 2);
            this.checkBox_DefaultUser.Location = new System.Drawing.Point(70, 90);
            this.checkBox_DefaultUser.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_DefaultUser.Name = "checkBox_DefaultUser";
            this.checkBox_DefaultUser.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_DefaultUser.Properties.Appearance.Options.UseFont = true;
            this.checkBox_DefaultUser.Properties.Caption = "下次单击状态栏直接登陆此账号";
            this.checkBox_DefaultUser.Size = new System.Drawing.Size(236, 19);
            this.checkBox_DefaultUser.TabIndex = 40;
            this.checkBox_DefaultUser.TabStop = false;
            this.checkBox_DefaultUser.UseCustomerStyle = false;
            // 
            // label_userId
            // 
            this.label_userId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_userId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_userId.Location = new System.Drawing.Point(0, 30);
            this.label_userId.Margin = new System.Windows.Forms.Padding(0);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(70, 24);
            this.label_userId.TabIndex = 33;
            this.label_userId.Text = "用户名";
            this.label_userId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_userPwd
            // 
            this.label_userPwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_userPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_userPwd.Location = new System.Drawing.Point(0, 60);
            this.label_userPwd.Margin = new System.Windows.Forms.Padding(0);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new System.Drawing.Size(70, 24);
            this.label_userPwd.TabIndex = 35;
            this.label_userPwd.Text = "密码";
            this.label_userPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SavePwd
            // 
            this.checkBox_SavePwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SavePwd.Location = new System.Drawing.Point(238, 60);
            this.checkBox_SavePwd.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SavePwd.Properties.Appearance.Options.UseFont = true;
            this.checkBox_SavePwd.Properties.Caption = "记住密码";
            this.checkBox_SavePwd.Size = new System.Drawing.Size(205, 24);
            this.checkBox_SavePwd.TabIndex = 38;
            this.checkBox_SavePwd.TabStop = false;
            this.checkBox_SavePwd.UseCustomerStyle = false;
            this.checkBox_SavePwd.CheckedChanged += new System.EventHandler(this.checkBox_SavePwd_CheckedChanged);
            this.checkBox_SavePwd.EnabledChanged += new System.EventHandler(this.checkBox_SavePwd_CheckedChanged);
            // 
            // comboBox_TradeServer
            // 
            this.comboBox_TradeServer.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_TradeServer.IsNeedSetValue = false;
            this.comboBox_TradeServer.Location = new System.Drawing.Point(70, 0);
            this.comboBox_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_TradeServer.Name = "comboBox_TradeServer";
            this.comboBox_TradeServer.NeedResetSize = true;
            this.comboBox_TradeServer.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_TradeServer.Properties.Appearance.Options.UseFont = true;
            this.comboBox_TradeServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_TradeServer.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_TradeServer.Properties.AutoHeight = false;
            this.comboBox_TradeServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_TradeServer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.comboBox_TradeServer.Properties.NullText = "";
            this.comboBox_TradeServer.Size = new System.Drawing.Size(162, 24);
            this.comboBox_TradeServer.TabIndex = 1;
            this.comboBox_TradeServer.UseCustomerStyle = false;
            this.comboBox_TradeServer.EditValueChanged += new System.EventHandler(this.comboBox_TradeServer_SelectedIndexChanged);
            // 
            // checkBox_SaveUser
            // 
            this.checkBox_SaveUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaveUser.Location = new System.Drawing.Point(238, 30);
            this.checkBox_SaveUser.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SaveUser.Properties.Appearance.Options.UseFont = true;
            this.checkBox_SaveUser.Properties.Caption = "记住用户";
            this.checkBox_SaveUser.Size = new System.Drawing.Size(205, 24);
            this.checkBox_SaveUser.TabIndex = 37;
            this.checkBox_SaveUser.TabStop = false;
            this.checkBox_SaveUser.UseCustomerStyle = false;
            this.checkBox_SaveUser.CheckedChanged += new System.EventHandler(this.checkBox_SaveUser_CheckedChanged);
            // 
            // cmb_userId
            // 
            this.cmb_userId.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_userId.EditValue = "";
            this.cmb_userId.Location = new System.Drawing.Point(70, 30);
            this.cmb_userId.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.NeedResetSize = true;
            this.cmb_userId.Properties.AutoHeight = false;
            this.cmb_userId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.cmb_userId.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemPictureEdit1});
            this.cmb_userId.Size = new System.Drawing.Size(162, 24);
            this.cmb_userId.TabIndex = 2;
            this.cmb_userId.UseCustomerStyle = false;
            this.cmb_userId.OnRemoveItemClick += new System.Func<object, bool>(this.cmb_userId_OnRemoveItemClick);
            this.cmb_userId.EditValueChanged += new System.EventHandler(this.cmb_userId_SelectedIndexChanged);
            // 
            // textBox_pwd_in
            // 
            this.textBox_pwd_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_pwd_in.Location = new System.Drawing.Point(70, 60);
            this.textBox_pwd_in.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_pwd_in.Name = "textBox_pwd_in";
            this.textBox_pwd_in.NeedResetSize = true;
            this.textBox_pwd_in.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_pwd_in.Properties.Appearance.Options.UseFont = true;
            this.textBox_pwd_in.Properties.AutoHeight = false;
            this.textBox_pwd_in.Properties.PasswordChar = '*';
            this.textBox_pwd_in.Size = new System.Drawing.Size(162, 24);
            this.textBox_pwd_in.TabIndex = 3;
            this.textBox_pwd_in.UseCustomerStyle = false;
            // 
            // btn_set
            // 
            this.btn_set.AutoSize = true;
            this.btn_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_set.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_set.LinkColor = System.Drawing.Color.Red;
            this.btn_set.Location = new System.Drawing.Point(238, 0);
            this.btn_set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_set.Name = "btn_set";
            this.btn_set.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btn_set.Size = new System.Drawing.Size(205, 24);
            this.btn_set.TabIndex = 41;
            this.btn_set.TabStop = true;
            this.btn_set.Text = "配 置";
            this.btn_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_set.Visible = false;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // FormLoginSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 186);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginSystem";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormLoginSystem";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLoginSystem_FormClosing);
            this.Load += new System.EventHandler(this.FormLoginSystem_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormStrategyLogin_KeyUp);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_DefaultUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SavePwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_TradeServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_userId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pwd_in.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_msgOut;
        private System.Windows.Forms.Label label_TradeServer;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_TradeServer;
        private System.Windows.Forms.Label label_userId;
        private BaseLib.TelnoRio.Controls.ZDLookUpInputEdit cmb_userId;
        private System.Windows.Forms.Label label_userPwd;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_pwd_in;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_SaveUser;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_SavePwd;
        private System.Windows.Forms.LinkLabel lbl_historyClear;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Save;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Login;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_DefaultUser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.LinkLabel btn_set;
    }
}
