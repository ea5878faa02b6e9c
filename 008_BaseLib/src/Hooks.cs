/*
 * Application-wide message filters report key presses and mouse-button presses in any window of
 * this process before the target control handles them. Registering the keyboard filter is Start
 * and removing it is Stop. The mouse filter is only ever added, through SetHook.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 键盘钩子：程序内任一窗口按下键时触发 KeyDownEvent
    /// </summary>
    public class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;

        public event KeyEventHandler KeyDownEvent;

        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Covers both plain and system (Alt-combined) key-down messages. With no subscriber,
            // the message always passes through untouched.
            if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && KeyDownEvent != null)
            {
                // WParam holds the virtual key code, and the current modifier state is OR-ed in.
                // For example, Ctrl+S arrives as Keys.S | Keys.Control.
                var e = new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys);
                KeyDownEvent(this, e);
                // If a handler sets Handled, the message is swallowed and the focused control
                // never receives the key.
                return e.Handled;
            }
            return false;
        }
    }

    /// <summary>
    /// 鼠标钩子：程序内任一窗口按下鼠标键时触发 MouseDownEvent（坐标为屏幕坐标）
    /// </summary>
    public class MouseHook : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
        /// <summary>
        /// The non-client variants also catch presses on title bars and window borders.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1, WM_NCRBUTTONDOWN = 0xA4;

        public delegate void MouseDownHandler(object sender, MouseEventArgs e);
        public event MouseDownHandler MouseDownEvent;

        public void SetHook()
        {
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            MouseButtons button;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN: case WM_NCLBUTTONDOWN: button = MouseButtons.Left; break;
                case WM_RBUTTONDOWN: case WM_NCRBUTTONDOWN: button = MouseButtons.Right; break;
                case WM_MBUTTONDOWN: button = MouseButtons.Middle; break;
                default: return false;
            }
            // The position comes from Control.MousePosition, so it is in screen coordinates for
            // client and non-client presses alike.
            Point p = Control.MousePosition;
            MouseDownEvent?.Invoke(this, new MouseEventArgs(button, 1, p.X, p.Y, 0));
            // Always false: mouse presses are only observed, never consumed.
            return false;
        }
    }
}
