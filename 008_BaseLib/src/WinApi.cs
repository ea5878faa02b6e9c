using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelnoRio.Common.WinAPI
{
    /// <summary>
    /// Windows API 调用
    /// </summary>
    public static class WinFunction
    {
        public const int WM_COPYDATA = 0x004A;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        // "kernel32" rather than "kernel32.dll": Mono's own config sends the kernel32.dll calls it does not list to the runtime itself
        [DllImport("kernel32")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32")]
        public static extern bool CloseHandle(IntPtr hObject);
    }
}

namespace TelnoRio.Common
{
    /// <summary>
    /// 窗口消息号
    /// </summary>
    public static class WinMessage
    {
        public const int WM_SYSCOMMAND = 0x0112;
    }

    /// <summary>
    /// WM_SYSCOMMAND 命令
    /// </summary>
    public static class WinCommand
    {
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
    }
}

namespace BaseLib
{
    /// <summary>
    /// 拖动无边框窗体用的窗口消息
    /// </summary>
    public static class WindowsMessage
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }

    /// <summary>
    /// 系统显示比例
    /// </summary>
    public static class SystemDPI
    {
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAwareNative();

        /// <summary>
        /// 声明程序自行处理高 DPI；没有该接口的系统上不做任何事
        /// </summary>
        public static void SetProcessDPIAware()
        {
            try
            {
                SetProcessDPIAwareNative();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// 屏幕的横向、纵向 DPI
        /// </summary>
        public static void getSystemDpi(ref int x, ref int y)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                x = (int)g.DpiX;
                y = (int)g.DpiY;
            }
        }
    }

    /// <summary>
    /// 字符串常量
    /// </summary>
    public static class GlobalStrings
    {
        public const string UTF = "UTF";
        public const string GB2312 = "GB2312";
        public const string LeftSquareBrace = "[";
        public const string RightSquareBrace = "]";
        public const string EqualSign = "=";
    }

    /// <summary>
    /// 带勾选项的提示框（ZDMessageBox）
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResultEx Show(string caption, string text, string checkText)
        {
            return TelnoRio.Controls.ZDMessageBox.Show(null, caption, text, checkText);
        }

        public static DialogResultEx Show(string caption, string text, string checkText, bool defaultConfirmOnly, bool defaultChecked, int width)
        {
            return TelnoRio.Controls.ZDMessageBox.Show(null, caption, text, checkText, defaultConfirmOnly, defaultChecked);
        }
    }
}
