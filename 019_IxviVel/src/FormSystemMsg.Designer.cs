namespace IxviVel
{
    partial class FormSystemMsg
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
            this.textBox_msg = new System.Windows.Forms.TextBox();
            this.checkBox_show = new BaseLib.ZDCheckBoxEX();
            this.button_close = new BaseLib.ZDButton();
            this.SuspendLayout();
            // 
            // textBox_msg
            // 
            this.textBox_msg.BackColor = System.Drawing.Color.Black;
            this.textBox_msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_msg.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_msg.ForeColor = System.Drawing.Color.Silver;
            this.textBox_msg.Location = new System.Drawing.Point(3, 3);
            this.textBox_msg.Multiline = true;
            this.textBox_msg.Name = "textBox_msg";
            this.textBox_msg.ReadOnly = true;
            this.textBox_msg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_msg.Size = new System.Drawing.Size(688, 417);
            this.textBox_msg.TabIndex = 0;
            this.textBox_msg.TabStop = false;
            // 
            // checkBox_show
            // 
            this.checkBox_show.AutoSize = true;
            this.checkBox_show.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_show.Location = new System.Drawing.Point(5, 445);
            this.checkBox_show.Name = "checkBox_show";
            this.checkBox_show.ReadOnly = false;
            this.checkBox_show.Size = new System.Drawing.Size(118, 27);
            this.checkBox_show.TabIndex = 2;
            this.checkBox_show.TabStop = false;
            this.checkBox_show.Text = "启动时不再显示";
            this.checkBox_show.UseVisualStyleBackColor = true;
            this.checkBox_show.CheckedChanged += new System.EventHandler(this.checkBox_show_CheckedChanged);
            // 
            // button_close
            // 
            this.button_close.alpha = 255;
            this.button_close.arc = 4;
            this.button_close.BorderColor = System.Drawing.Color.Silver;
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Location = new System.Drawing.Point(313, 434);
            this.button_close.Name = "button_close";
            this.button_close.needDrawXuXian = false;
            this.button_close.Size = new System.Drawing.Size(80, 30);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FormSystemMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(694, 474);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.checkBox_show);
            this.Controls.Add(this.textBox_msg);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSystemMsg";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统消息";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormSystemMsg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_msg;
        private BaseLib.ZDCheckBoxEX checkBox_show;
        private BaseLib.ZDButton button_close;
    }
}
