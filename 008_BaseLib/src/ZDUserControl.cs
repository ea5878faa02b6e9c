/*
 * Base user control that rescales its child controls in proportion when it is resized. At
 * construction it records the reference size of its fill-docked base panel. For every named
 * control under the panel it also records the centre point, width, height and font size. On each
 * size change it computes horizontal and vertical ratios against that reference size. It then
 * rebuilds each named control's bounds and font from the recorded values, recursing into
 * containers but not into nested user controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    public partial class ZDUserControl : UserControl
    {
        /// <summary>
        /// Keyed by control Name, with values of the form "centreX,centreY,width,height,fontSize".
        /// Names must be unique across the recorded tree, because Add throws on a duplicate.
        /// </summary>
        private Dictionary<string, string> dicControlsAttribute = new Dictionary<string, string>();
        /// <summary>
        /// Set when the base panel is recorded, and zero until then.
        /// </summary>
        private double dFrmWidth;
        private double dFrmHeight;
        /// <summary>
        /// Current size divided by the recorded size, recomputed on each resize before any control
        /// is moved.
        /// </summary>
        private double dZoomHorizon;
        private double dZoomVerticality;
        private IContainer components = null;
        private Panel panelBaseControl;

        public ZDUserControl()
        {
            InitializeComponent();
            // Runs right after InitializeComponent, so only controls present at this point are
            // recorded. A named control added later under the panel makes the dictionary lookup
            // throw on the next resize.
            GetAllInitiateContrlInfo(panelBaseControl);
        }

        private void ZDUserControl_Load(object sender, EventArgs e)
        {
            new MoveControl(this);
        }

        protected void GetAllInitiateContrlInfo(Control CrlContainer)
        {
            // Only the direct child of this control, the base panel, sets the reference size;
            // nested containers do not overwrite it.
            if (CrlContainer.Parent == this)
            {
                dFrmWidth = Convert.ToDouble(CrlContainer.Width); //保存窗体控件集合容器的宽度
                dFrmHeight = Convert.ToDouble(CrlContainer.Height); //保存窗体控件集合容器的高度
            }

            // Unnamed controls are not recorded but are still searched for named children. Centres
            // use integer division, so Left 10 with Width 101 records a centre X of 60.
            foreach (Control ctrlTemp in CrlContainer.Controls)
            {
                //遍历窗体中的所有控件，记录其中心坐标、宽高、字体
                if (ctrlTemp.Name.Trim() != "")
                {
                    //将窗体内所有控件的初始坐标、宽高大小、字体大小记录在字典中
                    dicControlsAttribute.Add(ctrlTemp.Name, (ctrlTemp.Left + ctrlTemp.Width / 2) + "," + (ctrlTemp.Top + ctrlTemp.Height / 2) + "," + ctrlTemp.Width + "," + ctrlTemp.Height + "," + ctrlTemp.Font.Size);
                }
                //如果控件为容器，则递归遍历其中的所有控件
                if (!(ctrlTemp is UserControl) && ctrlTemp.Controls.Count > 0)
                {
                    // Nested UserControls are treated as leaves, so their inner controls are
                    // neither recorded nor rescaled here.
                    GetAllInitiateContrlInfo(ctrlTemp);
                }
            }
        }

        /// <summary>
        /// 获取窗体当前大小与初始大小的比例
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeControlsInitiate(Control CrlContainer)
        {
            // Example: a reference width of 980 resized to 1470 gives 1.5. Before the reference
            // size is recorded the divisor is zero, which OnSizeChanged avoids by first checking
            // that the dictionary has entries.
            dZoomHorizon = Convert.ToDouble(CrlContainer.Width) / dFrmWidth; //窗体当前宽度与初始宽度的水平方向比例
            dZoomVerticality = Convert.ToDouble(CrlContainer.Height) / dFrmHeight; //窗体当前高度与初始高度的垂直方向比例
        }

        /// <summary>
        /// 窗体坐标大小等变化
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeCurrentControlAttr(Control CrlContainer)
        {
            //循环遍历容器CrlContainer中所有控件，因控件可能存在嵌套情况(如groupBox内嵌套PictureBox)，
            //则采用递归调用，实现全部控件缩放

            double[] arrInitiate = new double[5];
            foreach (Control ctrlTemp in CrlContainer.Controls)
            {
                if (ctrlTemp.Name.Trim() != "")
                {
                    //如果控件为容器，则递归遍历其中的所有控件
                    if (!(ctrlTemp is UserControl) && ctrlTemp.Controls.Count > 0)
                    {
                        // A nested container's children are rescaled before the container itself.
                        ChangeCurrentControlAttr(ctrlTemp);
                    }

                    //计算缩放之后的控件坐标、大小、字体
                    string[] arrAttr = dicControlsAttribute[ctrlTemp.Name].Split(',');
                    for (int i = 0; i < 5; i++)
                        arrInitiate[i] = Convert.ToDouble(arrAttr[i]);


                    // Bounds come from the recorded centre and size, not from the current values,
                    // so repeated resizes do not add up rounding. Example: centre (100,50), size
                    // 40x20 and ratios 1.5 and 1.0 give width 60, height 20, Left 120 and Top 40.
                    // The font scales by the smaller ratio, so a 9pt font stays 9pt.
                    double dTempSizeWidth = arrInitiate[2] * dZoomHorizon;//缩放后的宽度
                    double dTempSizeHeight = arrInitiate[3] * dZoomVerticality;//缩放后的高度
                    ctrlTemp.Left = Convert.ToInt32(arrInitiate[0] * dZoomHorizon - dTempSizeWidth / 2);
                    ctrlTemp.Top = Convert.ToInt32(arrInitiate[1] * dZoomVerticality - dTempSizeHeight / 2);
                    ctrlTemp.Width = Convert.ToInt32(dTempSizeWidth);
                    ctrlTemp.Height = Convert.ToInt32(dTempSizeHeight);
                    //设置控件字体
                    ctrlTemp.Font = new Font(ctrlTemp.Font.Name, float.Parse((arrInitiate[4] * Math.Min(dZoomHorizon, dZoomVerticality)).ToString()), ctrlTemp.Font.Style);
                }
            }
        }
        //重写控件缩放方法
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (dicControlsAttribute.Count > 0)
            {
                // Controls[0] must be the base panel recorded at construction, because its size is
                // compared with the stored reference size.
                ChangeControlsInitiate(this.Controls[0]);
                ChangeCurrentControlAttr(this.Controls[0]);
            }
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

        /// <summary>
        /// The base panel is the first child added, which puts it at Controls[0] for OnSizeChanged;
        /// it starts at the control's own 980x330 size.
        /// </summary>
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
