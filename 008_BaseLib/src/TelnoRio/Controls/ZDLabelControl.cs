/*
 * Text label whose SetValue replaces its text with a translation keyed by its own name and its
 * parent's name; RefreshStyle leaves its look as it is.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraEditors;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 文本标签控件
    /// </summary>
    public partial class ZDLabelControl : LabelControl, IRefreshStyle, IInitValue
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
                // Parent.Name throws when the label has no parent yet. That exception is logged
                // and the text is kept, so call this only after the label is placed.
                string result = MultiLanguage.GetText(Name, Parent.Name);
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
