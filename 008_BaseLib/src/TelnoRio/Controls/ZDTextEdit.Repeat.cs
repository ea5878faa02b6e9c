/*
 * A text editor that applies the application's main font and theme colors, suppresses the standard
 * context menu with an empty one, and sets the global input-mode flag while it has focus and is
 * editable. ResetSize scales its height for DPI once.
 */
using System;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 官方的TextEdit控件,加入文件自身样式
    /// </summary>
    public class ZDTextEdit : DevExpress.XtraEditors.TextEdit, IRefreshStyle,IResetSize
    {
        public bool NeedResetSize
        {
            get;
            set;
        } = true;

        public ZDTextEdit()
        {
            this.Font = GlobalValues.MainFontYaHeiNomal;
            // Giving it an empty context menu means right-clicking shows no cut, copy or paste
            // items.
            this.Properties.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// No initializer, so this starts false.
        /// </summary>
        public bool UseCustomerStyle
        {
            get;
            set;
        }

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                // Colors are read from the shared configuration each time this is called.
                this.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                if (isTradeForm)
                {
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                    Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 重置控件大小
        /// </summary>
        public void ResetSize()
        {
            try
            {
                if (!NeedResetSize)
                {
                    return;
                }
                // NeedResetSize is cleared after this, so later calls leave the height alone and
                // do not compound the scaling.
                this.Height = this.Height.ToDpiSize();
                NeedResetSize = false;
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
                // Read-only editors never turn input mode on.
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
                // Cleared on every focus loss, whichever control set it.
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
