/*
 * ToolStrip that takes keyboard focus when mouse activation reaches it and leaves its rightmost
 * pixel column unpainted.
 */
using BaseLib;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public partial class ZDToolStrip : System.Windows.Forms.ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0021 /*WM_MOUSEACTIVATE*/)
            {
                // Focus is requested before base handling, and only when the strip can take focus
                // and does not already have it.
                if (this.CanFocus && !this.Focused)
                {
                    this.Focus();
                }
            }
            base.WndProc(ref m);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // The clip is Width - 1 wide, so base painting never reaches the last column, e.g.
                // x = 99 on a 100-wide strip.
                var rect = new System.Drawing.Rectangle(0, 0, Width - 1, Height);
                e.Graphics.SetClip(rect);
                base.OnPaint(e);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
