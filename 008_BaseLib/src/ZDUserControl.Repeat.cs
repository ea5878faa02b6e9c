/*
 * Scales the named child controls of the inner panel as this control resizes. The constructor
 * records each named descendant's centre, size and font size as a comma-joined string keyed by its
 * Name. Each later size change computes width and height ratios of the panel's current size to its
 * recorded size. It then places every recorded control around its scaled centre, with its font
 * scaled by the smaller ratio. Load passes this control to a new MoveControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelnoRio.Common;

namespace BaseLib
{
    /// <summary>
    /// 控件的用户显示组件（随尺寸变化按比例缩放子控件，拖动改变位置）
    /// </summary>
    public class ZDUserControl : System.Windows.Forms.UserControl
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBaseControl;

        /// <summary>
        /// Value format is "centerX,centerY,width,height,fontSize"; the font size is written with
        /// InvariantCulture so parsing it back is culture-independent.
        /// </summary>
        private Dictionary<string, string> dicControlsAttribute = new Dictionary<string, string>();

        private double dFrmWidth;
        private double dFrmHeight;
        private double dZoomHorizon;
        private double dZoomVerticality;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDUserControl()
        { 
            this.InitializeComponent();
            // Capture must follow InitializeComponent so the panel exists and has its designed
            // size, which becomes the scaling baseline.
            this.GetAllInitiateContrlInfo(this.panelBaseControl);
        }

        private void ZDUserControl_Load(object sender, EventArgs e)
        {
            MoveControl move = new MoveControl(this);
        }


        /// <summary>
        /// 获取指定窗体里面的控件信息。
        /// </summary>
        protected void GetAllInitiateContrlInfo(Control CrlContainer)
        {
            // Only the top panel sets the baseline size; recursive calls for nested containers
            // leave it unchanged.
            if (CrlContainer.Parent == this)//初始时获取本窗体的宽和高。
            {
                dFrmWidth = Convert.ToDouble(CrlContainer.Width);
                dFrmHeight = Convert.ToDouble(CrlContainer.Height);
            }

            foreach (Control ChildControl in CrlContainer.Controls)//遍历元素包括GroupBox,Panel等。（不会遍历到UserControl）
            {
                // Dictionary.Add throws ArgumentException on a repeated Name, so every named
                // descendant must be uniquely named.
                if (ChildControl.Name.Trim() != "")
                {//请确保要放缩的控件不重名，这是用控件名称查找该控件的唯一方法。
                 //Key是控件名称，value为"中心点X,中心点Y,控件的宽度,高度,字体大小" 。

                    dicControlsAttribute.Add(ChildControl.Name, (ChildControl.Left + ChildControl.Width / 2).ToString() + ","
                        + (ChildControl.Top + ChildControl.Height / 2).ToString() + ","
                        + ChildControl.Width + "," + ChildControl.Height + "," + ChildControl.Font.Size.ToString(CultureInfo.InvariantCulture));

                }
                // UserControls are not entered, so their inner children keep their own layout.
                if (!(ChildControl is UserControl) && ChildControl.Controls.Count > 0)//递归本函数获得 需要的控件。
                {
                    GetAllInitiateContrlInfo(ChildControl);

                }
            }
        }
        /// <summary>
        /// 设置窗体放缩系数
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeControlsInitiate(Control CrlContainer)
        {
            // Example: recorded 980x330, now 1960x330, giving dZoomHorizon 2 and dZoomVerticality
            // 1.
            dZoomHorizon = Convert.ToDouble(CrlContainer.Width) / dFrmWidth;//父容器改变后长宽的初始化放缩系数的改变。
            dZoomVerticality = Convert.ToDouble(CrlContainer.Height) / dFrmHeight;

        }
        /// <summary>
        /// 正式改变控件的大小。
        /// </summary>
        /// <param name="CrlContainer"></param>
        private void ChangeCurrentControlAttr(Control CrlContainer)
        {
            double[] ControlAttribute = new double[5];//放缩用到的几个数字：中心x；中心y；控件长；各控件高；字体的高度。

            foreach (Control ChildControl in CrlContainer.Controls)//循环给定容器的控件。
            {
                if (ChildControl.Name.Trim() != "")//这些判断必须和上面的判断相同。
                {
                    // Children of a nested container are rescaled before the container itself is
                    // resized.
                    if (!(ChildControl is UserControl) && ChildControl.Controls.Count > 0)
                    { this.ChangeCurrentControlAttr(ChildControl); }

                    //获取控件的原始化的属性值。以放缩系数为基准赋新值。
                    string[] ControlAttr = dicControlsAttribute[ChildControl.Name].Split(',');

                    for (int k = 0; k < 5; k++)
                    {
                        ControlAttribute[k] = Convert.ToDouble(ControlAttr[k], CultureInfo.InvariantCulture);
                    }
                    //给控件赋属性值
                    double ControlChangedWidth = ControlAttribute[2] * dZoomHorizon;
                    double ControlChangedHeight = ControlAttribute[3] * dZoomVerticality;
                    // Centre-based placement: centre x 100, width 40, zoom 2 gives width 80 and
                    // Left 200 - 40 = 160.
                    ChildControl.Left = Convert.ToInt32(ControlAttribute[0] * dZoomHorizon - ControlChangedWidth / 2);
                    ChildControl.Top = Convert.ToInt32(ControlAttribute[1] * dZoomVerticality - ControlChangedHeight / 2);
                    ChildControl.Width = Convert.ToInt32(ControlChangedWidth);
                    ChildControl.Height = Convert.ToInt32(ControlChangedHeight);
                    // Using the smaller ratio stops text outgrowing the tighter dimension; with
                    // ratios 2 and 1 the font size stays unchanged.
                    ChildControl.Font = new Font(ChildControl.Font.Name, float.Parse((ControlAttribute[4] * Math.Min(dZoomHorizon, dZoomVerticality)).ToString()), ChildControl.Font.Style);
                }
            }

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The designer's Size assignment raises this event before anything is recorded; the
            // empty-dictionary check skips scaling then.
            if (dicControlsAttribute.Count > 0)
            {

                // Controls[0] is the panel added in InitializeComponent, so its size drives both
                // ratios.
                this.ChangeControlsInitiate(this.Controls[0]);
                this.ChangeCurrentControlAttr(this.Controls[0]);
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

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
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
