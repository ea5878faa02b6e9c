/*
 * Skinned checkbox with a fixed Office 2013 look, text colours for normal or trade forms, a
 * caption from the language tables, and two read-only checks that combine Checked with whether the
 * box can be used.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// ZD的选择框
    /// </summary>
    public class ZDCheckEdit : CheckEdit, IInitValue, IRefreshStyle
    {

        public ZDCheckEdit()
        {
            this.Properties.AutoWidth = true;
            this.Properties.AllowFocused = false;
            this.Properties.LookAndFeel.SkinName = "Office 2013";
            this.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
        }

        public bool UseCustomerStyle { get; set; }

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                if (isTradeForm)
                    this.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                else this.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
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
                // Uses the general text lookup, unlike the buttons; with no parent the throw is
                // caught and logged.
                string lstrtext = MultiLanguage.GetText(this.Name, this.Parent.Name);
                if (!ZDExtensionMethods.IsNull(lstrtext)) this.Text = lstrtext;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }
        public bool CheckedCanUse
        {
            get
            {
                // A checked box that is disabled or read-only reports false.
                return this.Checked && this.Enabled && this.ReadOnly == false;
            }
        }
        public bool ZDChecked
        {
            get
            {
                // Visible is also false when a parent is hidden, so a checked box on a hidden
                // panel counts as unchecked here.
                return this.CheckedCanUse && this.Visible;
            }
        }

    }
}
