namespace BaseLib.CommonForm
{
    partial class FormAgreement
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_next = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_previous = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_submit = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.zdCheckBoxEX1 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_title);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 29);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // label_title
            // 
            this.label_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_title.Location = new System.Drawing.Point(0, 0);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(448, 29);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "行情费用表";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_next);
            this.panel2.Controls.Add(this.btn_previous);
            this.panel2.Controls.Add(this.btn_submit);
            this.panel2.Controls.Add(this.zdCheckBoxEX1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 351);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(448, 42);
            this.panel2.TabIndex = 1;
            // 
            // btn_next
            // 
            this.btn_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_next.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_next.Location = new System.Drawing.Point(299, 10);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(75, 23);
            this.btn_next.TabIndex = 3;
            this.btn_next.Text = "下一步";
            this.btn_next.UseCustomerStyle = false;
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_previous
            // 
            this.btn_previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_previous.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_previous.Location = new System.Drawing.Point(199, 10);
            this.btn_previous.Name = "btn_previous";
            this.btn_previous.Size = new System.Drawing.Size(75, 23);
            this.btn_previous.TabIndex = 2;
            this.btn_previous.Text = "上一步";
            this.btn_previous.UseCustomerStyle = false;
            this.btn_previous.UseVisualStyleBackColor = true;
            this.btn_previous.Click += new System.EventHandler(this.btn_previous_Click);
            // 
            // btn_submit
            // 
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_submit.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_submit.Location = new System.Drawing.Point(299, 10);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new System.Drawing.Size(75, 23);
            this.btn_submit.TabIndex = 1;
            this.btn_submit.Text = "提 交";
            this.btn_submit.UseCustomerStyle = false;
            this.btn_submit.UseVisualStyleBackColor = true;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // zdCheckBoxEX1
            // 
            this.zdCheckBoxEX1.Location = new System.Drawing.Point(20, 9);
            this.zdCheckBoxEX1.Name = "zdCheckBoxEX1";
            this.zdCheckBoxEX1.Properties.Caption = "已阅读";
            this.zdCheckBoxEX1.Size = new System.Drawing.Size(67, 19);
            this.zdCheckBoxEX1.TabIndex = 0;
            this.zdCheckBoxEX1.UseCustomerStyle = false;
            this.zdCheckBoxEX1.CheckedChanged += new System.EventHandler(this.zdCheckBoxEX1_CheckedChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 29);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(448, 322);
            this.webBrowser1.TabIndex = 2;
            // 
            // FormAgreement
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 393);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAgreement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormAgreement";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormAgreement_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdCheckBoxEX1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit zdCheckBoxEX1;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_submit;
        private System.Windows.Forms.Label label_title;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_next;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_previous;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
