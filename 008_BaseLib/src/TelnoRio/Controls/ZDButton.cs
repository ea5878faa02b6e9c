/*
 * Skinned button that colours itself from its Tag and loads its caption from the language tables
 * by button name and parent name. RefreshStyle and SetValue are called from outside, through the
 * IRefreshStyle and IInitValue interfaces it implements.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDButton : SimpleButton, IInitValue, IRefreshStyle
    {
        /// <summary>
        /// 是否使用自定义样式(包括背景色，前景色)
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;
        public ZDButton()
        {
            try
            {
                this.Font = GlobalValues.MainFontSongTi;
                this.AllowFocus = true;
                this.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        public virtual void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                // A non-null Tag wins over isTradeForm, so tagged buttons ignore the trade-form
                // colours entirely.
                if (this.Tag != null)
                {
                    this.ButtonStyle = BorderStyles.Office2003;
                    // Tags are compared by exact, case-sensitive text; "Buy" or any other value
                    // keeps its current back colour but still gets the flat style and the border
                    // copy below.
                    if (this.Tag.ToString() == "buy")
                    {
                        this.Appearance.BackColor = GlobalValues.buyForeColor;
                        this.Appearance.ForeColor = Color.White;
                        this.AppearanceHovered.BorderColor = Color.DarkRed;
                    }
                    else if (this.Tag.ToString() == ("sale") || this.Tag.ToString() == ("sell"))
                    {
                        this.Appearance.BackColor = GlobalValues.saleForeColor;
                        this.Appearance.ForeColor = Color.White;
                        this.AppearanceHovered.BorderColor = Color.DarkGreen;
                    }
                    else if (this.Tag.ToString() == ("clear"))
                    {
                        this.Appearance.BackColor = GlobalFunctions.GetHtmlColor("#79BCFF");
                        this.Appearance.ForeColor = Color.White;
                        this.AppearanceHovered.BorderColor = Color.RoyalBlue;
                    }
                    // Copying the chosen back colour to the border and the hover fill makes the
                    // button look the same on hover, apart from the hover border set above.
                    this.Appearance.BorderColor = this.Appearance.BackColor;
                    this.AppearanceHovered.BackColor = this.Appearance.BackColor;
                }
                else
                {
                    // An untagged button outside a trade form keeps its skin colours unchanged.
                    if (isTradeForm)
                    {
                        this.Appearance.TextOptions.VAlignment = VertAlignment.Center;
                        this.Appearance.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                        this.Appearance.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;

                        this.ButtonStyle = BorderStyles.Office2003;
                        this.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                        this.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public virtual void SetValue()
        {
            try
            {
                // With no parent, reading Parent.Name throws; the catch logs it and Text is left
                // as it was. An empty lookup result also leaves Text unchanged.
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
