namespace BaseLib
{
    partial class ZDSwitchTitleToolMenu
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
            this.panel_Container = new PanelWithCustomBorder();
            this.SuspendLayout();
            // 
            // panel_Container
            // 
            this.panel_Container.BorderColor = System.Drawing.Color.Silver;
            this.panel_Container.BorderWidth = 1;
            this.panel_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Container.DownBorderFlag = false;
            this.panel_Container.LeftBorderFlag = false;
            this.panel_Container.Location = new System.Drawing.Point(0, 0);
            this.panel_Container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.RightBorderFlag = false;
            this.panel_Container.Size = new System.Drawing.Size(70, 227);
            this.panel_Container.TabIndex = 0;
            this.panel_Container.UpBorderFlag = false;
            // 
            // ZDSwitchTitleToolMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDSwitchMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(71, 227);
            this.Load += new System.EventHandler(this.SwitchMenu_Load);
            this.ResumeLayout(false);
        }

        private PanelWithCustomBorder panel_Container;
    }
}
