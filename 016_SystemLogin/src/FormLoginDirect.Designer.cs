namespace SystemLogin
{
    partial class FormLoginDirect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginDirect));
            this.pictureBox_Name = new System.Windows.Forms.PictureBox();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar_LoadData = new System.Windows.Forms.ProgressBar();
            this.FormLoginTable = new System.Windows.Forms.Panel();
            this.linkLabel_ForgetLink = new System.Windows.Forms.LinkLabel();
            this.linkLabel_registered = new System.Windows.Forms.LinkLabel();
            this.pictureBox_min = new System.Windows.Forms.PictureBox();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.comboBox_MarketServerFutures = new BaseLib.ZDComboBox();
            this.comboBox_MarketServer = new BaseLib.ZDComboBox();
            this.comboBox_TradeServer = new BaseLib.ZDComboBox();
            this.comboBox_lan = new BaseLib.ZDComboBox();
            this.FormTestNetSpeed_Title = new System.Windows.Forms.LinkLabel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel_login = new System.Windows.Forms.Panel();
            this.FormLoginPanel_button_Enter = new System.Windows.Forms.Label();
            this.panel_exit = new System.Windows.Forms.Panel();
            this.FormLoginPanel_button_Exit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).BeginInit();
            this.panel_Load.SuspendLayout();
            this.FormLoginTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel_login.SuspendLayout();
            this.panel_exit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Name
            // 
            this.pictureBox_Name.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Name.Image")));
            this.pictureBox_Name.Location = new System.Drawing.Point(361, 64);
            this.pictureBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Name.Name = "pictureBox_Name";
            this.pictureBox_Name.Size = new System.Drawing.Size(244, 96);
            this.pictureBox_Name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Name.TabIndex = 9;
            this.pictureBox_Name.TabStop = false;
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.Transparent;
            this.panel_Load.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_Load.Controls.Add(this.label2);
            this.panel_Load.Controls.Add(this.label1);
            this.panel_Load.Controls.Add(this.progressBar_LoadData);
            this.panel_Load.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Load.Location = new System.Drawing.Point(0, 298);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(660, 62);
            this.panel_Load.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(660, 22);
            this.label2.TabIndex = 2;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.label1.Location = new System.Drawing.Point(0, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(660, 22);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // progressBar_LoadData
            // 
            this.progressBar_LoadData.BackColor = System.Drawing.Color.Green;
            this.progressBar_LoadData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_LoadData.Location = new System.Drawing.Point(0, 44);
            this.progressBar_LoadData.Name = "progressBar_LoadData";
            this.progressBar_LoadData.Size = new System.Drawing.Size(660, 18);
            this.progressBar_LoadData.TabIndex = 1;
            // 
            // FormLoginTable
            // 
            this.FormLoginTable.BackColor = System.Drawing.Color.Transparent;
            this.FormLoginTable.Controls.Add(this.pictureBox_Name);
            this.FormLoginTable.Controls.Add(this.linkLabel_ForgetLink);
            this.FormLoginTable.Controls.Add(this.linkLabel_registered);
            this.FormLoginTable.Controls.Add(this.pictureBox_min);
            this.FormLoginTable.Controls.Add(this.pictureBox_close);
            this.FormLoginTable.Controls.Add(this.comboBox_MarketServerFutures);
            this.FormLoginTable.Controls.Add(this.comboBox_MarketServer);
            this.FormLoginTable.Controls.Add(this.comboBox_TradeServer);
            this.FormLoginTable.Controls.Add(this.comboBox_lan);
            this.FormLoginTable.Controls.Add(this.FormTestNetSpeed_Title);
            this.FormLoginTable.Controls.Add(this.panel12);
            this.FormLoginTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginTable.Location = new System.Drawing.Point(0, 0);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.Size = new System.Drawing.Size(660, 298);
            this.FormLoginTable.TabIndex = 2;
            this.FormLoginTable.Paint += new System.Windows.Forms.PaintEventHandler(this.FormLoginTable_Paint_1);
            this.FormLoginTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLoginTable_MouseDown);
            this.FormLoginTable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLoginTable_MouseMove);
            this.FormLoginTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLoginTable_MouseUp);
            // 
            // linkLabel_ForgetLink
            // 
            this.linkLabel_ForgetLink.AutoSize = true;
            this.linkLabel_ForgetLink.DisabledLinkColor = System.Drawing.Color.Silver;
            this.linkLabel_ForgetLink.LinkColor = System.Drawing.Color.Silver;
            this.linkLabel_ForgetLink.Location = new System.Drawing.Point(689, 415);
            this.linkLabel_ForgetLink.Name = "linkLabel_ForgetLink";
            this.linkLabel_ForgetLink.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_ForgetLink.TabIndex = 23;
            this.linkLabel_ForgetLink.TabStop = true;
            this.linkLabel_ForgetLink.Text = "忘记密码";
            this.linkLabel_ForgetLink.Visible = false;
            this.linkLabel_ForgetLink.VisitedLinkColor = System.Drawing.Color.Silver;
            this.linkLabel_ForgetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ForgetLink_LinkClicked);
            // 
            // linkLabel_registered
            // 
            this.linkLabel_registered.AutoSize = true;
            this.linkLabel_registered.DisabledLinkColor = System.Drawing.Color.Silver;
            this.linkLabel_registered.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_registered.LinkColor = System.Drawing.Color.Silver;
            this.linkLabel_registered.Location = new System.Drawing.Point(544, 414);
            this.linkLabel_registered.Name = "linkLabel_registered";
            this.linkLabel_registered.Size = new System.Drawing.Size(85, 13);
            this.linkLabel_registered.TabIndex = 21;
            this.linkLabel_registered.TabStop = true;
            this.linkLabel_registered.Text = "注册模拟账号";
            this.linkLabel_registered.Visible = false;
            this.linkLabel_registered.VisitedLinkColor = System.Drawing.Color.Silver;
            this.linkLabel_registered.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_registered_LinkClicked);
            // 
            // pictureBox_min
            // 
            this.pictureBox_min.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_min.BackgroundImage")));
            this.pictureBox_min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_min.Location = new System.Drawing.Point(615, 3);
            this.pictureBox_min.Name = "pictureBox_min";
            this.pictureBox_min.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_min.TabIndex = 20;
            this.pictureBox_min.TabStop = false;
            this.pictureBox_min.Visible = false;
            this.pictureBox_min.Click += new System.EventHandler(this.pictureBox_min_Click);
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_close.BackgroundImage")));
            this.pictureBox_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_close.Location = new System.Drawing.Point(637, 3);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_close.TabIndex = 19;
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // comboBox_MarketServerFutures
            // 
            this.comboBox_MarketServerFutures.arc = 4;
            this.comboBox_MarketServerFutures.BackColor = System.Drawing.Color.White;
            this.comboBox_MarketServerFutures.Color1 = System.Drawing.Color.White;
            this.comboBox_MarketServerFutures.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_MarketServerFutures.Color3 = System.Drawing.Color.White;
            this.comboBox_MarketServerFutures.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_MarketServerFutures.ColorBorder = System.Drawing.Color.White;
            this.comboBox_MarketServerFutures.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_MarketServerFutures.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_MarketServerFutures.DropDownHeight = 200;
            this.comboBox_MarketServerFutures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MarketServerFutures.DropDownWidth = 150;
            this.comboBox_MarketServerFutures.IsDroppedDown = false;
            this.comboBox_MarketServerFutures.Location = new System.Drawing.Point(235, 291);
            this.comboBox_MarketServerFutures.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_MarketServerFutures.MaxDropDownItems = 8;
            this.comboBox_MarketServerFutures.Name = "comboBox_MarketServerFutures";
            this.comboBox_MarketServerFutures.ReadOnly = false;
            this.comboBox_MarketServerFutures.SelectedIndex = -1;
            this.comboBox_MarketServerFutures.SelectedItem = null;
            this.comboBox_MarketServerFutures.Size = new System.Drawing.Size(150, 22);
            this.comboBox_MarketServerFutures.Soreted = false;
            this.comboBox_MarketServerFutures.TabIndex = 18;
            this.comboBox_MarketServerFutures.TabStop = false;
            this.comboBox_MarketServerFutures.Visible = false;
            // 
            // comboBox_MarketServer
            // 
            this.comboBox_MarketServer.arc = 4;
            this.comboBox_MarketServer.BackColor = System.Drawing.Color.White;
            this.comboBox_MarketServer.Color1 = System.Drawing.Color.White;
            this.comboBox_MarketServer.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_MarketServer.Color3 = System.Drawing.Color.White;
            this.comboBox_MarketServer.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_MarketServer.ColorBorder = System.Drawing.Color.White;
            this.comboBox_MarketServer.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_MarketServer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_MarketServer.DropDownHeight = 200;
            this.comboBox_MarketServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MarketServer.DropDownWidth = 150;
            this.comboBox_MarketServer.IsDroppedDown = false;
            this.comboBox_MarketServer.Location = new System.Drawing.Point(235, 259);
            this.comboBox_MarketServer.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_MarketServer.MaxDropDownItems = 8;
            this.comboBox_MarketServer.Name = "comboBox_MarketServer";
            this.comboBox_MarketServer.ReadOnly = false;
            this.comboBox_MarketServer.SelectedIndex = -1;
            this.comboBox_MarketServer.SelectedItem = null;
            this.comboBox_MarketServer.Size = new System.Drawing.Size(150, 22);
            this.comboBox_MarketServer.Soreted = false;
            this.comboBox_MarketServer.TabIndex = 17;
            this.comboBox_MarketServer.TabStop = false;
            this.comboBox_MarketServer.Visible = false;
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
            this.comboBox_TradeServer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_TradeServer.DropDownHeight = 200;
            this.comboBox_TradeServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TradeServer.DropDownWidth = 150;
            this.comboBox_TradeServer.IsDroppedDown = false;
            this.comboBox_TradeServer.Location = new System.Drawing.Point(235, 228);
            this.comboBox_TradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_TradeServer.MaxDropDownItems = 8;
            this.comboBox_TradeServer.Name = "comboBox_TradeServer";
            this.comboBox_TradeServer.ReadOnly = false;
            this.comboBox_TradeServer.SelectedIndex = -1;
            this.comboBox_TradeServer.SelectedItem = null;
            this.comboBox_TradeServer.Size = new System.Drawing.Size(150, 22);
            this.comboBox_TradeServer.Soreted = false;
            this.comboBox_TradeServer.TabIndex = 16;
            this.comboBox_TradeServer.TabStop = false;
            this.comboBox_TradeServer.Visible = false;
            // 
            // comboBox_lan
            // 
            this.comboBox_lan.arc = 4;
            this.comboBox_lan.BackColor = System.Drawing.Color.White;
            this.comboBox_lan.Color1 = System.Drawing.Color.Silver;
            this.comboBox_lan.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_lan.Color3 = System.Drawing.Color.Silver;
            this.comboBox_lan.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_lan.ColorBorder = System.Drawing.Color.Silver;
            this.comboBox_lan.ColorDropButton = System.Drawing.Color.Silver;
            this.comboBox_lan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_lan.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_lan.DropDownHeight = 200;
            this.comboBox_lan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lan.DropDownWidth = 84;
            this.comboBox_lan.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_lan.ForeColor = System.Drawing.Color.Silver;
            this.comboBox_lan.IsDroppedDown = false;
            this.comboBox_lan.Location = new System.Drawing.Point(21, 35);
            this.comboBox_lan.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_lan.MaxDropDownItems = 8;
            this.comboBox_lan.Name = "comboBox_lan";
            this.comboBox_lan.ReadOnly = false;
            this.comboBox_lan.SelectedIndex = -1;
            this.comboBox_lan.SelectedItem = null;
            this.comboBox_lan.Size = new System.Drawing.Size(84, 22);
            this.comboBox_lan.Soreted = false;
            this.comboBox_lan.TabIndex = 15;
            this.comboBox_lan.TabStop = false;
            this.comboBox_lan.SelectedIndexChanged += new System.EventHandler(this.comboBox_lan_SelectedIndexChanged);
            // 
            // FormTestNetSpeed_Title
            // 
            this.FormTestNetSpeed_Title.ActiveLinkColor = System.Drawing.Color.Silver;
            this.FormTestNetSpeed_Title.AutoSize = true;
            this.FormTestNetSpeed_Title.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormTestNetSpeed_Title.DisabledLinkColor = System.Drawing.Color.Silver;
            this.FormTestNetSpeed_Title.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormTestNetSpeed_Title.ForeColor = System.Drawing.Color.Silver;
            this.FormTestNetSpeed_Title.LinkColor = System.Drawing.Color.Silver;
            this.FormTestNetSpeed_Title.Location = new System.Drawing.Point(681, 7);
            this.FormTestNetSpeed_Title.Name = "FormTestNetSpeed_Title";
            this.FormTestNetSpeed_Title.Size = new System.Drawing.Size(74, 19);
            this.FormTestNetSpeed_Title.TabIndex = 14;
            this.FormTestNetSpeed_Title.TabStop = true;
            this.FormTestNetSpeed_Title.Text = "服务器选择";
            this.FormTestNetSpeed_Title.Visible = false;
            this.FormTestNetSpeed_Title.VisitedLinkColor = System.Drawing.Color.Silver;
            this.FormTestNetSpeed_Title.Click += new System.EventHandler(this.linkLabel_serverset_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel_login);
            this.panel12.Controls.Add(this.panel_exit);
            this.panel12.Location = new System.Drawing.Point(519, 354);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(267, 51);
            this.panel12.TabIndex = 12;
            this.panel12.Visible = false;
            // 
            // panel_login
            // 
            this.panel_login.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_login.BackgroundImage")));
            this.panel_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_login.Controls.Add(this.FormLoginPanel_button_Enter);
            this.panel_login.Location = new System.Drawing.Point(21, 5);
            this.panel_login.Margin = new System.Windows.Forms.Padding(0);
            this.panel_login.Name = "panel_login";
            this.panel_login.Size = new System.Drawing.Size(90, 45);
            this.panel_login.TabIndex = 11;
            // 
            // FormLoginPanel_button_Enter
            // 
            this.FormLoginPanel_button_Enter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginPanel_button_Enter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.FormLoginPanel_button_Enter.ForeColor = System.Drawing.Color.Silver;
            this.FormLoginPanel_button_Enter.Location = new System.Drawing.Point(0, 0);
            this.FormLoginPanel_button_Enter.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginPanel_button_Enter.Name = "FormLoginPanel_button_Enter";
            this.FormLoginPanel_button_Enter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.FormLoginPanel_button_Enter.Size = new System.Drawing.Size(90, 45);
            this.FormLoginPanel_button_Enter.TabIndex = 0;
            this.FormLoginPanel_button_Enter.Text = "进 入";
            this.FormLoginPanel_button_Enter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.FormLoginPanel_button_Enter.Click += new System.EventHandler(this.pictureBox_login_Click);
            this.FormLoginPanel_button_Enter.MouseEnter += new System.EventHandler(this.pictureBox_login_MouseEnter);
            this.FormLoginPanel_button_Enter.MouseLeave += new System.EventHandler(this.pictureBox_login_MouseLeave);
            // 
            // panel_exit
            // 
            this.panel_exit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_exit.BackgroundImage")));
            this.panel_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_exit.Controls.Add(this.FormLoginPanel_button_Exit);
            this.panel_exit.Location = new System.Drawing.Point(149, 5);
            this.panel_exit.Margin = new System.Windows.Forms.Padding(0);
            this.panel_exit.Name = "panel_exit";
            this.panel_exit.Size = new System.Drawing.Size(90, 45);
            this.panel_exit.TabIndex = 10;
            // 
            // FormLoginPanel_button_Exit
            // 
            this.FormLoginPanel_button_Exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLoginPanel_button_Exit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormLoginPanel_button_Exit.ForeColor = System.Drawing.Color.Silver;
            this.FormLoginPanel_button_Exit.Location = new System.Drawing.Point(0, 0);
            this.FormLoginPanel_button_Exit.Margin = new System.Windows.Forms.Padding(0);
            this.FormLoginPanel_button_Exit.Name = "FormLoginPanel_button_Exit";
            this.FormLoginPanel_button_Exit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.FormLoginPanel_button_Exit.Size = new System.Drawing.Size(90, 45);
            this.FormLoginPanel_button_Exit.TabIndex = 0;
            this.FormLoginPanel_button_Exit.Text = "退出";
            this.FormLoginPanel_button_Exit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.FormLoginPanel_button_Exit.Click += new System.EventHandler(this.pictureBox_exit_Click);
            this.FormLoginPanel_button_Exit.MouseEnter += new System.EventHandler(this.pictureBox_exit_MouseEnter);
            this.FormLoginPanel_button_Exit.MouseLeave += new System.EventHandler(this.pictureBox_exit_MouseLeave);
            // 
            // FormLoginDirect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(660, 360);
            this.Controls.Add(this.FormLoginTable);
            this.Controls.Add(this.panel_Load);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormLoginDirect";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLoginDirect_FormClosed);
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormLogin_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Name)).EndInit();
            this.panel_Load.ResumeLayout(false);
            this.FormLoginTable.ResumeLayout(false);
            this.FormLoginTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel_login.ResumeLayout(false);
            this.panel_exit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox_Name;
        private System.Windows.Forms.Panel panel_Load;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar_LoadData;
        private System.Windows.Forms.Panel FormLoginTable;
        private System.Windows.Forms.Panel panel_exit;
        private System.Windows.Forms.Panel panel_login;
        private System.Windows.Forms.Label FormLoginPanel_button_Exit;
        private System.Windows.Forms.Label FormLoginPanel_button_Enter;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.LinkLabel FormTestNetSpeed_Title;
        private BaseLib.ZDComboBox comboBox_lan;
        private BaseLib.ZDComboBox comboBox_TradeServer;
        private BaseLib.ZDComboBox comboBox_MarketServer;
        private BaseLib.ZDComboBox comboBox_MarketServerFutures;
        private System.Windows.Forms.PictureBox pictureBox_close;
        private System.Windows.Forms.PictureBox pictureBox_min;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel_ForgetLink;
        private System.Windows.Forms.LinkLabel linkLabel_registered;
    }
}
