using System;
using CefSharp;
using CefSharp.WinForms;

namespace TelnoRio.Browser.Controls
{
    /// <summary>
    /// 内嵌浏览器：脚本对话框、新窗口和下载交给使用者处理
    /// </summary>
    public class ZDBrowser : ChromiumWebBrowser
    {
        /// <summary>
        /// 页面脚本弹出对话框（alert、confirm 等）
        /// </summary>
        public event EventHandler<JSDialogEventArgs> OnJSDialog;
        /// <summary>
        /// 页面要求打开新窗口
        /// </summary>
        public event EventHandler<NewWindowEventArgs> OnOpenWindow;
        /// <summary>
        /// 页面开始下载文件
        /// </summary>
        public event EventHandler OnDownload;

        public ZDBrowser(string url) : base(url)
        {
        }
    }

    public class JSDialogEventArgs : EventArgs
    {
        public CefJsDialogType dialogType { get; set; }
        public string messageText { get; set; }
    }

    public class NewWindowEventArgs : EventArgs
    {
        public string url { get; set; }
    }
}
