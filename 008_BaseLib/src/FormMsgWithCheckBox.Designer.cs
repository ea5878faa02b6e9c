namespace BaseLib
{
    partial class FormMsgWithCheckBox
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
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Msg = new System.Windows.Forms.TableLayoutPanel();
            this.panel_FormMsg = new System.Windows.Forms.Panel();
            this.panel_FormMsg_button_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_FormMsg_button_confirm = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.checkBox_nitice_msg_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_alreadyRead = new System.Windows.Forms.CheckBox();
            this.textBox_Msg = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel_Msg.SuspendLayout();
            this.panel_FormMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(573, 12);
            this.label1.TabIndex = 1;
            // 
            // tableLayoutPanel_Msg
            // 
            this.tableLayoutPanel_Msg.ColumnCount = 3;
            this.tableLayoutPanel_Msg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Msg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel_Msg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Msg.Controls.Add(this.panel_FormMsg, 0, 1);
            this.tableLayoutPanel_Msg.Controls.Add(this.checkBox_nitice_msg_flag, 0, 2);
            this.tableLayoutPanel_Msg.Controls.Add(this.checkBox_alreadyRead, 0, 0);
            this.tableLayoutPanel_Msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel_Msg.Location = new System.Drawing.Point(3, 210);
            this.tableLayoutPanel_Msg.Name = "tableLayoutPanel_Msg";
            this.tableLayoutPanel_Msg.RowCount = 3;
            this.tableLayoutPanel_Msg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Msg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_Msg.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Msg.Size = new System.Drawing.Size(573, 94);
            this.tableLayoutPanel_Msg.TabIndex = 4;
            this.tableLayoutPanel_Msg.SetColumnSpan(this.panel_FormMsg, 3);
            // 
            // panel_FormMsg
            // 
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_Cancel);
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_confirm);
            this.panel_FormMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormMsg.Location = new System.Drawing.Point(0, 26);
            this.panel_FormMsg.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg.Name = "panel_FormMsg";
            this.panel_FormMsg.Size = new System.Drawing.Size(573, 35);
            this.panel_FormMsg.TabIndex = 5;
            // 
            // panel_FormMsg_button_Cancel
            // 
            this.panel_FormMsg_button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.panel_FormMsg_button_Cancel.Location = new System.Drawing.Point(353, 6);
            this.panel_FormMsg_button_Cancel.Name = "panel_FormMsg_button_Cancel";
            this.panel_FormMsg_button_Cancel.Size = new System.Drawing.Size(93, 28);
            this.panel_FormMsg_button_Cancel.TabIndex = 6;
            this.panel_FormMsg_button_Cancel.Text = "取 消";
            this.panel_FormMsg_button_Cancel.UseCustomerStyle = false;
            this.panel_FormMsg_button_Cancel.UseVisualStyleBackColor = true;
            this.panel_FormMsg_button_Cancel.Click += new System.EventHandler(this.panel_FormMsg_button_Cancel_Click);
            // 
            // panel_FormMsg_button_confirm
            // 
            this.panel_FormMsg_button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_confirm.Enabled = false;
            this.panel_FormMsg_button_confirm.Font = new System.Drawing.Font("宋体", 9F);
            this.panel_FormMsg_button_confirm.Location = new System.Drawing.Point(187, 6);
            this.panel_FormMsg_button_confirm.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg_button_confirm.Name = "panel_FormMsg_button_confirm";
            this.panel_FormMsg_button_confirm.Size = new System.Drawing.Size(93, 28);
            this.panel_FormMsg_button_confirm.TabIndex = 4;
            this.panel_FormMsg_button_confirm.Text = "确 定";
            this.panel_FormMsg_button_confirm.UseCustomerStyle = false;
            this.panel_FormMsg_button_confirm.UseVisualStyleBackColor = true;
            this.panel_FormMsg_button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // checkBox_nitice_msg_flag
            // 
            this.checkBox_nitice_msg_flag.AutoSize = true;
            this.checkBox_nitice_msg_flag.Location = new System.Drawing.Point(3, 64);
            this.checkBox_nitice_msg_flag.Name = "checkBox_nitice_msg_flag";
            this.checkBox_nitice_msg_flag.Size = new System.Drawing.Size(122, 18);
            this.checkBox_nitice_msg_flag.TabIndex = 5;
            this.checkBox_nitice_msg_flag.Text = "不再显示此消息。";
            this.checkBox_nitice_msg_flag.UseVisualStyleBackColor = true;
            this.checkBox_nitice_msg_flag.CheckedChanged += new System.EventHandler(this.checkBox_nitice_msg_flag_CheckedChanged);
            // 
            // checkBox_alreadyRead
            // 
            this.checkBox_alreadyRead.AutoSize = true;
            this.checkBox_alreadyRead.Location = new System.Drawing.Point(3, 3);
            this.checkBox_alreadyRead.Name = "checkBox_alreadyRead";
            this.checkBox_alreadyRead.Size = new System.Drawing.Size(110, 18);
            this.checkBox_alreadyRead.TabIndex = 6;
            this.checkBox_alreadyRead.Text = "已阅读上述信息";
            this.checkBox_alreadyRead.UseVisualStyleBackColor = true;
            this.checkBox_alreadyRead.CheckedChanged += new System.EventHandler(this.checkBox_alreadyRead_CheckedChanged);
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Msg.Location = new System.Drawing.Point(3, 12);
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.Size = new System.Drawing.Size(573, 198);
            this.textBox_Msg.TabIndex = 5;
            this.textBox_Msg.Text = "";
            // 
            // FormMsgWithCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 304);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.tableLayoutPanel_Msg);
            this.Controls.Add(this.label1);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormMsgWithCheckBox";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统消息";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMsgWithCheckBox_FormClosing);
            this.Load += new System.EventHandler(this.FormMsgWithCheckBox_Load);
            this.tableLayoutPanel_Msg.ResumeLayout(false);
            this.tableLayoutPanel_Msg.PerformLayout();
            this.panel_FormMsg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton panel_FormMsg_button_confirm;
        private System.Windows.Forms.Panel panel_FormMsg;
        private System.Windows.Forms.CheckBox checkBox_nitice_msg_flag;
        private System.Windows.Forms.RichTextBox textBox_Msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton panel_FormMsg_button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_alreadyRead;
    }
}
