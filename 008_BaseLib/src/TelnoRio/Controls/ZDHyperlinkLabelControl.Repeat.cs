/*
 * A DevExpress hyperlink label whose style refresh does nothing and whose text comes from the
 * multi-language lookup keyed by its own name and its parent's name.
 */
using BaseLib.TelnoRio.Common;
using DevExpress.XtraEditors;


namespace BaseLib.TelnoRio.Controls
{
    public class ZDHyperlinkLabelControl : HyperlinkLabelControl, IRefreshStyle, IInitValue
    {
        #region IRefreshStyle 成员
        public bool UseCustomerStyle { get; set; } = true;
        public void RefreshStyle(bool isTradeForm = false)
        {

        }
        #endregion

        #region 设置语言
        public void SetValue()
        {
            try
            {
                // If the lookup or the Parent access throws, the exception is logged and the text
                // stays as it was.
                string strText = MultiLanguage.GetText(Name, Parent.Name);
                // When IsNull reports no text, the current Text is kept.
                if (!strText.IsNull()) this.Text = strText;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
