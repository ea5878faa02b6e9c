/*
 * Standalone browser window opened with a URL and sized to three quarters of the screen under the
 * mouse pointer. Page title changes, script dialogs and download attempts from the browser are
 * pushed onto the form's thread with Invoke, either to set the caption or to show a message box.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.Utils;
using TelnoRio.Browser.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms.Common
{
    public class FormWebBrowser : ZDFormBase
    {

        /// <summary>
        /// 浏览器
        /// </summary>
        ZDBrowser _browser;
        private IContainer components;
        /// <summary>
        /// Private, so every window is built through the URL constructor, which chains here to set
        /// the size first.
        /// </summary>
        FormWebBrowser()
        {
            this.InitializeComponent();
            this.Text = "";
            // Picks the screen the cursor is on; a 1920 by 1040 working area gives a 1440 by 780
            // window.
            var screen = Screen.FromPoint(new Point(Cursor.Position.X, Cursor.Position.Y));
            this.Width = (int)(screen.WorkingArea.Width * 0.75);
            this.Height = (int)(screen.WorkingArea.Height * 0.75);
        }

        public FormWebBrowser(string url) : this()
        {
            try
            {
                Console.WriteLine("FormWebBrowser - " + url);

                _browser = new ZDBrowser(url);
                _browser.Dock = DockStyle.Fill;
                _browser.TitleChanged += (object sender, TitleChangedEventArgs e) =>
                {
                    // Invoke runs the update on the form's thread and blocks the caller until it
                    // finishes.
                    this.Invoke(new Action(() =>
                    {
                        this.Text = e.Title;
                    }));
                };

                //自定义消息对话框处理相关Js中的alert confirm等
                _browser.OnJSDialog += (object sender, JSDialogEventArgs e) =>
                {
                    this.Invoke(new Action(() =>
                    {
                        // Every dialog type, confirm and prompt included, only shows its message
                        // text here.
                        e.messageText.ShowMessageBox();
                    }));
                };

                //下载文件拦截处理
                _browser.OnDownload += (object sender, EventArgs e) =>
                {
                    this.Invoke(new Action(() =>
                    {
                        "Msg_Content_100893".ShowMessageBoxKey();
                    }));
                };
                this.Controls.Add(_browser);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Null-conditional because the constructor may have failed before the browser was
            // created.
            _browser?.Dispose();
            _browser = null;
            Console.WriteLine("FormWebBrowser -OnFormClosed");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FormWebBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormWebBrowser";
            this.ResumeLayout(false);
        }
    }
}
