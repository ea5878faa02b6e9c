/*
 * Applies its own DevExpress skin to a GroupControl and fills the caption from MultiLanguage,
 * logging any exception instead of throwing it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDGroupControl : GroupControl, IInitValue, IRefreshStyle
    {
        public bool UseCustomerStyle { get; set; } = true;

        public ZDGroupControl()
        {
            try
            {
                // The skin name takes effect because UseDefaultLookAndFeel is turned off on the
                // next line.
                this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
                this.LookAndFeel.UseDefaultLookAndFeel = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SetValue()
        {
            try
            {
                // The lookup needs both this control's name and its parent's name. With no parent,
                // reading Parent.Name throws, the catch logs it, and Text is left unchanged.
                string strValue = MultiLanguage.GetZDButtonText(this.Name, this.Parent.Name);
                if (!strValue.IsNull())
                {
                    this.Text = " " + strValue;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
