/*
 * Base window for the app's forms that runs MultiLanguage.InitControlValue over itself to apply
 * text and style, and carries a static event shared by every form. The constructor builds the
 * designer layout, turns on double buffering and switches off the default look and feel. The Load
 * handler then runs the first full pass, and ChangeLanguage and RefreshStyle repeat parts of it
 * later. The TriggerEvent overloads wrap an int type and a payload into InfoData, then into
 * InfoEvent, before raising the shared event.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// ZD基类窗体，已经加入了皮肤管理，和语言管理
    /// </summary>
    public partial class ZDBaseForm : XtraForm
    {
        private IContainer components;
        /// <summary>
        /// 是否使用自定义样式(包括背景色，前景色)
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;
        public ZDBaseForm()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.ShowInTaskbar = false;
            //设置样式默认不启用
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            //设置显示ICON为false
            this.ShowIcon = false;
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // The flag can only turn TopMost on here; a form that is already topmost stays topmost
            // when the flag is false.
            if (GlobalValues.isTopMost)
                this.TopMost = GlobalValues.isTopMost;
        }

        /// <summary>
        /// Static, so one subscriber list serves every form, and a handler added here hears events
        /// raised from any form.
        /// </summary>
        public static event InfoEvent.InfoEventHander EventHandler;
        public static void TriggerEvent(object sender, InfoEvent e)
        {
            // The innermost overload catches and logs handler exceptions, so callers of any
            // overload never see them.
            try
            {
                if (EventHandler != null)
                    EventHandler(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public static void TriggerEvent(object sender, InfoData data)
        {
            try
            {
                TriggerEvent(sender, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public static void TriggerEvent(object sender, int InfoType, object info = null)
        {
            try
            {
                TriggerEvent(sender, new InfoData() { InfoType = InfoType, Info = info });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        public virtual void ChangeLanguage()
        {
            // When called from another thread this does nothing, rather than marshalling to the UI
            // thread.
            if (!this.InvokeRequired)
                MultiLanguage.InitControlValue(this, true);
        }

        /// <summary>
        /// 样式刷新
        /// </summary>
        public virtual void RefreshStyle()
        {
            try
            {
                if (!this.InvokeRequired)
                    MultiLanguage.InitControlValue(this, false, UseCustomerStyle);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDBaseForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Skipped in the designer so the lookup does not run while the form is being
                // edited.
                if (!this.DesignMode)
                    MultiLanguage.InitControlValue(this, true, UseCustomerStyle);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 330);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.Name = "ZDBaseForm";
            this.Text = "ZDBaseForm";
            this.Load += new System.EventHandler(this.ZDBaseForm_Load);
            this.ResumeLayout(false);
        }
    }
}
