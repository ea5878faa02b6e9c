namespace VelnoVik.Tractor
{
    partial class SellButton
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
            this.btnTrade = new BaseLib.ZDButton();
            this.lblCanSell = new System.Windows.Forms.Label();
            this.lblCanSellCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnTrade
            // 
            this.btnTrade.alpha = 255;
            this.btnTrade.arc = 5;
            this.btnTrade.BorderColor = System.Drawing.Color.Silver;
            this.btnTrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTrade.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnTrade.Location = new System.Drawing.Point(3, 3);
            this.btnTrade.Name = "btnTrade";
            this.btnTrade.needDrawXuXian = false;
            this.btnTrade.Size = new System.Drawing.Size(80, 36);
            this.btnTrade.TabIndex = 0;
            this.btnTrade.Text = "卖(S)";
            this.btnTrade.UseVisualStyleBackColor = true;
            this.btnTrade.SizeChanged += new System.EventHandler(this.btnTrade_SizeChanged);
            // 
            // lblCanSell
            // 
            this.lblCanSell.AutoSize = true;
            this.lblCanSell.Location = new System.Drawing.Point(8, 42);
            this.lblCanSell.Name = "lblCanSell";
            this.lblCanSell.Size = new System.Drawing.Size(29, 12);
            this.lblCanSell.TabIndex = 1;
            this.lblCanSell.Text = "可卖";
            this.lblCanSell.SizeChanged += new System.EventHandler(this.lblCanSell_SizeChanged);
            // 
            // lblCanSellCount
            // 
            this.lblCanSellCount.AutoSize = true;
            this.lblCanSellCount.Location = new System.Drawing.Point(41, 42);
            this.lblCanSellCount.Name = "lblCanSellCount";
            this.lblCanSellCount.Size = new System.Drawing.Size(29, 12);
            this.lblCanSellCount.TabIndex = 2;
            this.lblCanSellCount.Text = "3000";
            // 
            // SellButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCanSellCount);
            this.Controls.Add(this.lblCanSell);
            this.Controls.Add(this.btnTrade);
            this.Name = "SellButton";
            this.Size = new System.Drawing.Size(86, 56);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BaseLib.ZDButton btnTrade;
        private System.Windows.Forms.Label lblCanSell;
        private System.Windows.Forms.Label lblCanSellCount;
    }
}
