namespace BaseLib.Menu
{
    partial class ZDOBSMenu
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlMenu = new PanelWithCustomBorder();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.BorderColor = System.Drawing.Color.Silver;
            this.pnlMenu.BorderWidth = 2;
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenu.DownBorderFlag = false;
            this.pnlMenu.LeftBorderFlag = false;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.pnlMenu.RightBorderFlag = true;
            this.pnlMenu.Size = new System.Drawing.Size(110, 249);
            this.pnlMenu.TabIndex = 0;
            this.pnlMenu.UpBorderFlag = false;
            // 
            // ZDOBSMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMenu);
            this.Name = "ZDOBSMenu";
            this.Size = new System.Drawing.Size(110, 249);
            this.Load += new System.EventHandler(this.ZDOBSMenu_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private PanelWithCustomBorder pnlMenu;
    }
}
