/*
 * Office-style navigation bar that takes its colours and font from the application's global colour
 * configuration and its item texts from the multi-language configuration. RefreshStyle picks a
 * trade-tab or a default item palette; SetValue translates the items.
 */
using BaseLib;
using DevExpress.XtraBars.Navigation;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BaseLib.TelnoRio.Controls
{
    public partial class ZDOfficeNavigationBar : OfficeNavigationBar, IRefreshStyle, IInitValue
    {
        /// <summary>
        /// 是否使用自定义样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        public void RefreshStyle(bool isTradeForm = false)
        {
            // The bar background always uses TradeTabBackColor, whatever isTradeForm says; only
            // the item palette below depends on it.
            this.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
            if (isTradeForm)
            {
                AppearanceItem.Normal.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
                AppearanceItem.Normal.ForeColor = GlobalValues.SystemColorConfig.TradeTabForeColor;
                AppearanceItem.Selected.BackColor = GlobalValues.SystemColorConfig.TradeTabPageSelectBackColor;
                AppearanceItem.Selected.ForeColor = GlobalValues.SystemColorConfig.TradeTabPageSelectForeColor;
                // The selected item's border takes the palette's own background colour, so the
                // border blends into the bar instead of framing the item.
                AppearanceItem.Selected.BorderColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
            }
            else
            {
                AppearanceItem.Normal.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                AppearanceItem.Normal.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                AppearanceItem.Selected.BackColor = GlobalValues.SelectSWMenuBackColor;
                AppearanceItem.Selected.ForeColor = GlobalValues.SelectSWMenuFontColor;
                AppearanceItem.Selected.BorderColor = GlobalValues.SystemColorConfig.DefaultBackColor;
            }
            // UseFont must be on for the Normal font to take effect. Hovered and selected items
            // reuse that same Font9 object, so item text keeps one size across all three states.
            AppearanceItem.Normal.Options.UseFont = true;
            AppearanceItem.Normal.Font = ZDFontConfig.FontDefault.Font9;
            AppearanceItem.Hovered.Font = AppearanceItem.Normal.Font;
            AppearanceItem.Selected.Font = AppearanceItem.Normal.Font;
        }
        /// <summary>
        /// 根据文件配置翻译文本
        /// </summary>
        public void SetValue()
        {
            try
            {
                // Any failure while translating is logged, and the item texts stay as they were.
                MultiLanguage.SetTabControlText(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

    }

}
