namespace FenneLio.FormMarket
{
    partial class FormMarketContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarketContainer));
            this.SuspendLayout();
            // 
            // FormMarketContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 407);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMarketContainer";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormMarketContainer";
            this.Load += new System.EventHandler(this.FormMarketContainer_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
