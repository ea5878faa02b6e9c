/*
 * Hosts four trade-search forms, one per tab page with the tab headers hidden, and switches among
 * them to follow the trade type of the selected instrument. A page's form is created the first
 * time that page is selected, recorded in OpenForms, and closed along with this container. Each
 * page change, and each login or logout, retitles the current search form with its resource title
 * and the logged-in user id. That title is also copied to the docking panel when the account's
 * trade types include the form's type. Event subscriptions are made in OnShown and removed in
 * OnFormClosed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using System.Collections.Generic;
using BaseLib.TelnoRio.Forms;
using BaseLib;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchContainer : FormLayoutContentBase
    {
        /// <summary>
        /// Forms created for the pages; the Contains check in tab_search_SelectedPageChanged keeps
        /// each form listed once, so each is closed once when this container closes.
        /// </summary>
        private List<Form> OpenForms { get; set; } = new List<Form>();
        public override bool SupportSearch { get; set; }

        public FormTradeSearchContainer()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            if (!this.BaseForm.IsDefaultLayoutForm)
            {
                // Login and logout both go to the same handler, because either one only needs the
                // title refreshed from the account's current state.
                AccountManager.OnLoginSuccess += AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit += AccountManager_OnLoginSuccess;
            }

            this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
            // Called directly so the starting page matches the current selection; the page handler
            // is then called by hand so the visible page gets its form even if the selection never
            // changed.
            Handler_SelectedStockInfoChanged();
            this.tab_search_SelectedPageChanged(null, null);

            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                AccountManager.OnLoginSuccess -= AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit -= AccountManager_OnLoginSuccess;
                base.OnFormClosed(e);
                // Child forms are closed after unsubscribing and after the base close; any
                // exception is logged and not rethrown.
                foreach (var item in this.OpenForms)
                {
                    item.Close();
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                // With no instrument selected, a default page comes from global flags: the
                // futures-out flag wins over the HK/AM stock flag, and if neither is set the page
                // stays unchanged. The default layout form keeps its page.
                if (this.BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    if (this.BaseForm.IsDefaultLayoutForm)
                    {
                        return;
                    }
                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        this.tab_search.SelectedTabPage = this.xtraTabPage2;
                    }
                    else if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        this.tab_search.SelectedTabPage = this.xtraTabPage1;
                    }
                    return;
                }
                var ss = this.BaseForm.handler.CurrSelectedStockInfo.TradeType;
                // In the default layout form, the page switches only when the account for that
                // trade type is logged in.
                if ((this.BaseForm.IsDefaultLayoutForm)
                    && (!AccountManager.GetLoginInfo(ss).IsLoggedIn))
                {
                    return;
                }

                //不联动，return
                if (this.IsLocked)
                {
                    return;
                }

                //切换交易类型
                if (TradeType.Stock.Contains(ss))
                {
                    this.tab_search.SelectedTabPage = this.xtraTabPage1;
                }
                else if (ss == TradeType.Futures)
                {
                    this.tab_search.SelectedTabPage = this.xtraTabPage2;
                }
                else if (ss == TradeType.FuturesInner)
                {
                    this.tab_search.SelectedTabPage = this.xtraTabPage3;
                }
                else if (ss == TradeType.FuturesCNOut)
                {
                    this.tab_search.SelectedTabPage = this.xtraTabPage4;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void tab_search_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // A page that already hosts a control has its form loaded, so nothing is created;
                // the finally block still refreshes the title.
                if (this.tab_search.SelectedTabPage.Controls.Count > 0)
                {
                    return;
                }

                Form form = null;
                if (this.tab_search.SelectedTabPage == this.xtraTabPage1)
                {
                    form = this.BaseForm.handler.SetForm<FormTradeSearchStock>(this.tab_search.SelectedTabPage, true, true);
                }
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage2)
                {
                    form = this.BaseForm.handler.SetForm<FormTradeSearchFutures>(this.tab_search.SelectedTabPage, true, true);
                }
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage3)
                {
                    form = this.BaseForm.handler.SetForm<FormTradeSearchFuturesCN>(this.tab_search.SelectedTabPage, true, true);
                }
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage4)
                {
                    form = this.BaseForm.handler.SetForm<FormTradeSearchFuturesCNOut>(this.tab_search.SelectedTabPage, true, true);
                }
                if (form != null)
                {
                    if (!this.OpenForms.Contains(form))
                        this.OpenForms.Add(form);
                }

                // Leaving here still runs the finally block.
                return;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            finally
            {
                // Runs on every call, including early returns and failures. It passes the current
                // form's login info as the sender, because the login handler reads the account
                // from the sender.
                var currentForm = this.GetCurrentSearchForm();
                if (currentForm != null)
                    this.AccountManager_OnLoginSuccess(AccountManager.GetLoginInfo(currentForm.TradeType), null);
            }
        }

        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                // Any sender that is not an AccountDataInfo is ignored.
                var acc = sender as AccountDataInfo;
                if (acc == null)
                {
                    return;
                }
                var form = this.GetCurrentSearchForm();
                if (form == null)
                {
                    return;
                }
                // The update runs on this form's UI thread, and the caller waits for it to finish.
                base.Invoke(new Action(() =>
                {
                    // The title is the resource keyed "<form Name>_Title", with the user id
                    // appended when logged in, e.g. "Title u1" for user u1.
                    form.Text = $"{form.Name}_Title".ResourceValue();
                    if (acc.IsLoggedIn)
                    {
                        form.Text = $"{form.Text} {acc.UserId}";
                    }

                    //非当前交易类型，不设置父窗体文本
                    if (!acc.GroupTradeType.Contains(form.TradeType))
                    {
                        return;
                    }

                    //更新父窗体标题
                    if (this.ContainerDockPanel != null) this.ContainerDockPanel.Text = form.Text;
                }));
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Returns the first control on the selected page as a FormTradeSearchBase. It returns null
        /// if the page is empty, the control is of another type, or an exception is logged.
        /// </summary>
        public FormTradeSearchBase GetCurrentSearchForm()
        {
            try
            {
                if (this.tab_search.SelectedTabPage.Controls.Count == 0)
                {
                    return null;
                }
                return this.tab_search.SelectedTabPage.Controls[0] as FormTradeSearchBase;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            return null;
        }
    }
}
