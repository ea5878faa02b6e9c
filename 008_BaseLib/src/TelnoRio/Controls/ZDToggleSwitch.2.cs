using System;
using System.Windows.Forms;
using BaseLib.Properties;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 开关按钮
    /// </summary>
    public partial class ZDToggleSwitch : Label, IRefreshStyle
    {









        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                // The image depends only on IsOn. The isTradeForm argument is not used here.
                if (IsOn)
                {
                    this.Text = string.Empty;
                    this.Image = SystemImageConfig.GetObject("toggleSwitch_off", GlobalResources.toggleSwitch_on);
                }
                else
                {
                    this.Text = string.Empty;
                    this.Image = SystemImageConfig.GetObject("toggleSwitch_on", GlobalResources.toggleSwitch_off);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
