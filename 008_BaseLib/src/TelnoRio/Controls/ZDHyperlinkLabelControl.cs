/*
 * Hyperlink label whose SetValue swaps its text for a translation looked up by its own name and
 * its parent's name; RefreshStyle changes nothing.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraEditors;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 超级链接控件
    /// </summary>
    public partial class ZDHyperlinkLabelControl : HyperlinkLabelControl, IRefreshStyle, IInitValue
    {
        /// <summary>
        /// 是否使用自定义样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        public void RefreshStyle(bool isTradeForm = false)
        {

        }
        /// <summary>
        /// 根据文件配置翻译文本
        /// </summary>
        public void SetValue()
        {
            try
            {
                // Parent must be set before this runs. With no parent, Parent.Name throws, the
                // exception is logged and the text stays unchanged.
                string result = MultiLanguage.GetText(Name, Parent.Name);
                // The text is replaced only when the lookup returns a value; otherwise the
                // designer text is kept.
                if (!ZDExtensionMethods.IsNull(result))
                {
                    Text = result;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
