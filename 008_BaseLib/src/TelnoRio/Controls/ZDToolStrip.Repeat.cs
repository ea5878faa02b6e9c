/*
 * A tool strip that focuses itself when the mouse activates it and clips its own painting to
 * exclude the rightmost pixel column.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using BaseLib.TelnoRio.Common;
using System.Windows.Forms;
using BaseLib.TelnoRio.Utilities;
using DevExpress.XtraBars;
using System;


namespace BaseLib.TelnoRio.Controls
{

    public class ZDToolStrip : ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            #region ToolStrip打开下拉菜单后，界面会闪烁（菜单不显示），很丑陋。 
            const int WM_MOUSEACTIVATE = 0x0021;
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Focus is taken only when the strip can accept it and does not already have it,
                // and the message still reaches base.WndProc afterwards.
                if (this.CanFocus && !this.Focused)
                {
                    this.Focus();
                }
            }
            #endregion
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Width - 1 leaves out the last column; for example, a 200-wide strip paints
                // columns 0 to 198.
                Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height);
                e.Graphics.SetClip(r);
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                // Paint exceptions are logged and not rethrown, so painting stops without raising
                // an error.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
