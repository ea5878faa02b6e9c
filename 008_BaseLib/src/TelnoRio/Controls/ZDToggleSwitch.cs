/*
 * Label that acts as an on/off switch: each click flips IsOn, and a real change swaps the on or
 * off image and raises Toggled with null event args. RefreshStyle ignores its argument and picks
 * the image from IsOn, asking SystemImageConfig for a keyed image with the built-in resource as
 * the default.
 */
using System;
using BaseLib.Properties;

namespace BaseLib.TelnoRio.Controls
{
    public partial class ZDToggleSwitch : System.Windows.Forms.Label, IRefreshStyle
    {
        public bool UseCustomerStyle { get; set; } = true;

        public ZDToggleSwitch()
        {
            try
            {
                this.Text = string.Empty;
                this.AutoSize = false;
                this.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                this.Click += new EventHandler(ZDToggleSwitch_Click);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDToggleSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsOn = !this.IsOn;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public event EventHandler Toggled;

        private bool isOn;
        public bool IsOn
        {
            get { return this.isOn; }
            set
            {
                // Assigning the current value does nothing, so Toggled fires only on a real
                // change, whether it comes from a click or from code.
                if (this.isOn == value) return;
                this.isOn = value;
                this.RefreshStyle(true);
                Toggled?.Invoke(this, null);
            }
        }

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
               if(IsOn)
                {
                    // Text is kept empty so that only the image shows, aligned top-center.
                    this.Text = string.Empty;
                    this.Image = SystemImageConfig.GetObject("toggleSwitch_on", GlobalResources.toggleSwitch_on);
                }
                else
                {
                    this.Text = string.Empty;
                    this.Image = SystemImageConfig.GetObject("toggleSwitch_off", GlobalResources.toggleSwitch_off);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
