// Stand-in for CefSharp (the embedded Chromium browser), an outside library that is not served
// here. A browser engine can't be had, so the control only keeps and shows the address it is
// asked to load, and reports each load as ended.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp
{
    public class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title)
        {
            Title = title;
        }

        public string Title { get; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
    }

    public enum CefJsDialogType
    {
        Alert = 0,
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        /// <summary>
        /// No page is rendered, so no title ever arrives.
        /// </summary>
        public event EventHandler<TitleChangedEventArgs> TitleChanged { add { } remove { } }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void Load(string url)
        {
            Address = url;
            Invalidate();
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs());
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
