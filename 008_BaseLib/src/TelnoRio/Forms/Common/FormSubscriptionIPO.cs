/*
 * Hosts the IPO subscription web page in an embedded browser whose address depends on the login
 * state of the StockHK account. When first shown it opens a wait form, subscribes to the account's
 * login and logout events and creates the browser; the wait form closes when a frame finishes
 * loading. Every login or logout reloads the page with a freshly built URL. A script alert either
 * reloads or asks another part of the app to open the login form. Closing the form unsubscribes
 * and disposes the browser.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraLayout;
using TelnoRio.Common;
using TelnoRio.Browser.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms.Common
{
    /// <summary>
    /// 新股认购
    /// </summary>
    public class FormSubscriptionIPO : DevExpress.XtraEditors.XtraForm
    {
        private ZDBrowser _browser;
        private IContainer components;
        static FormSubscriptionIPO()
        {
        }

        public FormSubscriptionIPO()
        {
            this.InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);

                // Shown before the browser exists so the user sees progress during the first load;
                // FrameLoadEnd closes it.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm(this);
                #region 添加交易资源

                
                // These are removed in OnFormClosed; without that, the account would keep calling
                // into a closed form.
                AccountManager.StockHK.OnLoginSuccess += StockHK_OnLoginSuccess;
                AccountManager.StockHK.OnLoginExit += StockHK_OnLoginExit;
                #endregion

                _browser = new ZDBrowser(GetUrl());
                _browser.Dock = DockStyle.Fill;
                _browser.OnJSDialog += _browser_OnJSDialog;
                _browser.OnOpenWindow += _browser_OnOpenWindow;
                _browser.OnDownload += _browser_OnDownload;
                _browser.FrameLoadEnd += _browser_FrameLoadEnd;
                this.Controls.Add(_browser);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void _browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                // Checks first because FrameLoadEnd fires for every frame and every reload, while
                // the wait form needs closing only once.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultWaitForm();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            AccountManager.StockHK.OnLoginSuccess -= StockHK_OnLoginSuccess;
            AccountManager.StockHK.OnLoginExit -= StockHK_OnLoginExit;
            // The browser is released as soon as the form closes, after the handlers that reload
            // it have been removed.
            _browser.Dispose();
            _browser = null;
        }
        private void StockHK_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                //登录更新页面
                ReLoad();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void StockHK_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                //退出登录更新页面
                ReLoad();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _browser_OnJSDialog(object sender, JSDialogEventArgs e)
        {
            try
            {
                // Confirm and prompt dialogs are ignored here; only alerts trigger the reload or
                // the login step.
                if (e.dialogType != CefJsDialogType.Alert)
                {
                    return;
                }
                
                if (AccountManager.StockHK.IsLoggedIn)
                {
                    _browser.Load(GetUrl());
                }
                else
                {
                    // Runs on a pool thread so the dialog callback returns without waiting for the
                    // login form to open.
                    Task.Factory.StartNew(() =>
                    {
                        //打开登录窗体
                        FormOperationEvents.LoginEvents.OnOpenFormLoginSystem(sender,
                            new ZDOperationEventArgs<OpenLoginFormArgs>(
                                new OpenLoginFormArgs()
                                {
                                    TradeType = TradeType.StockHK,
                                    LoginUserTypeSelectMode = LoginUserTypeSelectMode.TELNORIO
                                }));
                    });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _browser_OnOpenWindow(object sender, NewWindowEventArgs e)
        {
            // The new-window request is handed off as an open-web-browser-form event rather than
            // being opened inside this browser.
            Task.Factory.StartNew(() =>
            {
                FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(e.url));
            });
        }
        private void _browser_OnDownload(object sender, EventArgs e)
        {
            ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100893");
        }
        private string GetUrl()
        {
            string url = "";
            // The simulation address is used only for a logged-in simulation account; when logged
            // out, the live address is always used.
            if (AccountManager.StockHK.IsLoggedIn && AccountManager.StockHK.FrontServer.IsSimulation)
            {
                url = GlobalFunctions.getIniValueFromDic("TradeFlag", "subscriptionipo_netaddress_simulation", GlobalValues.CompanyConfig);
            }
            else
            {
                url = GlobalFunctions.getIniValueFromDic("TradeFlag", "subscriptionipo_netaddress", GlobalValues.CompanyConfig);
            }
            string language = "language=" + (GlobalValues.Language == CultureLanguage.English ? "en" : "cn");

            // The configured address must already end in a query separator, since the parameters
            // are appended without a "?" of their own; logged out in English, the result is the
            // address followed by language=en.
            if (!AccountManager.StockHK.IsLoggedIn)
            {
                return url + language;
            }
            // A logged-in URL carries the user id, the password passed through EncryptDES, the
            // language, and T or F for member login, each joined by "&".
            return url + "clientNo=" + AccountManager.StockHK.LatestLoginInfo.userId
                + "&pwd=" + GlobalFunctions.EncryptDES(AccountManager.StockHK.LatestLoginInfo.userPwd)
                + "&" + language
                + "&isMemberAccount=" + (AccountManager.StockHK.LoginMode == LoginMode.Member ? "T" : "F");
        }
        private void ReLoad()
        {
            try
            {
                //更新页面
                _browser.Load(GetUrl());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 268);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSubscriptionIPO";
            this.Text = "FormSubscriptionIPO";
            this.ResumeLayout(false);
        }
    }
}
