/*
 * Text box that applies the shared main font and shows an empty context menu. It takes its colors
 * from the global color configuration, scales its height once for DPI, and flags the global input
 * mode while an editable instance has focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLib.TelnoRio.Controls
{
    public partial class ZDTextEdit : TextEdit, IRefreshStyle, IResetSize
    {
        #region 重置控件的DPI设置所需属性
        public bool NeedResetSize { get; set; } = true;
        #endregion
        public ZDTextEdit()
            : base()
        {
            this.Font = GlobalValues.MainFontYaHeiNomal;
            // Assigning an empty menu replaces the editor's default right-click menu.
            this.Properties.ContextMenu = new ContextMenu();
            
        }
        /// <summary>
        /// 使用自定义的Style
        /// </summary>
        public bool UseCustomerStyle { get; set; }
        #region IRefreshStyle 成员
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                // Trade forms also get a simple border in the trade border color; other forms keep
                // their current border.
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
        #endregion

        #region IResetSize 成员

        public void ResetSize()
        {
            try
            {
                // The flag is cleared only after scaling succeeds, so the height is scaled once
                // however often this is called. If scaling throws, the flag stays set and a later
                // call retries.
                if (!this.NeedResetSize) return;
                this.Height = this.Height.ToDpiSize(); 

                this.NeedResetSize = false;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // Read-only boxes never set input mode, but losing focus clears it for any
                // instance.
                if (!this.ReadOnly) GlobalValues.isInputMode = true;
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
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
