/*
 * A DevExpress label that leaves its appearance alone on style refresh and takes its text from the
 * multi-language lookup keyed by its own name and its parent's name.
 */
using BaseLib.TelnoRio.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;


namespace BaseLib.TelnoRio.Controls
{
    public class ZDLabelControl : LabelControl, IRefreshStyle, IInitValue
    {
        #region IRefreshStyle
        public bool UseCustomerStyle { get; set; } = true;
        /// <summary>
        /// Nothing is changed here, so the label keeps whatever colours and fonts it already has.
        /// </summary>
        public void RefreshStyle(bool isTradeForm = false)
        {

        }
        #endregion

        #region 设置语言
        public void SetValue()
        {
            try
            {
                // Any exception from the lookup or from reading Parent.Name is logged, and the
                // existing text is left in place.
                string strText = MultiLanguage.GetText(Name, Parent.Name);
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
