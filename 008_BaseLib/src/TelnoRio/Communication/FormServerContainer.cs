/*
 * Hosts two FormConnectTradeServer instances in tabs, one for ServerType.FrontServer and one for
 * ServerType.FrontServerSimulation. Each sub-form is created the first time its tab is selected,
 * and closing either sub-form also closes this container.
 */
using System;
using System.Windows.Forms;
using StockCNLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BaseLib.TelnoRio.Forms;

namespace BaseLib.TelnoRio.Communication
{
    public partial class FormServerContainer : ZDBaseForm
    {
        public FormServerContainer()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectTradeServer_Load(object sender, EventArgs e)
        {
            try
            {
                this.xtraTabPage1.Text = "Common_VersionType_RealSimulation_1".ResourceValue();
                this.xtraTabPage2.Text = "Common_VersionType_RealSimulation_2".ResourceValue();
                // Clearing the selection first makes setting the first tab raise
                // SelectedPageChanged even when that tab is already selected, so its sub-form gets
                // created.
                this.tab_main.SelectedTabPage = null;
                this.tab_main.SelectedTabPage = this.xtraTabPage1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectTradeServer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void tab_main_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                if (e.Page == null) { return; }
                // A page that already holds controls already has its sub-form, so switching back
                // to a tab never creates a second one.
                if (e.Page.Controls.Count > 0) { return; }
                if (e.Page == xtraTabPage1)
                {
                    var subForm = LayoutHandler.InitForm<FormConnectTradeServer>(e.Page, ServerType.FrontServer);
                    subForm.FormClosed += item_Closed;
                }
                else if (e.Page == xtraTabPage2)
                {
                    var subForm = LayoutHandler.InitForm<FormConnectTradeServer>(e.Page, ServerType.FrontServerSimulation);
                    subForm.FormClosed += item_Closed;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs when either sub-form closes, for example after a successful connection, and closes
        /// the container with it.
        /// </summary>
        void item_Closed(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
