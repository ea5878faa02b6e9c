namespace BaseLib
{
    partial class SwitchMenu
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.panel_Expand = new System.Windows.Forms.Panel();
            this.panel_Container = new PanelWithCustomBorder();
            this.SuspendLayout();
            // 
            // panel_Expand
            // 
            this.panel_Expand.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Expand.Location = new System.Drawing.Point(65, 0);
            this.panel_Expand.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Expand.Name = "panel_Expand";
            this.panel_Expand.Padding = new System.Windows.Forms.Padding(1);
            this.panel_Expand.Size = new System.Drawing.Size(5, 227);
            this.panel_Expand.TabIndex = 1;
            this.panel_Expand.SizeChanged += new System.EventHandler(this.panel_Expand_SizeChanged);
            this.panel_Expand.Click += new System.EventHandler(this.panel_Expand_Click);
            this.panel_Expand.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Expand_Paint);
            this.panel_Expand.MouseEnter += new System.EventHandler(this.panel_Expand_MouseEnter);
            this.panel_Expand.MouseLeave += new System.EventHandler(this.panel_Expand_MouseLeave);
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
            this.panel_Container.Size = new System.Drawing.Size(65, 227);
            this.panel_Container.TabIndex = 0;
            this.panel_Container.UpBorderFlag = false;
            // 
            // SwitchMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Container);
            this.Controls.Add(this.panel_Expand);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SwitchMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(71, 227);
            this.Load += new System.EventHandler(this.SwitchMenu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelWithCustomBorder panel_Container;
        private System.Windows.Forms.Panel panel_Expand;
    }
}
