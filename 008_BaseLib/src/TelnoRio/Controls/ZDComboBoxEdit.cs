/*
 * Drop-down editor that takes its input and drop-down colours from the shared colour config, marks
 * global input mode while it holds focus, and can scale its height for DPI once. Styling comes
 * through IRefreshStyle and sizing through IResetSize.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDComboBoxEdit : ComboBoxEdit, IRefreshStyle, IResetSize
    {
        public bool NeedResetSize { get; set; } = true;
        public ZDComboBoxEdit() : base()
        {

        }

        /// <summary>
        /// 获取选择的值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedValue
        {
            get
            {
                // Returns an empty string rather than null when nothing is selected, so callers
                // can compare text directly.
                if (this.EditValue == null) return "";
                return this.EditValue.ToString();
            }
        }
        public bool UseCustomerStyle { get; set; }
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.Properties.Appearance.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.Appearance.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                this.Properties.AppearanceDropDown.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.AppearanceDropDown.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                this.Properties.AppearanceDisabled.BackColor = GlobalValues.SystemColorConfig.DisableColor;
                // Non-trade forms keep whatever border style they had; only trade forms get the
                // simple border and the trade border colour.
                if (isTradeForm)
                {
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                    this.Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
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
                // A read-only combo box that takes focus leaves the flag as it was.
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
                // Cleared on every loss of focus, whether the box is read-only or not.
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void ResetSize()
        {
            try
            {
                // The flag starts true and is cleared after the first scaling, so repeated calls
                // do not scale an already scaled height again; set it to true again to rescale.
                if (!NeedResetSize) return;
                this.Height = this.Height.ToDpiSize();
                this.NeedResetSize = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
