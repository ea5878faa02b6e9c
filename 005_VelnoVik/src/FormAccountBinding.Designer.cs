using BaseLib.TelnoRio.Controls;

namespace VelnoVik
{
    partial class FormAccountBinding
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel_current_account;
        private System.Windows.Forms.Label lbl_Current_Account;
        private System.Windows.Forms.FlowLayoutPanel panel_account_display;
        private System.Windows.Forms.Label label_account_display_value;
        private System.Windows.Forms.Label label_account_display_title;
        private System.Windows.Forms.Label label_Msg_1;
        private System.Windows.Forms.Panel panel_binding_content;
        private System.Windows.Forms.Panel panel_button_bottom;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_cancel;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_ok;
        private System.Windows.Forms.FlowLayoutPanel panel_user_check;
        private ZDLookUpEdit comboBox_tradetype_shzd;
        private ZDTextEdit txt_userId;
        private ZDTextEdit txt_password;
        private ZDSimpleButton btn_check;
        private System.Windows.Forms.Label label_bing_success_title;
        private BaseLib.TelnoRio.Controls.ZDGridBase gcMain;
        private ZDLookUpEdit cmb_front_server_type;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_current_account = new System.Windows.Forms.Panel();
            this.lbl_Current_Account = new System.Windows.Forms.Label();
            this.panel_account_display = new System.Windows.Forms.FlowLayoutPanel();
            this.label_account_display_title = new System.Windows.Forms.Label();
            this.label_account_display_value = new System.Windows.Forms.Label();
            this.label_Msg_1 = new System.Windows.Forms.Label();
            this.panel_binding_content = new System.Windows.Forms.Panel();
            this.gcMain = new BaseLib.TelnoRio.Controls.ZDGridBase();
            this.panel_user_check = new System.Windows.Forms.FlowLayoutPanel();
            this.cmb_front_server_type = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.comboBox_tradetype_shzd = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.txt_userId = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.txt_password = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.btn_check = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_button_bottom = new System.Windows.Forms.Panel();
            this.button_cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_ok = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_bing_success_title = new System.Windows.Forms.Label();
            this.panel_current_account.SuspendLayout();
            this.panel_account_display.SuspendLayout();
            this.panel_binding_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.panel_user_check.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_front_server_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_tradetype_shzd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_userId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).BeginInit();
            this.panel_button_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_current_account
            // 
            this.panel_current_account.Controls.Add(this.lbl_Current_Account);
            this.panel_current_account.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_current_account.Location = new System.Drawing.Point(0, 0);
            this.panel_current_account.Name = "panel_current_account";
            this.panel_current_account.Size = new System.Drawing.Size(628, 37);
            this.panel_current_account.TabIndex = 5;
            // 
            // lbl_Current_Account
            // 
            this.lbl_Current_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current_Account.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Current_Account.Location = new System.Drawing.Point(0, 0);
            this.lbl_Current_Account.Name = "lbl_Current_Account";
            this.lbl_Current_Account.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_Current_Account.Size = new System.Drawing.Size(628, 37);
            this.lbl_Current_Account.TabIndex = 1;
            this.lbl_Current_Account.Text = "当前登录账户：";
            this.lbl_Current_Account.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_account_display
            // 
            this.panel_account_display.Controls.Add(this.label_account_display_title);
            this.panel_account_display.Controls.Add(this.label_account_display_value);
            this.panel_account_display.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_account_display.Location = new System.Drawing.Point(0, 37);
            this.panel_account_display.Name = "panel_account_display";
            this.panel_account_display.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_account_display.Size = new System.Drawing.Size(628, 38);
            this.panel_account_display.TabIndex = 6;
            // 
            // label_account_display_title
            // 
            this.label_account_display_title.AutoSize = true;
            this.label_account_display_title.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_account_display_title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_account_display_title.Location = new System.Drawing.Point(23, 0);
            this.label_account_display_title.Name = "label_account_display_title";
            this.label_account_display_title.Size = new System.Drawing.Size(74, 22);
            this.label_account_display_title.TabIndex = 1;
            this.label_account_display_title.Text = "期货账户";
            this.label_account_display_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_account_display_value
            // 
            this.label_account_display_value.AutoSize = true;
            this.label_account_display_value.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_account_display_value.Location = new System.Drawing.Point(103, 0);
            this.label_account_display_value.Name = "label_account_display_value";
            this.label_account_display_value.Size = new System.Drawing.Size(97, 22);
            this.label_account_display_value.TabIndex = 2;
            this.label_account_display_value.Text = "demo0004";
            this.label_account_display_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Msg_1
            // 
            this.label_Msg_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Msg_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Msg_1.Location = new System.Drawing.Point(0, 38);
            this.label_Msg_1.Name = "label_Msg_1";
            this.label_Msg_1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label_Msg_1.Size = new System.Drawing.Size(628, 28);
            this.label_Msg_1.TabIndex = 1;
            this.label_Msg_1.Text = "请选择需要关联的账户，关联后你可以使用综合账户登录本终端：";
            this.label_Msg_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_binding_content
            // 
            this.panel_binding_content.Controls.Add(this.gcMain);
            this.panel_binding_content.Controls.Add(this.label_Msg_1);
            this.panel_binding_content.Controls.Add(this.panel_user_check);
            this.panel_binding_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_binding_content.Location = new System.Drawing.Point(0, 75);
            this.panel_binding_content.Name = "panel_binding_content";
            this.panel_binding_content.Size = new System.Drawing.Size(628, 138);
            this.panel_binding_content.TabIndex = 8;
            // 
            // gcMain
            // 
            this.gcMain.AddScrollRowCount = true;
            this.gcMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Font = new System.Drawing.Font("新宋体", 9F);
            this.gcMain.Location = new System.Drawing.Point(0, 66);
            this.gcMain.Name = "gcMain";
            this.gcMain.RowTemplate.Height = 23;
            this.gcMain.Size = new System.Drawing.Size(628, 72);
            this.gcMain.TabIndex = 8;
            this.gcMain.UseCustomerStyle = true;
            this.gcMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gcMain_CellContentClick);
            this.gcMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gcMain_CellFormatting);
            this.gcMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gcMain_CellMouseClick);
            this.gcMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gcMain_EditingControlShowing);
            this.gcMain.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gcMain_RowPrePaint);
            // 
            // panel_user_check
            // 
            this.panel_user_check.Controls.Add(this.cmb_front_server_type);
            this.panel_user_check.Controls.Add(this.comboBox_tradetype_shzd);
            this.panel_user_check.Controls.Add(this.txt_userId);
            this.panel_user_check.Controls.Add(this.txt_password);
            this.panel_user_check.Controls.Add(this.btn_check);
            this.panel_user_check.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_user_check.Location = new System.Drawing.Point(0, 0);
            this.panel_user_check.Name = "panel_user_check";
            this.panel_user_check.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_user_check.Size = new System.Drawing.Size(628, 38);
            this.panel_user_check.TabIndex = 7;
            // 
            // cmb_front_server_type
            // 
            this.cmb_front_server_type.IsNeedAutoSetColumns = true;
            this.cmb_front_server_type.IsNeedSetValue = false;
            this.cmb_front_server_type.Location = new System.Drawing.Point(23, 3);
            this.cmb_front_server_type.Name = "cmb_front_server_type";
            this.cmb_front_server_type.NeedResetSize = true;
            this.cmb_front_server_type.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmb_front_server_type.Properties.Appearance.Options.UseFont = true;
            this.cmb_front_server_type.Properties.AutoHeight = false;
            this.cmb_front_server_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_front_server_type.Properties.DisplayMember = "DisplayText";
            this.cmb_front_server_type.Properties.DropDownItemHeight = 25;
            this.cmb_front_server_type.Properties.DropDownRows = 10;
            this.cmb_front_server_type.Properties.NullText = "";
            this.cmb_front_server_type.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cmb_front_server_type.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.cmb_front_server_type.Properties.ShowFooter = false;
            this.cmb_front_server_type.Properties.ShowHeader = false;
            this.cmb_front_server_type.Properties.UseDropDownRowsAsMaxCount = true;
            this.cmb_front_server_type.Properties.ValueMember = "value";
            this.cmb_front_server_type.Size = new System.Drawing.Size(100, 28);
            this.cmb_front_server_type.TabIndex = 68;
            this.cmb_front_server_type.UseCustomerStyle = false;
            // 
            // comboBox_tradetype_shzd
            // 
            this.comboBox_tradetype_shzd.IsNeedAutoSetColumns = true;
            this.comboBox_tradetype_shzd.IsNeedSetValue = false;
            this.comboBox_tradetype_shzd.Location = new System.Drawing.Point(136, 3);
            this.comboBox_tradetype_shzd.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBox_tradetype_shzd.Name = "comboBox_tradetype_shzd";
            this.comboBox_tradetype_shzd.NeedResetSize = true;
            this.comboBox_tradetype_shzd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_tradetype_shzd.Properties.Appearance.Options.UseFont = true;
            this.comboBox_tradetype_shzd.Properties.AutoHeight = false;
            this.comboBox_tradetype_shzd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_tradetype_shzd.Properties.DisplayMember = "DisplayText";
            this.comboBox_tradetype_shzd.Properties.DropDownItemHeight = 25;
            this.comboBox_tradetype_shzd.Properties.DropDownRows = 10;
            this.comboBox_tradetype_shzd.Properties.NullText = "";
            this.comboBox_tradetype_shzd.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.comboBox_tradetype_shzd.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.comboBox_tradetype_shzd.Properties.ShowFooter = false;
            this.comboBox_tradetype_shzd.Properties.ShowHeader = false;
            this.comboBox_tradetype_shzd.Properties.UseDropDownRowsAsMaxCount = true;
            this.comboBox_tradetype_shzd.Properties.ValueMember = "value";
            this.comboBox_tradetype_shzd.Size = new System.Drawing.Size(100, 28);
            this.comboBox_tradetype_shzd.TabIndex = 64;
            this.comboBox_tradetype_shzd.UseCustomerStyle = false;
            // 
            // txt_userId
            // 
            this.txt_userId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_userId.Location = new System.Drawing.Point(249, 3);
            this.txt_userId.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.txt_userId.Name = "txt_userId";
            this.txt_userId.NeedResetSize = true;
            this.txt_userId.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_userId.Properties.Appearance.Options.UseFont = true;
            this.txt_userId.Properties.AutoHeight = false;
            this.txt_userId.Size = new System.Drawing.Size(150, 28);
            this.txt_userId.TabIndex = 65;
            this.txt_userId.UseCustomerStyle = false;
            // 
            // txt_password
            // 
            this.txt_password.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_password.Location = new System.Drawing.Point(412, 3);
            this.txt_password.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.txt_password.Name = "txt_password";
            this.txt_password.NeedResetSize = true;
            this.txt_password.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_password.Properties.Appearance.Options.UseFont = true;
            this.txt_password.Properties.AutoHeight = false;
            this.txt_password.Properties.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(100, 28);
            this.txt_password.TabIndex = 66;
            this.txt_password.UseCustomerStyle = false;
            this.txt_password.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_password_KeyUp);
            // 
            // btn_check
            // 
            this.btn_check.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_check.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_check.Location = new System.Drawing.Point(535, 3);
            this.btn_check.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btn_check.Name = "btn_check";
            this.btn_check.Size = new System.Drawing.Size(80, 28);
            this.btn_check.TabIndex = 67;
            this.btn_check.Text = "验证";
            this.btn_check.UseCustomerStyle = true;
            this.btn_check.Click += new System.EventHandler(this.btn_check_Click);
            // 
            // panel_button_bottom
            // 
            this.panel_button_bottom.Controls.Add(this.button_cancel);
            this.panel_button_bottom.Controls.Add(this.button_ok);
            this.panel_button_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button_bottom.Location = new System.Drawing.Point(0, 213);
            this.panel_button_bottom.Name = "panel_button_bottom";
            this.panel_button_bottom.Size = new System.Drawing.Size(628, 45);
            this.panel_button_bottom.TabIndex = 30;
            // 
            // button_cancel
            // 
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_cancel.Location = new System.Drawing.Point(535, 8);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 28);
            this.button_cancel.TabIndex = 28;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseCustomerStyle = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.AutoSize = true;
            this.button_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ok.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ok.Location = new System.Drawing.Point(428, 8);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(87, 28);
            this.button_ok.TabIndex = 27;
            this.button_ok.Text = "绑定";
            this.button_ok.UseCustomerStyle = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_bing_success_title
            // 
            this.label_bing_success_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_bing_success_title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_bing_success_title.Location = new System.Drawing.Point(0, 0);
            this.label_bing_success_title.Name = "label_bing_success_title";
            this.label_bing_success_title.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label_bing_success_title.Size = new System.Drawing.Size(628, 258);
            this.label_bing_success_title.TabIndex = 2;
            this.label_bing_success_title.Text = "请选择需要关联的账户，关联后你可以使用综合账户登录本终端：";
            // 
            // FormAccountBinding
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 258);
            this.Controls.Add(this.panel_binding_content);
            this.Controls.Add(this.panel_button_bottom);
            this.Controls.Add(this.panel_account_display);
            this.Controls.Add(this.panel_current_account);
            this.Controls.Add(this.label_bing_success_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccountBinding";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户绑定";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormAccountBinding_Load);
            this.panel_current_account.ResumeLayout(false);
            this.panel_account_display.ResumeLayout(false);
            this.panel_account_display.PerformLayout();
            this.panel_binding_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.panel_user_check.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_front_server_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_tradetype_shzd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_userId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).EndInit();
            this.panel_button_bottom.ResumeLayout(false);
            this.panel_button_bottom.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
