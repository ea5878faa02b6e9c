/*
 * Handles three parts of the domestic stock trading form: filling the order ticket from a
 * quote-depth grid row, logging out, and keeping the remembered-login controls consistent. A grid
 * row's price goes into either the buy or the sell tab, and the order quantity is recomputed for
 * the current stock. exitLogin raises an exit notification, clears the current user and shows the
 * login panel again. The user combo box drives the password box and the two save checkboxes from
 * history entries. Each handler logs exceptions instead of letting them escape to the UI.
 */
using System;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik
{
    public partial class FormTradeStockCN : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        private void fiveMarketInfo(int currRowIndex, string buyflag, BaseLib.DoubleBufferDataGridView datagrid)
        {
            try
            {
                BaseLib.PopupInfo popupinfo = datagrid.Rows[currRowIndex].DataBoundItem as BaseLib.PopupInfo;
                // Returns early only when both price and quantity are blank or "—"; a row with
                // just one of them still fills the ticket.
                if (string.IsNullOrEmpty(popupinfo.price) || popupinfo.price == "—")
                {
                    if (string.IsNullOrEmpty(popupinfo.quantity) || popupinfo.quantity == "—")
                    {
                        return;
                    }
                }

                // Any flag other than exactly "Buy" is treated as a sale and switches to tab index
                // 1.
                if (buyflag == "Buy")
                {
                    this.tabControl_StockCN_Trade.SelectedIndex = 0;
                    // Removes "*" markers from the displayed price, so "12.34*" becomes "12.34".
                    this.textBox_StockHK_Buy_OrderPrice.Text = popupinfo.price.Replace("*", "");
                    // Keeps the quantity consistent with the selected stock by passing the current
                    // text; the buy side passes "1" where the sale side passes "2".
                    this.textBox_StockHK_Buy_OrderQuantity.Text = BaseLib.GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_StockHK_Buy_OrderQuantity.Text, true, false);
                }
                else
                {
                    this.tabControl_StockCN_Trade.SelectedIndex = 1;
                    this.textBox_StockHK_Sale_OrderPrice.Text = popupinfo.price.Replace("*", "");
                    this.textBox_StockHK_Sale_OrderQuantity.Text = BaseLib.GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_StockHK_Sale_OrderQuantity.Text, true, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }                 
        }

        public void exitLogin()
        {
            try
            {
                InfoData id = new InfoData();
                id.InfoType = InfoType.Common_Send_ExitInfo;
                // The exit notice goes out through InfoHandler before the current user is cleared
                // and the login panel reappears.
                InfoHandler(this, new BaseLib.InfoEvent(id));

                GlobalValues.CurrentUserStockCN = "";
                showLogin();
                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("国内股票交易窗体清除用户名历史纪录操作");

                // After saving, unbinding the data source and turning off autocomplete stops the
                // combo from offering the previous user names.
                BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                this.cmb_userId.DataSource = null;
                this.cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("国内股票交易窗体选择历史记录用户名操作");

                BaseLib.Bean.HistoryLoginInfo ret = this.cmb_userId.SelectedItem as BaseLib.Bean.HistoryLoginInfo;
                if (ret != null)
                {
                    // A flag of "0" checks the box; any other value, including null, unchecks it.
                    if (ret.isSaveUserFlag == "0")
                    {
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }

                    if (ret.isSavePwdFlag == "0")
                    {
                        this.textBox_pwd.Text = ret.userPwd;
                        this.checkBox_SavePwd.Checked = true;
                        // With the stored password filled in, focus goes straight to the login
                        // button; otherwise it goes to the empty password box.
                        this.button_Login.Focus();
                    }
                    else
                    {
                        this.textBox_pwd.Text = null;
                        this.checkBox_SavePwd.Checked = false;
                        this.textBox_pwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Compares the typed text with each history entry's userId and selects the first
                // exact match, which raises SelectedIndexChanged and fills the password and
                // checkboxes.
                for (int i = 0; i < this.cmb_userId.Items.Count; ++i)
                {
                    BaseLib.Bean.HistoryLoginInfo row = this.cmb_userId.Items[i] as BaseLib.Bean.HistoryLoginInfo;
                    if (this.cmb_userId.Text == row.userId)
                    {
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }

                // No matching history entry means typed-in credentials, so saved password and save
                // flags are cleared.
                if (this.cmb_userId.SelectedIndex < 0)
                {
                    this.textBox_pwd.Text = null;
                    this.checkBox_SaveUser.Checked = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("国内股票交易窗体保存用户名选择操作");

                // Saving the password is allowed only while saving the user name is checked;
                // unchecking the user name also unchecks the password.
                if (this.checkBox_SaveUser.Checked)
                {
                    this.checkBox_SavePwd.Enabled = true;
                }
                else
                {
                    this.checkBox_SavePwd.Enabled = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, while the base class is
            // always given the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
