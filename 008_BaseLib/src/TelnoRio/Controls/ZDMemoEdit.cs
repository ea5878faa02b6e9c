/*
 * A memo editor that applies the application's main font and theme colors, adds a trade-form
 * border, and sets the global input-mode flag while it has focus and is editable.
 */
using System;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 官方的MemoEdit控件,加入文件自身样式
    /// </summary>
    public class ZDMemoEdit : DevExpress.XtraEditors.MemoEdit, IRefreshStyle
    {

        public bool UseCustomerStyle
        {
            get;
            set;
        } = true;

        public ZDMemoEdit()
        {
            this.Font = GlobalValues.MainFontYaHeiNomal;
        }


        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                // The colors come from the shared color configuration at call time, so calling
                // this again after the configuration changes picks up the new colors.
                this.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;

                if (isTradeForm)
                {
                    // Only trade forms get the flat border and the trade border color; other forms
                    // keep the default border.
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;


                    Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // A read-only memo never turns input mode on, although losing focus still turns it
                // off.
                if (!this.ReadOnly)
                {
                    GlobalValues.isInputMode = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
                // The flag is cleared on every focus loss, even if this control never set it.
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
