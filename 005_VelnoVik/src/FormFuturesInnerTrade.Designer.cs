namespace VelnoVik
{
    partial class FormFuturesInnerTrade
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
            this.SuspendLayout();
            // 
            // FormFuturesInnerTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 393);
            this.Name = "FormFuturesInnerTrade";
            this.Text = "FormFuturesInnerTrade";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFuturesInnerTrade_FormClosing);
            this.Load += new System.EventHandler(this.FormFuturesInnerTrade_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
