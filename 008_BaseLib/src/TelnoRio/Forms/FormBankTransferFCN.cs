/*
 * Moves money between a registered bank account and a futures account, and queries the bank
 * balance, through the ZDServers.FutureCN service. The constructor asks for the bank registrations
 * and the transfer history and subscribes to their replies, and OnClosed removes those
 * subscriptions. Each button first validates the inputs with Check, then builds a CTP request from
 * the selected account, the selected bank registration and the typed passwords. The active tab
 * picks the transfer direction. Replies may arrive off the UI thread and are re-dispatched with
 * Invoke, and the disabled state of button_transfer marks a transfer this form has sent and not
 * yet seen answered.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using BaseLib.TelnoRio.Controls;
using ZalveVia.Trading.CTP;
using BaseLib.CTPBean;
using DevExpress.XtraEditors.Controls;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 银期转账
    /// </summary>
    public partial class FormBankTransferFCN : ZDFormBase
    {
        public FormBankTransferFCN()
        {
            InitializeComponent();

            // These requests are sent before the handlers below are attached, and their replies
            // reach this form only through those handlers.
            ZDServers.FutureCN.QueryAccountRegisterInfo();
            ZDServers.FutureCN.QueryTransferSerial();

            ZDServers.FutureCN.OnReceivedAccountRegisterList += FutureCN_OnReceivedAccountRegisterList;
            ZDServers.FutureCN.OnReceivedBankAccount += FutureCN_OnReceivedBankAccount;
            ZDServers.FutureCN.OnResponseTransferToFuture += FutureCN_OnResponseTransfer;
            ZDServers.FutureCN.OnResponseTransferToBank += FutureCN_OnResponseTransfer;

            // The futures balance label is filled only from this event, so it stays unchanged
            // until the service raises it.
            GlobalValues.ZiJinDataChanged += GlobalValues_ZiJinDataChanged;
        }

        private void FormBankTransferFCN_Load(object sender, EventArgs e)
        {
            try
            {
                // The display and value members both use userID, so SelectedItem is the whole
                // account object that the click handlers cast to AccountInfoInner.
                cmb_account.DisplayMember = "userID";
                cmb_account.ValueMember = "userID";
                cmb_account.Properties.Columns.Add(new LookUpColumnInfo(cmb_account.DisplayMember));
                cmb_account.DataSource = TradeDataManager.FuturesCN.ZiJinDataListCN;
                cmb_account.SelectedIndex = 0;

                // The bank list gets its DataSource later, in
                // FutureCN_OnReceivedAccountRegisterList, once the registrations have arrived.
                cmb_BankList.DisplayMember = "DisplayText";
                cmb_BankList.ValueMember = "DisplayText";
                cmb_BankList.Properties.Columns.Add(new LookUpColumnInfo(cmb_BankList.DisplayMember));

                gc_main.AllowDrop = false;
                gc_main.Margin = new Padding(0);
                gv_main.InitColumns(GlobalValues.SelfConfigPath + "\\columns_transfer_accounts_futuresInner.cfg");
                gv_main.OptionsCustomization.AllowSort = false;
                gc_main.DataSource = ZDServers.FutureCN.TransferSerialList;

                btn_fresh.Text = "FormBankTransferFCN_Msg_7".ResourceValue();
                // Converts a point of the grid to panel2 coordinates and centres the button
                // vertically in the space above it. For example, a Y of 40 with a 24-pixel button
                // gives Top = (40 - 24) / 2 = 8.
                btn_fresh.Top = (panel2.PointToClient(gc_main.PointToScreen(gc_main.Location)).Y - btn_fresh.Height) / 2;

                // The handler reads neither argument, so calling it with nulls applies the layout
                // for the tab selected in the designer.
                tab_transfer_SelectedPageChanged(null, null);

                if(GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.English)
                {
                    // English labels need more room, so the label column and panel1 are widened
                    // (scaled by ToDpiSize), and the account lookup is moved to sit 5 pixels right
                    // of its label.
                    table_transfer.ColumnStyles[1].Width = (float)95.ToDpiSize();
                    panel1.Width = ((int)320).ToDpiSize();
                    cmb_account.Left = label_account_title.Right + 5;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                base.OnClosed(e);

                // Detaching matters because each subscription holds a reference to this form, and
                // a closed form would otherwise still receive replies on disposed controls.
                ZDServers.FutureCN.OnReceivedAccountRegisterList -= FutureCN_OnReceivedAccountRegisterList;
                ZDServers.FutureCN.OnReceivedBankAccount -= FutureCN_OnReceivedBankAccount;
                ZDServers.FutureCN.OnResponseTransferToFuture -= FutureCN_OnResponseTransfer;
                ZDServers.FutureCN.OnResponseTransferToBank -= FutureCN_OnResponseTransfer;

                GlobalValues.ZiJinDataChanged -= GlobalValues_ZiJinDataChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_transfer_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check(true))
                    return;

                // Stays disabled until a transfer response arrives or the request fails here; the
                // response handler uses this state to tell its own request from others.
                button_transfer.Enabled = false;

                // Check only ensures that an account is selected. If no bank registration is
                // selected, bankInfo is null, the next assignment throws, and the catch below logs
                // it and re-enables the button.
                var account = cmb_account.SelectedItem as AccountInfoInner;
                var bankInfo = cmb_BankList.SelectedItem as AccountRegisterInfo;

                CThostFtdcReqTransferField obj = new CThostFtdcReqTransferField();
                obj.BankID = bankInfo.BankID;
                obj.BankBranchID = bankInfo.BankBranchID;
                obj.BrokerBranchID = "0000";
                obj.SecuPwdFlag = CTPPwdFlagType.BlankCheck;
                obj.BankPwdFlag = CTPPwdFlagType.NoCheck;
                obj.VerifyCertNoFlag = CTPYesNoIndicatorType.No;

                obj.AccountID = account.userID;
                obj.Password = txt_password_account.Text;
                obj.CurrencyID = bankInfo.CurrencyID;
                obj.BankPassWord = txt_password_bank.Text;
                obj.UserID = account.userID;
                obj.BankAccount = bankInfo.BankAccount;
                // An amount that does not parse as a double throws here, so no request is sent and
                // the button is enabled again in the catch.
                obj.TradeAmount = Convert.ToDouble(txt_transfer_money_value.Text);

                // The same request object serves both directions, and only the service method
                // chosen by the active tab differs.
                if (tab_transfer.SelectedTabPage == tabPage_bank_futures)
                {
                    ZDServers.FutureCN.FromBankToFuture(obj);
                }
                else
                {
                    ZDServers.FutureCN.FromFutureToBank(obj);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                button_transfer.Enabled = true;
            }
        }

        private void button_balance_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing false skips the amount check, since a balance query carries no amount.
                if (!Check(false))
                    return;

                var account = cmb_account.SelectedItem as AccountInfoInner;
                var bankInfo = cmb_BankList.SelectedItem as AccountRegisterInfo;

                CThostFtdcReqQueryAccountField obj = new CThostFtdcReqQueryAccountField();
                // Apart from this trade code and the missing amount, the request carries the same
                // fields as a transfer. The reply comes back through
                // FutureCN_OnReceivedBankAccount.
                obj.TradeCode = "204002";
                obj.BankID = bankInfo.BankID;
                obj.BankBranchID = bankInfo.BankBranchID;
                obj.BrokerBranchID = "0000";
                obj.SecuPwdFlag = CTPPwdFlagType.BlankCheck;
                obj.BankPwdFlag = CTPPwdFlagType.NoCheck;
                obj.VerifyCertNoFlag = CTPYesNoIndicatorType.No;

                obj.AccountID = account.userID;
                obj.Password = txt_password_account.Text;
                obj.CurrencyID = bankInfo.CurrencyID;
                obj.BankPassWord = txt_password_bank.Text;
                obj.UserID = account.userID;
                obj.BankAccount = bankInfo.BankAccount;

                ZDServers.FutureCN.QueryBankAccount(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void tab_transfer_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // One shared table of inputs is moved into whichever page is selected, because
                // adding a control to a new parent removes it from its old one. This lets both
                // tabs show the same fields.
                tab_transfer.SelectedTabPage.Controls.Add(table_transfer);

                if (tab_transfer.SelectedTabPage == tabPage_bank_futures)
                {
                    label_bank_balance_display.Visible = true;
                    label_futures_balance_display.Visible = false;
                    button_balance.Visible = true;
                    // On the bank-to-futures tab the transfer button shares its panel with the
                    // balance button. On the other tab it fills the whole panel.
                    button_transfer.Dock = DockStyle.Right;
                }
                else
                {
                    label_bank_balance_display.Visible = false;
                    label_futures_balance_display.Visible = true;
                    button_balance.Visible = false;
                    button_transfer.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_fresh_Click(object sender, EventArgs e)
        {
            ZDServers.FutureCN.QueryTransferSerial();
        }

        void FutureCN_OnReceivedAccountRegisterList(object sender, MsgResultEventArgs e)
        {
            // Invoke re-enters this handler on the UI thread and blocks the calling thread until
            // it finishes. The same pattern is used in the other reply handlers.
            if (InvokeRequired) { this.Invoke(new Action(() => { FutureCN_OnReceivedAccountRegisterList(sender, e); })); return; }

            if (e.Success)
            {
                cmb_BankList.DataSource = ZDServers.FutureCN.RegisterInfoList;

                // The first registration is preselected only when at least one exists, so an empty
                // reply leaves the bank list with no selection.
                if (ZDServers.FutureCN.RegisterInfoList.Count > 0)
                {
                    cmb_BankList.SelectedIndex = 0;
                }
            }
            else
            {
                e.Value.ToString().ShowMessageBox();
            }
        }

        void FutureCN_OnReceivedBankAccount(object sender, MsgResultEventArgs e)
        {
            if (InvokeRequired) { this.Invoke(new Action(() => { FutureCN_OnReceivedBankAccount(sender, e); })); return; }

            // Clear also blanks the bank balance label, so after a failed query the label stays
            // empty and only the message box reports the error.
            Clear();

            if (e.Success)
            {
                label_bank_balance_display.Text = "FormBankTransferFCN_Msg_2".ResourceValue() + e.Value.ToString();
            }
            else
            {
                e.Value.ToString().ShowMessageBox();
            }
        }

        /// <summary>
        /// Both transfer directions report through this handler.
        /// </summary>
        void FutureCN_OnResponseTransfer(object sender, MsgResultEventArgs e)
        {
            if (InvokeRequired) { this.Invoke(new Action(() => { FutureCN_OnResponseTransfer(sender, e); })); return; }

            // A disabled button means a transfer from this form is still awaiting its reply. Only
            // then are the inputs cleared and the message shown, so replies to other requests
            // change nothing visible here.
            if (!button_transfer.Enabled)
            {
                button_transfer.Enabled = true;
                Clear();
                e.Value.ToString().ShowMessageBox();
            }

            // The transfer history is refreshed after every transfer reply, whether it succeeded
            // or not.
            ZDServers.FutureCN.QueryTransferSerial();

            if (e.Success)
            {
                ZDServers.FutureCN.RequestAccountList(true);
            }
        }
        void GlobalValues_ZiJinDataChanged(TradeType stockType)
        {
            try
            {
                if (InvokeRequired) { this.Invoke(new Action(() => { GlobalValues_ZiJinDataChanged(stockType); })); return; }

                // Only futures-account funds updates are relevant. The label shows the
                // withdrawable amount of the first entry in the list.
                if (stockType != TradeType.FuturesInner)
                    return;

                AccountInfoInner bean = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                label_futures_balance_display.Text = "FormBankTransferFCN_Msg_9".ResourceValue() + bean.withdrawQuota;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns at the first failing rule and moves focus to the field involved. The rules run
        /// in order: logged in, account selected, account password, bank password, then amount when
        /// checkMoney is true.
        /// </summary>
        bool Check(bool checkMoney)
        {
            try
            {
                if (!AccountManager.FuturesCN.IsLoggedIn)
                {
                    "Msg_Content_100536".ShowMessageBoxKey();
                    return false;
                }

                if (cmb_account.SelectedItem == null)
                {
                    "FormBankTransferFCN_Msg_3".ShowMessageBoxKey();
                    return false;
                }

                if (txt_password_account.Text.Trim().IsNull())
                {
                    "FormBankTransferFCN_Msg_4".ShowMessageBoxKey();
                    txt_password_account.Focus();
                    return false;
                }

                if (txt_password_bank.Text.Trim().IsNull())
                {
                    "FormBankTransferFCN_Msg_5".ShowMessageBoxKey();
                    txt_password_bank.Focus();
                    return false;
                }

                // The bank password must be exactly 6 characters after trimming, which matches the
                // MaxLength of 6 set on that field in the designer.
                if (txt_password_bank.Text.Trim().Length != 6)
                {
                    "FormBankTransferFCN_Msg_8".ShowMessageBoxKey();
                    txt_password_bank.Focus();
                    return false;
                }

                if (checkMoney && txt_transfer_money_value.Text.Trim().IsNull())
                {
                    "FormBankTransferFCN_Msg_6".ShowMessageBoxKey();
                    txt_transfer_money_value.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return true;
        }

        /// <summary>
        /// Wipes both passwords and the amount after each bank reply, so every new request needs
        /// them typed again.
        /// </summary>
        void Clear()
        {
            txt_password_account.Text = "";
            txt_password_bank.Text = "";
            txt_transfer_money_value.Text = "";
            label_bank_balance_display.Text = "";
        }
    }
}
