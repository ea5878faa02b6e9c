/*
 * Login, logout and order-entry handlers for the Hong Kong stock trading form. Double-clicking a
 * depth-list row copies its price into the buy or sale tab, and logging out announces the exit
 * through InfoHandler before returning to the login view. The user-id combo box, password box and
 * two save checkboxes are kept consistent by the history handlers: picking a saved entry restores
 * its flags and password, and leaving the box tries to match the typed text to a saved entry. Each
 * handler logs exceptions instead of rethrowing them.
 */
using System;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using MessageBox = System.Windows.Forms.MessageBox;

namespace VelnoVik
{
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {
        /// <summary>
        /// 五档列表双击将价格和数量输入到相应的文本框
        /// </summary>
        /// <param name="currRowIndex">User select row</param>
        /// <param name="buyflag">Buy or Sale</param>
        private void fiveMarketInfo(int currRowIndex, string buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                PopupInfo popInfo = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                // The nested check returns early only when both price and quantity are empty or a
                // dash; a row with either value present goes on.
                if (string.IsNullOrEmpty(popInfo.price) || popInfo.price == "—")
                    if (string.IsNullOrEmpty(popInfo.quantity) || popInfo.quantity == "—")
                        return;
                // Any flag other than "Buy" is treated as the sale side.
                if (buyflag == "Buy")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 0;
                    // Asterisks are stripped from the displayed price, so "12.34*" is entered as
                    // "12.34".
                    this.textBox_StockHK_Buy_OrderPrice.Text = popInfo.price.Replace("*", "");
                    // Side code "1" and the box's current text are passed in, and the returned
                    // value replaces the quantity.
                    this.textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_StockHK_Buy_OrderQuantity.Text, true, false);
                }
                else
                {
                    this.tabControl_StockHK_Trade.SelectedIndex = 1;
                    this.textBox_StockHK_Sale_OrderPrice.Text = popInfo.price.Replace("*", "");
                    // Same call as the buy side, with side code "2".
                    this.textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_StockHK_Sale_OrderQuantity.Text, true, false);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// exitLogin（登录退出）
        /// </summary>
        public void exitLogin()
        {
            try
            {
                InfoData infodata = new InfoData();
                infodata.InfoType = InfoType.Common_Send_ExitInfo;
                // The exit message is sent while CurrentUserStockHK still holds the user, and the
                // user is cleared only afterwards.
                this.InfoHandler(this, new InfoEvent(infodata));
                GlobalValues.CurrentUserStockHK = "";
                this.showLogin();
                // Re-enabling the button lets the user log in again from the login view just
                // shown.
                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }


        }
        /// <summary>
        /// 清除UserId的历史纪录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体清除用户名历史纪录操作");

                // Called with no arguments, and the combo's data source is then unbound so no
                // saved user ids remain listed.
                HistoryLoginInfo.SaveHistoryLoginInfo();
                this.cmb_userId.DataSource = null;
                // Without items to draw on, auto-complete is switched off.
                this.cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }


        }
        /// <summary>
        /// UserId里选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体选择历史记录用户名操作");

                // This is null when nothing is selected or the item is not a HistoryLoginInfo.
                HistoryLoginInfo info = this.cmb_userId.SelectedItem as HistoryLoginInfo;

                if (info != null)
                {
                    // A flag of "0" means saved; any other value clears the checkbox.
                    if (info.isSaveUserFlag == "0")
                    {
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    if (info.isSavePwdFlag == "0")
                    {
                        // With a saved password, focus goes to the login button so Enter submits
                        // at once; otherwise focus goes to the empty password box.
                        this.textBox_pwd.Text = info.userPwd;
                        this.checkBox_SavePwd.Checked = true;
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
        /// <summary>
        /// UserId发生改变后离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.cmb_userId.Items.Count; i++)
                {
                    HistoryLoginInfo info = this.cmb_userId.Items[i] as HistoryLoginInfo;
                    // The comparison is exact and case-sensitive, and the first matching entry
                    // wins.
                    if (this.cmb_userId.Text == info.userId)
                    {
                        // Setting the index raises SelectedIndexChanged, which restores that
                        // entry's password and checkboxes.
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                // No item is selected here, so the typed id is not a saved entry; stale password
                // and save flags are cleared.
                if (this.cmb_userId.SelectedIndex < 0)//用户沉在已经改变（没有）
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
        /// <summary>
        /// 保存用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体保存登录用户名选择操作");

                if (this.checkBox_SaveUser.Checked)
                {
                    this.checkBox_SavePwd.Enabled = true;

                }
                else
                {
                    // Saving the password depends on saving the user, so unticking the user also
                    // unticks and locks the password option.
                    this.checkBox_SavePwd.Enabled = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
