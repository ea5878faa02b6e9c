using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// Base panel control that remembers the designed layout of every named child and rescales
    /// position, size and font in proportion whenever the control is resized.
    /// </summary>
    public partial class ZDUserControl : UserControl
    {
        private Dictionary<string, string> dicControlsAttribute = new Dictionary<string, string>();
        private double dFrmWidth;
        private double dFrmHeight;
        private double dZoomHorizon;
        private double dZoomVerticality;




        /// <summary>
        /// 获取窗体当前大小与初始大小的比例
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeControlsInitiate(Control CrlContainer)
        {
            // Example: a panel designed 980 wide and now 1470 wide gives a horizontal ratio of
            // 1.5.
            dZoomHorizon = Convert.ToDouble(CrlContainer.Width) / dFrmWidth; //窗体当前宽度与初始宽度的水平方向比例
            dZoomVerticality = Convert.ToDouble(CrlContainer.Height) / dFrmHeight; //窗体当前高度与初始高度的垂直方向比例
        }

        private void ZDUserControl_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void ZDUserControl_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void ZDUserControl_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void ZDUserControl_MouseUp(object sender, MouseEventArgs e)
        {

        }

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
            this.panelBaseControl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelBaseControl
            // 
            this.panelBaseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBaseControl.Location = new System.Drawing.Point(0, 0);
            this.panelBaseControl.Margin = new System.Windows.Forms.Padding(0);
            this.panelBaseControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.panelBaseControl.Name = "panelBaseControl";
            this.panelBaseControl.Size = new System.Drawing.Size(980, 330);
            this.panelBaseControl.TabIndex = 0;
            // 
            // ZDUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBaseControl);
            this.Name = "ZDUserControl";
            this.Size = new System.Drawing.Size(980, 330);
            this.Load += new System.EventHandler(this.ZDUserControl_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZDUserControl_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZDUserControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ZDUserControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZDUserControl_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
