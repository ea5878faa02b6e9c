using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System;


namespace BaseLib.TelnoRio.Controls
{

    public partial class ZDToolStrip : ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            #region ToolStrip打开下拉菜单后，界面会闪烁（菜单不显示），很丑陋。 
            const int WM_MOUSEACTIVATE = 0x0021;
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Focus is taken before base handling so the click lands on an already focused
                // strip.
                if (this.CanFocus && !this.Focused)
                {
                    this.Focus();
                }
            }
            #endregion
            base.WndProc(ref m);
        }

    }
}
