/*
 * Hosts five trade-search forms in a tab control, picks the tab from the selected instrument's
 * trade type, and creates each tab's search form the first time that tab is shown. OnShown
 * subscribes to instrument-selection and login events, applies the current selection, then forces
 * the selected page to build its form. Tab switches and login success or exit events all refresh
 * the current search form's title with the account's user id. The dock panel's title is refreshed
 * only when the account's group covers the form's trade type. OnFormClosed unsubscribes and closes
 * every search form this container created.
 */
using BaseLib;
using BaseLib.Menu;
using BaseLib.TelnoRio.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchContainer : FormLayoutContentBase
    {
        public FormTradeSearchContainer()
        {
            this.InitializeComponent();
            this.tab_search.SelectedTabPage = ZDLoginMenu.SupportSHZD ? xtraTabPage5 : xtraTabPage1;
        }

        /// <summary>
        /// Overrides the base default so this container reports no search support.
        /// </summary>
        public override bool SupportSearch { get; set; } = false;
        /// <summary>
        /// Search forms created by this container, kept so OnFormClosed can close them; the
        /// Contains check below keeps each form in the list once.
        /// </summary>
        private List<Form> OpenForms { get; set; } = new List<Form>();

        protected override void OnShown(EventArgs e)
        {
            // Only non-default layout forms track login state. Exit and success share one handler,
            // which reads the login state from the sender.
            if (!this.BaseForm.IsDefaultLayoutForm)
            {
                AccountManager.OnLoginSuccess += this.AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit += this.AccountManager_OnLoginSuccess;
            }

            this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
            // Runs while isShowned is still false, so the market-switch check cannot block this
            // first tab choice.
            this.Handler_SelectedStockInfoChanged();
            // Builds the selected page's search form even when the selection above left the page
            // unchanged and raised no page-change event; the handler never reads its arguments.
            this.tab_search_SelectedPageChanged(null, null); // 触发初始化搜索界面
            base.OnShown(e);
            // Set last so that the calls above run as the initial pass.
            isShowned = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                this.BaseForm.handler.SelectedStockInfoChanged -= this.Handler_SelectedStockInfoChanged;
                AccountManager.OnLoginSuccess -= this.AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit -= this.AccountManager_OnLoginSuccess;
                base.OnFormClosed(e);
                foreach (Form item in this.OpenForms)
                {
                    item.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// After OnShown, a selection change moves the tab only when IsSwitchingMarket(e) reports a
        /// market switch.
        /// </summary>
        private bool isShowned = false;

        private void Handler_SelectedStockInfoChanged(object sender, MarketChangedEventArgs e)
        {
            try
            {
                // With no selected instrument, a default layout form keeps its tab. Otherwise the
                // priority is SupportSHZD to page 5, then the foreign-futures flag to page 2, then
                // the HK/AM flag to page 1; with none of these set the tab is unchanged.
                if (this.BaseForm.handler.CurrSelectedStockInfo == null)
                {
                    if (this.BaseForm.IsDefaultLayoutForm)
                        return;

                    if (ZDLoginMenu.SupportSHZD)
                        this.tab_search.SelectedTabPage = this.xtraTabPage5;
                    else if (GlobalValues.CanUseFuturesOutFlag)
                        this.tab_search.SelectedTabPage = this.xtraTabPage2;
                    else if (GlobalValues.CanUseStockHKAMFlag)
                        this.tab_search.SelectedTabPage = this.xtraTabPage1;
                    return;
                }
                TradeType tradeType = this.BaseForm.handler.CurrSelectedStockInfo.TradeType;
                // A default layout form follows only markets whose account is logged in.
                if (this.BaseForm.IsDefaultLayoutForm && !AccountManager.GetLoginInfo(tradeType).IsLoggedIn)
                    return;

                if (!IsSwitchingMarket(e) && isShowned)
                    return;

                // SH/SZ/HK/AM/BJ types go to page 5 only when SupportSHZD is on; otherwise they
                // fall through to the later checks. For example, Futures selects page 2. A type
                // matching no branch keeps the current tab.
                if (TradeTypes.SH_SZ_HK_AM_BJ.Contains(tradeType) && ZDLoginMenu.SupportSHZD)
                    this.tab_search.SelectedTabPage = this.xtraTabPage5;
                else if (TradeTypes.HK_US_SG.Contains(tradeType))
                    this.tab_search.SelectedTabPage = this.xtraTabPage1;
                else if (tradeType == TradeType.Futures)
                    this.tab_search.SelectedTabPage = this.xtraTabPage2;
                else if (tradeType == TradeType.FuturesInner)
                    this.tab_search.SelectedTabPage = this.xtraTabPage3;
                else if (tradeType == TradeType.FuturesCNOut)
                    this.tab_search.SelectedTabPage = this.xtraTabPage4;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parameterless overload that replays the event with the current instrument and this
        /// form's GroupId.
        /// </summary>
        private void Handler_SelectedStockInfoChanged()
        {
            this.Handler_SelectedStockInfoChanged(this.BaseForm.handler, new MarketChangedEventArgs(this.BaseForm.handler.CurrSelectedStockInfo, this.GroupId));
        }

        private void tab_search_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // A page that already holds a control has its search form. The return still runs
                // the finally block, so the title is refreshed on every switch.
                if (this.tab_search.SelectedTabPage.Controls.Count > 0)
                {
                    // 搜索界面已经初始化过
                    // 点击时，搜索窗口切换，则直接return，直接执行finally
                    return;
                }

                FormTradeSearchBase formTradeSearch = null;
                if (this.tab_search.SelectedTabPage == this.xtraTabPage1) // 香港/美股/新加玻市场
                    formTradeSearch = this.BaseForm.handler.SetForm<FormTradeSearchStock>(this.tab_search.SelectedTabPage, true, true);
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage2) // 国外期货市场
                    formTradeSearch = this.BaseForm.handler.SetForm<FormTradeSearchFutures>(this.tab_search.SelectedTabPage, true, true);
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage3) // 股指期货市场
                    formTradeSearch = this.BaseForm.handler.SetForm<FormTradeSearchFuturesCN>(this.tab_search.SelectedTabPage, true, true);
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage4) // 现期货市场
                    formTradeSearch = this.BaseForm.handler.SetForm<FormTradeSearchFuturesCNOut>(this.tab_search.SelectedTabPage, true, true);
                else if (this.tab_search.SelectedTabPage == this.xtraTabPage5) // 沪深市场
                    formTradeSearch = this.BaseForm.handler.SetForm<FormTradeSearchSHZD>(this.tab_search.SelectedTabPage, true, true);

                // ContainerForm links the search form back to this container.
                if (formTradeSearch != null && !this.OpenForms.Contains(formTradeSearch))
                {
                    this.OpenForms.Add(formTradeSearch);
                    formTradeSearch.ContainerForm = this;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs on every path, including the early return and a logged exception. It passes
                // the login info for the form's trade type as the sender.
                FormTradeSearchBase currentSearchForm = GetCurrentSearchForm();
                if (currentSearchForm != null)
                    this.AccountManager_OnLoginSuccess(AccountManager.GetLoginInfo(currentSearchForm.TradeType), null);
            }
        }

        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not an AccountDataInfo ends the handler with no change.
                AccountDataInfo accountDataInfo = sender as AccountDataInfo;
                if (accountDataInfo == null)
                    return;
                FormTradeSearchBase currentSearchForm = this.GetCurrentSearchForm();
                if (currentSearchForm == null)
                    return;
                // Invoke runs the title update synchronously on this control's UI thread.
                this.Invoke(new Action(() =>
                {
                    // The title is the resource for "<form Name>_Title". A logged-in account
                    // appends a space and its UserId, so user id U1 gives "<title> U1". A
                    // visitor-test account gets an empty title; any other logged-out account keeps
                    // the plain resource title.
                    currentSearchForm.Text = (currentSearchForm.Name + "_Title").ResourceValue();
                    if (accountDataInfo.IsLoggedIn)
                        currentSearchForm.Text = currentSearchForm.Text + (" " + accountDataInfo.UserId);
                    else if (accountDataInfo.ZDUserType == ZDUserType.VisitorTest)
                        currentSearchForm.Text = "";

                    // The form's own Text is already updated; the dock panel's title follows only
                    // for accounts whose group includes this trade type.
                    if (!accountDataInfo.GroupTradeType.Contains(currentSearchForm.TradeType))
                        return;
                    this.ContainerDockPanel?.SetText(currentSearchForm.Text);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        public FormTradeSearchBase GetCurrentSearchForm()
        {
            try
            {
                // The search form is taken to be the page's first control. Null is returned when
                // the page is not built yet or its first control is not a FormTradeSearchBase; an
                // exception is logged and also yields null.
                if (this.tab_search.SelectedTabPage.Controls.Count == 0)
                    return null;
                return this.tab_search.SelectedTabPage.Controls[0] as FormTradeSearchBase;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            return null;
        }


    }
}
