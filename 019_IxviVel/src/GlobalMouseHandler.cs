/*
 * Turns left-button and move messages into four .NET mouse events, whether they hit a window's
 * client area or its non-client frame. Each event carries the cursor's screen position read at
 * handling time, not the message's own coordinates. The filter always returns false, so every
 * message still reaches its window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 全局鼠标事件：加入程序的消息循环后，本线程任一窗口上的左键按下、抬起、双击和鼠标移动
    /// 都以屏幕坐标报出（主窗口无边框，靠它拖动和双击标题区最大化）。消息不被拦截。
    /// </summary>
    public class GlobalMouseHandler : IMessageFilter
    {
        private const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_LBUTTONDBLCLK = 0x203;
        private const int WM_NCMOUSEMOVE = 0xA0, WM_NCLBUTTONDOWN = 0xA1, WM_NCLBUTTONUP = 0xA2, WM_NCLBUTTONDBLCLK = 0xA3;

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseDoubleClick;

        public bool PreFilterMessage(ref Message m)
        {
            MouseEventHandler handler;
            MouseButtons button = MouseButtons.Left;
            int clicks = 1;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN: case WM_NCLBUTTONDOWN: handler = MouseDown; break;
                case WM_LBUTTONUP: case WM_NCLBUTTONUP: handler = MouseUp; break;
                case WM_LBUTTONDBLCLK: case WM_NCLBUTTONDBLCLK: handler = MouseDoubleClick; clicks = 2; break;
                // A move reports whichever buttons are held right now and a click count of 0.
                // Presses and releases use Left and 1, and double-clicks use 2.
                case WM_MOUSEMOVE: case WM_NCMOUSEMOVE: handler = MouseMove; button = Control.MouseButtons; clicks = 0; break;
                default: return false;
            }
            if (handler != null)
            {
                Point p = Control.MousePosition;
                handler(this, new MouseEventArgs(button, clicks, p.X, p.Y, 0));
            }
            return false;
        }
    }
}
