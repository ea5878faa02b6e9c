/*
 * A label used as an on/off switch. A click flips IsOn, which swaps in the image for the new state
 * and then raises Toggled. The label shows no text, only the on or off image.
 */
using System;
using System.Windows.Forms;
using BaseLib.Properties;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 开关按钮
    /// </summary>
    public class ZDToggleSwitch : Label, IRefreshStyle
    {


        public bool UseCustomerStyle
        {
            get;
            set;
        } = true;


        /// <summary>
        /// 开关按钮
        /// </summary>
        public ZDToggleSwitch()
        {
            try
            {
                this.Text = string.Empty;
                this.AutoSize = false;
                // The state image is aligned to the top center of the label and is not stretched.
                this.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
                this.Click += ZDToggleSwitch_Click;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void ZDToggleSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                // Going through the IsOn setter means a click both redraws the image and raises
                // Toggled.
                IsOn = !IsOn;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Starts off. No image is assigned until RefreshStyle runs or the state changes.
        /// </summary>
        bool isOn = false;

        /// <summary>
        /// 切换事件
        /// </summary>
        public event EventHandler Toggled;

        /// <summary>
        /// true为开启
        /// </summary>
        public bool IsOn
        {
            get
            {
                return isOn;
            }
            set
            {
                if (isOn == value)
                {
                    // Setting the same state returns early, so Toggled only fires on a real
                    // change.
                    return;
                }
                isOn = value;
                RefreshStyle(true);
                // The event arguments are null, so handlers must not read them.
                Toggled?.Invoke(this, null);
            }
        }

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                if (IsOn)
                {
                    this.Text = string.Empty;
                    // Each state's image is looked up by key, and the bundled resource image for
                    // that state is passed along with the key.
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
