namespace BaseLib
{
    partial class ZDSwitchMenuControl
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
            this.panel_Container = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_Container
            // 
            this.panel_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Container.Location = new System.Drawing.Point(3, 0);
            this.panel_Container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.Size = new System.Drawing.Size(349, 41);
            this.panel_Container.TabIndex = 0;
            // 
            // ZDSwitchMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDSwitchMenuControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.Size = new System.Drawing.Size(355, 42);
            this.Load += new System.EventHandler(this.SwitchMenu_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Container;
    }
}
