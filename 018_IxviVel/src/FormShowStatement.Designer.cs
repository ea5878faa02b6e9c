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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowStatement));
            this.linkLabel_close = new System.Windows.Forms.LinkLabel();
            this.panel_statement = new System.Windows.Forms.Panel();
            this.panel_FormShowStatement = new BaseLib.PanelWithCustomBorder();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel_statement.SuspendLayout();
            this.panel_FormShowStatement.SuspendLayout();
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
            this.panel_statement.Controls.Add(this.panel_FormShowStatement);
            this.panel_statement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_statement.Location = new System.Drawing.Point(0, 0);
            this.panel_statement.Name = "panel_statement";
            this.panel_statement.Size = new System.Drawing.Size(540, 480);
            this.panel_statement.TabIndex = 1;
            // 
            // panel_FormShowStatement
            // 
            this.panel_FormShowStatement.BorderColor = System.Drawing.Color.Silver;
            this.panel_FormShowStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_FormShowStatement.BorderWidth = 1;
            this.panel_FormShowStatement.Controls.Add(this.linkLabel_close);
            this.panel_FormShowStatement.Controls.Add(this.richTextBox1);
            this.panel_FormShowStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormShowStatement.DownBorderFlag = true;
            this.panel_FormShowStatement.LeftBorderFlag = true;
            this.panel_FormShowStatement.Location = new System.Drawing.Point(0, 0);
            this.panel_FormShowStatement.Name = "panel_FormShowStatement";
            this.panel_FormShowStatement.Padding = new System.Windows.Forms.Padding(2);
            this.panel_FormShowStatement.RightBorderFlag = true;
            this.panel_FormShowStatement.Size = new System.Drawing.Size(540, 480);
            this.panel_FormShowStatement.TabIndex = 2;
            this.panel_FormShowStatement.UpBorderFlag = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.Black;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.Color.Silver;
            this.richTextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.richTextBox1.Location = new System.Drawing.Point(2, 2);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(534, 474);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // FormShowStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::IxviVel.Properties.Resources.statement;
            this.ClientSize = new System.Drawing.Size(540, 480);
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
            this.panel_FormShowStatement.ResumeLayout(false);
            this.panel_FormShowStatement.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkLabel_close;
        private System.Windows.Forms.Panel panel_statement;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private BaseLib.PanelWithCustomBorder panel_FormShowStatement;
    }
}
