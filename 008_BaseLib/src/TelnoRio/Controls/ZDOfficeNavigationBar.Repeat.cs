/*
 * An office navigation bar that takes its colours from the shared system colour settings and its
 * tab texts from the multi-language helper. RefreshStyle picks a trade-form or a default palette
 * for normal and selected items. It then gives every item state one shared font. SetValue hands
 * text assignment to SetTabControlText and logs any exception instead of passing it on.
 */
using BaseLib.TelnoRio.Common;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using System.Windows.Forms;


namespace BaseLib.TelnoRio.Controls
{
    public class ZDOfficeNavigationBar : OfficeNavigationBar, IRefreshStyle, IInitValue
    {
        #region IRefreshStyle
        public bool UseCustomerStyle { get; set; } = true;
        public void RefreshStyle(bool isTradeForm = false)
        {
            // The bar background uses the trade tab colour in both branches; only the item
            // appearances depend on isTradeForm.
            this.BackColor = Global.GlobalValues.SystemColorConfig.TradeTabBackColor;
            if (isTradeForm)
            {
                AppearanceItem.Normal.BackColor = Global.GlobalValues.SystemColorConfig.TradeTabBackColor;
                AppearanceItem.Normal.ForeColor = Global.GlobalValues.SystemColorConfig.TradeTabForeColor;

                AppearanceItem.Selected.BackColor = Global.GlobalValues.SystemColorConfig.TradeTabPageSelectBackColor;
                AppearanceItem.Selected.ForeColor = Global.GlobalValues.SystemColorConfig.TradeTabPageSelectForeColor;
                // The selected border equals the bar background, so no separate border colour
                // shows around the selected trade tab.
                AppearanceItem.Selected.BorderColor = Global.GlobalValues.SystemColorConfig.TradeTabBackColor;
            }
            else
            {
                AppearanceItem.Normal.BackColor = Global.GlobalValues.SystemColorConfig.DefaultBackColor;
                AppearanceItem.Normal.ForeColor = Global.GlobalValues.SystemColorConfig.DefaultForeColor;

                // In the default palette, the selected colours come from the menu-selection values
                // on GlobalValues rather than from SystemColorConfig.
                AppearanceItem.Selected.BackColor = Global.GlobalValues.SelectSWMenuBackColor;
                AppearanceItem.Selected.ForeColor = Global.GlobalValues.SelectSWMenuFontColor;
                // The selected border matches the normal item background in the default palette.
                AppearanceItem.Selected.BorderColor = Global.GlobalValues.SystemColorConfig.DefaultBackColor;
            }
            // UseFont must be on for the assigned Normal font to be applied.
            AppearanceItem.Normal.Options.UseFont = true;
            AppearanceItem.Normal.Font = ZDFontConfig.FontDefault.Font9;
            // Hovered and Selected reuse the Normal font, so every state renders at the same Font9
            // size and hovering or selecting does not change the text metrics.
            AppearanceItem.Hovered.Font = AppearanceItem.Normal.Font;
            AppearanceItem.Selected.Font = AppearanceItem.Normal.Font;

        }
        #endregion

        #region 设置语言
        public void SetValue()
        {
            try
            {
                MultiLanguage.SetTabControlText(this);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
