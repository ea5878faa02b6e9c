namespace IxviVel
{
    partial class FormLockSystem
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

        private void InitializeComponent()
        {
            this.label_HintContent = new System.Windows.Forms.Label();
            this.label_Msg = new System.Windows.Forms.Label();
            this.button_unlock = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_exit = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.textBox_password = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.panel11 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_password.Properties)).BeginInit();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_HintContent
            // 
            this.label_HintContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_HintContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_HintContent.Location = new System.Drawing.Point(0, 0);
            this.label_HintContent.Name = "label_HintContent";
            this.label_HintContent.Size = new System.Drawing.Size(314, 47);
            this.label_HintContent.TabIndex = 0;
            this.label_HintContent.Text = "系统已锁定，请输入登录密码解锁";
            this.label_HintContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Msg
            // 
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Msg.ForeColor = System.Drawing.Color.Red;
            this.label_Msg.Location = new System.Drawing.Point(0, 111);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(314, 23);
            this.label_Msg.TabIndex = 4;
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_unlock
            // 
            this.button_unlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_unlock.Font = new System.Drawing.Font("宋体", 9F);
            this.button_unlock.Location = new System.Drawing.Point(68, 85);
            this.button_unlock.Name = "button_unlock";
            this.button_unlock.Size = new System.Drawing.Size(80, 24);
            this.button_unlock.TabIndex = 6;
            this.button_unlock.Text = "解 锁";
            this.button_unlock.UseCustomerStyle = false;
            this.button_unlock.Click += new System.EventHandler(this.button_unlock_Click);
            // 
            // button_exit
            // 
            this.button_exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_exit.Font = new System.Drawing.Font("宋体", 9F);
            this.button_exit.Location = new System.Drawing.Point(163, 85);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(80, 24);
            this.button_exit.TabIndex = 7;
            this.button_exit.Text = "退 出";
            this.button_exit.UseCustomerStyle = false;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // textBox_password
            // 
            this.textBox_password.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_password.Location = new System.Drawing.Point(104, 9);
            this.textBox_password.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.NeedResetSize = true;
            this.textBox_password.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_password.Properties.Appearance.Options.UseFont = true;
            this.textBox_password.Properties.AutoHeight = false;
            this.textBox_password.Properties.PasswordChar = '*';
            this.textBox_password.Size = new System.Drawing.Size(117, 24);
            this.textBox_password.TabIndex = 8;
            this.textBox_password.UseCustomerStyle = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.textBox_password);
            this.panel11.Location = new System.Drawing.Point(-9, 34);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(332, 45);
            this.panel11.TabIndex = 9;
            // 
            // FormLockSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 134);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_unlock);
            this.Controls.Add(this.label_Msg);
            this.Controls.Add(this.label_HintContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLockSystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统锁定";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLockSystem_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormLockSystem_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_password.Properties)).EndInit();
            this.panel11.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_HintContent;
        private System.Windows.Forms.Label label_Msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_unlock;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_exit;
        private BaseLib.TelnoRio.Controls.ZDTextEdit textBox_password;
        private System.Windows.Forms.Panel panel11;
    }
}
