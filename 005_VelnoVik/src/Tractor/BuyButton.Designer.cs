namespace VelnoVik.Tractor
{
    partial class BuyButton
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
            this.lblCanBuyCount = new System.Windows.Forms.Label();
            this.lblCanBuy = new System.Windows.Forms.Label();
            this.btnTrade = new BaseLib.ZDButton();
            this.SuspendLayout();
            // 
            // lblCanBuyCount
            // 
            this.lblCanBuyCount.AutoSize = true;
            this.lblCanBuyCount.Location = new System.Drawing.Point(39, 42);
            this.lblCanBuyCount.Name = "lblCanBuyCount";
            this.lblCanBuyCount.Size = new System.Drawing.Size(29, 12);
            this.lblCanBuyCount.TabIndex = 6;
            this.lblCanBuyCount.Text = "3000";
            // 
            // lblCanBuy
            // 
            this.lblCanBuy.AutoSize = true;
            this.lblCanBuy.Location = new System.Drawing.Point(8, 42);
            this.lblCanBuy.Name = "lblCanBuy";
            this.lblCanBuy.Size = new System.Drawing.Size(29, 12);
            this.lblCanBuy.TabIndex = 5;
            this.lblCanBuy.Text = "可买";
            this.lblCanBuy.SizeChanged += new System.EventHandler(this.lblCanBuy_SizeChanged);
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
            this.btnTrade.TabIndex = 4;
            this.btnTrade.Text = "买(B)";
            this.btnTrade.UseVisualStyleBackColor = true;
            this.btnTrade.SizeChanged += new System.EventHandler(this.btnTrade_SizeChanged);
            // 
            // BuyButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCanBuyCount);
            this.Controls.Add(this.btnTrade);
            this.Controls.Add(this.lblCanBuy);
            this.Name = "BuyButton";
            this.Size = new System.Drawing.Size(86, 56);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCanBuyCount;
        private System.Windows.Forms.Label lblCanBuy;
        private BaseLib.ZDButton btnTrade;
    }
}
