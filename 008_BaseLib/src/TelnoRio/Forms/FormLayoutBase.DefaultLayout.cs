/*
 * This abstract base for layout forms can tell whether it is the application's default layout by
 * comparing itself with GlobalValues.DefaultLayoutForm. It offers NeedRequestMarketList for
 * subclasses to override (null by default). It also holds the designer setup and component
 * disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 布局窗体的基类, 它是布局系统的容器,请求信息的承载体; 
    /// 管理挂载窗体注册等功能;
    /// </summary>
    public abstract partial class FormLayoutBase : DummyDoc
    {

        /// <summary> 
        /// 界面是否为主布局界面
        /// </summary>
        public bool IsDefaultLayoutForm
        {
            get
            {
                // This is a plain comparison, so only the one form stored in
                // GlobalValues.DefaultLayoutForm returns true.
                if (this == GlobalValues.DefaultLayoutForm)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 需要将信息发送给客户端的组合
        /// </summary>
        public virtual List<StockInfo> NeedRequestMarketList { get { return null; } }


      








      











        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created components are disposed only on explicit disposal, then the base class
        /// cleans up.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // FormLayoutBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 539);
            this.Name = "FormLayoutBase";
            this.Text = "FormLayoutBase";
            this.ToolTipText = "";
            this.ResumeLayout(false);
        }
    }
}
