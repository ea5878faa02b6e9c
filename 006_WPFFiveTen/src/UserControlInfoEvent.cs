/*
 * Carries a text message from a user control to its hosting window, with a handler delegate that
 * passes the sending control.
 */
using System;
using System.Windows.Controls;

namespace WPFFiveTen
{
    /// <summary>
    /// 控件向宿主窗口发出的文字消息
    /// </summary>
    public class UserControlInfoEvent : EventArgs
    {
        public delegate void UserControlInfoHandler(UserControl sender, UserControlInfoEvent e);

        public string EventArg { get; private set; }

        public UserControlInfoEvent(string eventArg)
        {
            EventArg = eventArg;
        }
    }
}
