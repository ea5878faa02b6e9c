namespace VelnoVik
{
    partial class FormFuturesInnerSettleWin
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
            this.textBox_Msg = new System.Windows.Forms.TextBox();
            this.button_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.FormFuturesInnerSettleWin_panel = new System.Windows.Forms.Panel();
            this.FormFuturesInnerSettleWin_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Msg.Location = new System.Drawing.Point(0, 0);
            this.textBox_Msg.MaxLength = 65536;
            this.textBox_Msg.Multiline = true;
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.ReadOnly = true;
            this.textBox_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Msg.Size = new System.Drawing.Size(1008, 519);
            this.textBox_Msg.TabIndex = 0;
            this.textBox_Msg.WordWrap = false;
            // 
            // button_Close
            // 
            this.button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Close.Location = new System.Drawing.Point(299, 7);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 28);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "关 闭";
            this.button_Close.UseCustomerStyle = true;
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // FormFuturesInnerSettleWin_panel
            // 
            this.FormFuturesInnerSettleWin_panel.Controls.Add(this.button_Close);
            this.FormFuturesInnerSettleWin_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FormFuturesInnerSettleWin_panel.Location = new System.Drawing.Point(0, 519);
            this.FormFuturesInnerSettleWin_panel.Name = "FormFuturesInnerSettleWin_panel";
            this.FormFuturesInnerSettleWin_panel.Size = new System.Drawing.Size(1008, 43);
            this.FormFuturesInnerSettleWin_panel.TabIndex = 2;
            this.FormFuturesInnerSettleWin_panel.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // FormFuturesInnerSettleWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.FormFuturesInnerSettleWin_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFuturesInnerSettleWin";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内盘期货结算单";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormFuturesInnerSettleWin_Load);
            this.FormFuturesInnerSettleWin_panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Close;
        private System.Windows.Forms.Panel FormFuturesInnerSettleWin_panel;
    }
}
