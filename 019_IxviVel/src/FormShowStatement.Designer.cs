namespace IxviVel
{
    partial class FormShowStatement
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
            this.linkLabel_close = new System.Windows.Forms.LinkLabel();
            this.panel_statement = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel_statement.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabel_close
            // 
            this.linkLabel_close.AutoSize = true;
            this.linkLabel_close.Location = new System.Drawing.Point(485, 8);
            this.linkLabel_close.Name = "linkLabel_close";
            this.linkLabel_close.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_close.TabIndex = 0;
            this.linkLabel_close.TabStop = true;
            this.linkLabel_close.Text = "关闭";
            this.linkLabel_close.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_close_LinkClicked);
            // 
            // panel_statement
            // 
            this.panel_statement.Controls.Add(this.linkLabel_close);
            this.panel_statement.Controls.Add(this.richTextBox1);
            this.panel_statement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_statement.Location = new System.Drawing.Point(0, 0);
            this.panel_statement.Name = "panel_statement";
            this.panel_statement.Size = new System.Drawing.Size(540, 606);
            this.panel_statement.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.Black;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.Color.Silver;
            this.richTextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(540, 606);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // FormShowStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::IxviVel.Properties.Resources.statement;
            this.ClientSize = new System.Drawing.Size(540, 606);
            this.Controls.Add(this.panel_statement);
            this.Name = "FormShowStatement";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "免责申明";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormShowStatement_FormClosing);
            this.Load += new System.EventHandler(this.FormShowStatement_Load);
            this.panel_statement.ResumeLayout(false);
            this.panel_statement.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.LinkLabel linkLabel_close;
        private System.Windows.Forms.Panel panel_statement;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
