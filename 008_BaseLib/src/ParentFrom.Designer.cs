namespace BaseLib
{
    partial class ParentFrom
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
            // ParentFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ParentFrom";
            this.Text = "ParentFrom";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StockParentFrom_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ParentFrom_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ParentFrom_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ParentFrom_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ParentFrom_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
