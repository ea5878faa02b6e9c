/*
 * Extends the DevExpress LayoutControl so the background and item captions follow the system
 * colours and captions come from MultiLanguage. SetValue then passes the same text setup to every
 * child control that implements IInitValue.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using System.Drawing.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Customization;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDLayoutControl : DevExpress.XtraLayout.LayoutControl, IInitValue, IRefreshStyle
    {
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                // The foreach casts each entry of Root.Items to LayoutItem. An entry of another
                // kind throws, and the catch logs it after the earlier items have been coloured.
                foreach (LayoutItem item in this.Root.Items)
                {
                    item.AppearanceItemCaption.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SetValue()
        {
            // OfType passes over entries of Root.Items that are not LayoutItems, and nested groups
            // are not searched.
            foreach (LayoutItem item in this.Root.Items.OfType<LayoutItem>())
            {
                string strValue = MultiLanguage.GetText(item.Name, this.Parent.Name);
                if (!strValue.IsNull())
                {
                    item.Text = strValue;
                }
            }

            // This method has no try/catch, so an exception from a child's SetValue, or a missing
            // Parent while items exist, reaches the caller.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is IInitValue)
                {
                    (ctl as IInitValue).SetValue();
                }
            }
        }

        public bool UseCustomerStyle { get; set; } = true;
    }
}
