/*
 * Plain WinForms button using the nine-point default font, with a caption looked up by button name
 * and parent name and no styling of its own.
 */
using System;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 自定义Button
    /// </summary>
    public class ZDSimpleButton : Button, IInitValue, IRefreshStyle
    {
        public ZDSimpleButton()
        {
            try
            {
                this.Font = ZDFontConfig.FontDefault.Font9;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 是否使用自定义样式(包括背景色，前景色)
        /// </summary>
        public bool UseCustomerStyle { get; set; }
        /// <summary>
        /// Left empty, so styling passes made through the interface change nothing on this button.
        /// </summary>
        public virtual void RefreshStyle(bool isTradeForm = false)
        {

        }
        public virtual void SetValue()
        {
            try
            {
                // With no parent the lookup throws and is logged; an empty result leaves Text
                // unchanged.
                string lstrtext = MultiLanguage.GetZDButtonText(this.Name, this.Parent.Name);
                if (!ZDExtensionMethods.IsNull(lstrtext)) this.Text = lstrtext;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
