/*
 * Manages bank cards and the transfer tab of the money form. Bank-card delete requests are packed
 * and raised through InfoHandler, while bank-card add and delete responses are applied to the
 * form's card lists on the UI thread. It also sets up and focuses the two money-apply grids. On
 * the transfer tab, choosing an account category fills cmb_Currency with "account:currency"
 * options taken from the global ZiJin fund lists, keeping only accounts that
 * getAvailableCurrencyCash reports as having a positive transferable amount. Choosing one of those
 * options makes IntoCurrency_SelectedIndexChanged read the account number back out of the option
 * text into the shared tmpAccount field and show how much can be transferred. Both steps read the
 * category from cmbCategories_transfer, so it has to be set before a currency option means
 * anything.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio;
using TelnoRio.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GroupTradeLib;

namespace VelnoVik
{
    /// <summary>
    /// 出入金管理
    /// </summary>
    public partial class FormStockMoney : ZDBaseForm, FormInterface
    {
        #region 请求增删银行账户信息
        /// <summary>
        /// 删除客户银行卡请求
        /// </summary>
        /// <param name="info"></param>
        public void reqDelBankCard(BankInfo info)
        {
            // Nothing in the form's card lists changes here; the method only builds a delete
            // request and hands it to InfoHandler, and any exception while building or raising it
            // is logged and not rethrown.
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.DelBankInfo;
                // todayCanUse carries the selected trade type itself, and clientNo follows it: "0"
                // takes CurrentUserFutures and "1" takes CurrentUserStockHK. For any other value
                // clientNo keeps whatever a new NetInfo starts with.
                netInfo.todayCanUse = DefaultTradeTypeSelectedValue;
                if (DefaultTradeTypeSelectedValue == "0")
                {
                    netInfo.clientNo = GlobalValues.CurrentUserFutures;
                }
                else if (DefaultTradeTypeSelectedValue == "1")
                {
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK;
                }
                // The card is sent as the single string produced by MyToString, placed in infoT.
                netInfo.infoT = info.MyToString();
                InfoData data = new InfoData();
                data.InfoType = InfoType.TransferMoney_BankCardDel_RequestInfo;
                data.Info = netInfo;
                // The operation log line is written only after this call returns; if it throws,
                // the catch logs the exception instead.
                InfoHandler(this, new InfoEvent(data));
                GlobalFunctions.logOperation("请求删除客户银行卡信息");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 删除客户银行账户绑定
        /// </summary>
        /// <param name="obj"></param>
        public void delClientBankCard(BankInfo obj)
        {
            try
            {
                // Invoke runs the removal on the form's UI thread and blocks the caller until it
                // is done, because bankList is the data source of cmb_Bank.
                this.Invoke(new Action(() =>
                 {
                     // obj only decides whether anything happens: the card removed is the one
                     // whose cardNo equals cmb_Bank.Text when this runs, not one picked from obj's
                     // fields.
                     if (obj != null)
                     {
                         // Find and FirstOrDefault each return the first match, so at most one
                         // entry leaves each list; if the same card was added twice by
                         // bindClientBankCard, one copy remains.
                         BankInfo info = clientBankList.Find(p => p.cardNo == cmb_Bank.Text);
                         if (info != null)
                         {
                             clientBankList.Remove(info);//删除绑定银行卡
                         }
                         info = bankList.FirstOrDefault(p => p.cardNo == cmb_Bank.Text);
                         if (info != null)
                         {
                             bankList.Remove(info);//删除银行账户
                         }
                         // Emptying the text afterwards means a repeat call with no new selection
                         // matches no card and removes nothing.
                         cmb_Bank.Text = "";//银行卡下拉
                     }
                 }));
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        /// <summary>
        /// 绑定客户银行卡信息
        /// </summary>
        /// <param name="responseInfoList"></param>
        public void bindClientBankCard(List<BankInfo> responseInfoList)
        {
            try
            {
                // Runs through Invoke so clientBankList, bankList and cmb_Bank are changed on the
                // UI thread; an exception inside, for example a null responseInfoList at the
                // foreach, comes back through Invoke and is logged here.
                this.Invoke(new Action(() => {
                    #region 绑定银行卡
                    // Every response card is appended to both lists with no duplicate check, so
                    // receiving the same card twice lists it twice.
                    foreach (BankInfo b in responseInfoList)
                    {
                        clientBankList.Add(b);
                        bankList.Add(b);
                    }
                    // The data source is assigned only while it is still null, that is on the
                    // first call; later calls only append to bankList, which is the list object
                    // already bound, and cardNo is what the combo shows.
                    if (cmb_Bank.DataSource == null)
                    {
                        cmb_Bank.DataSource = bankList;
                        cmb_Bank.DisplayMember = "cardNo";
                    }
                    #endregion
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region DataGridView
        /// <summary>
        /// 初始化datagridview
        /// </summary>
        private void initDataGridlist()
        {
            try
            {
                // Dropping is turned off and the margin zeroed before the column layout is loaded
                // by InitColumns from ColumnDisplayFile_MoneyApply; any failure is logged and not
                // rethrown.
                dataGridView_Moneytlist.AllowDrop = false;
                dataGridView_Moneytlist.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                gv_dataGridView_Moneytlist.InitColumns(GlobalValues.ColumnDisplayFile_MoneyApply);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化datagridview(港股通CX)
        /// </summary>
        private void initDataGridlistStockHK()
        {
            try
            {
                // Same setup as the futures grid, but the columns come from
                // ColumnDisplayFile_AccessMoney, so the two grids keep separate column sets.
                dataGridView_moneyListStockHK.AllowDrop = false;
                dataGridView_moneyListStockHK.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                gv_dataGridView_moneyListStockHK.InitColumns(GlobalValues.ColumnDisplayFile_AccessMoney);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 期货datagridview选中第一行数据
        /// </summary>
        public void ShowFirstDataFutures()
        {
            try
            {
                // Row 0 is focused only when the global futures list has rows; with an empty list
                // nothing changes.
                if (GlobalValues.moneyApplyDataList.Count > 0)
                {
                    gv_dataGridView_Moneytlist.FocusedRowHandle = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股通窗体datagridview选中第一行数据
        /// </summary>
        public void ShowFirstDataStockHK()
        {
            try
            {
                if (GlobalValues.moneyApplyDataListStockHK.Count > 0)
                {
                    // The grid scrolls to the top before focusing, so the first row is both
                    // visible and focused.
                    gv_dataGridView_moneyListStockHK.TopRowIndex = 0;
                    gv_dataGridView_moneyListStockHK.FocusedRowHandle = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 刷新
        /// <summary>
        /// 列表数据Refreshc刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体列表数据刷新按钮操作");
                isRefresh = true;
                // Both global lists are emptied before any request is sent, so the grids start
                // from empty rather than keeping the old rows.
                GlobalValues.moneyApplyDataList.Clear();
                GlobalValues.moneyApplyDataListStockHK.Clear();
                //请求出入金列表
                requestMoneyDataList();
                // The second list is requested only when CanUseStockHKAMFlag is set, yet it was
                // cleared either way, so with the flag off it stays empty after a refresh.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    requestMoneyDataListStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 账户类别账户变更
        /// <summary>
        /// 清空划账界面输入控件
        /// </summary>
        private void transferItemsClear()
        {
            try
            {
                // The message label and the currency combo are cleared on every tab; the transfer
                // input boxes are cleared only while the transfer tab is selected.
                label_transferMsg.Text = "";
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    txt_Account.Text = "";
                    lbl_Out_Funding.Text = "";
                    txt_Funding.Text = "";
                    txt_Uppercase.Text = "";
                    lbl_Out_Uppercase.Text = "";
                    txt_Into_Bankname.Text = "";
                    txt_Into_Account.Text = "";
                    txt_Out_Bankname.Text = "";
                    txt_Out_Account.Text = "";
                    txt_CustomerName.Text = "";
                    txt_Notes_Transfer.Text = "";
                }
                // DataSource is set to null before Items.Clear because WinForms does not allow the
                // Items collection to be changed while a data source is bound.
                cmb_Currency.DataSource = null;
                cmb_Currency.Items.Clear();
                cmb_Currency.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 账户类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_transfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体账户类别切换操作");
                // Inputs are cleared before the bounds check, so a category selection of -1 still
                // leaves an empty form and an empty currency list.
                transferItemsClear();
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return;
                }

                // The item's key chooses the source list: "cmbCategories_0" uses ZiJinDataList
                // then ZiJinDataINEList, "_1" ZiJinDataListStockHK, "_2" ZiJinDataListStockCN and
                // "_3" ZiJinDataListStockAM.
                if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
                {
                    #region 期货资金
                    // Futures accounts are added first and INE accounts after them, each in list
                    // order.
                    for (int zj = 0; zj < GlobalValues.ZiJinDataList.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataList[zj];
                        #region 获取币种全拼
                        // In en-US the option shows the currency code, otherwise the currency
                        // name; if no CurrencyList entry matches, the currency code.
                        tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                        // The loop does not stop at a match, so if several CurrencyList entries
                        // share a code the last one's name is used. Example: account "A01",
                        // currency "USD", entry name "US Dollar" gives "A01:US Dollar", or
                        // "A01:USD" in en-US. tmpAccount is a form field also used by
                        // IntoCurrency_SelectedIndexChanged, which reads the account back as the
                        // text before the first ':'.
                        foreach (CurrencyInfo c in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + c.currencyName;
                                }
                            }
                        }
                        #endregion
                        // The base account is never offered, and any other account is added only
                        // when getAvailableCurrencyCash finds a positive transferable amount for
                        // it.
                        if (zjInfo.accountNo != GlobalConstants.baseAccountNo && getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }
                    }
                    #endregion

                    #region 上海国际资金
                    for (int zj = 0; zj < GlobalValues.ZiJinDataINEList.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataINEList[zj];
                        #region 获取币种全拼
                        // Same labelling as the futures loop, against the same CurrencyList.
                        tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                        foreach (CurrencyInfo c in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + c.currencyName;
                                }
                            }
                        }
                        #endregion
                        // Here the excluded base is baseAccountNoINE, the INE list's own base
                        // number, not baseAccountNo.
                        if (zjInfo.accountNo != GlobalConstants.baseAccountNoINE && getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")
                {
                    #region 港股通CX
                    for (int zj = 0; zj < GlobalValues.ZiJinDataListStockHK.Count; zj++)
                    {
                        // tmpAccount is reset for each row so the empty-string test below can tell
                        // that no CurrencyListStockHK entry matched.
                        tmpAccount = "";
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK[zj];
                        #region 获取币种全拼
                        // Base account rows are skipped entirely: they are neither labelled nor
                        // added.
                        if (zjInfo.accountNo != GlobalConstants.baseAccountNo)
                        {
                            foreach (CurrencyInfo c in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (c.currencyNo == zjInfo.currencyNo)
                                    {
                                        tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (c.currencyNo == zjInfo.currencyNo)
                                    {
                                        tmpAccount = zjInfo.accountNo + ":" + c.currencyName;
                                    }
                                }

                            }
                            // Falling back to the currency code gives the same label the futures
                            // branch starts from.
                            if (tmpAccount == "")
                            {
                                tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                            }
                            #endregion
                            if (getAvailableCurrencyCash(zjInfo.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_2")
                {
                    #region 港股沪股通SH

                    // No base-account exclusion here; each row is labelled against
                    // CurrencyListStockHK and added only when getAvailableCurrencyCash returns
                    // true.
                    for (int zj = 0; zj < GlobalValues.ZiJinDataListStockCN.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockCN[zj];
                        #region 获取币种全拼
                        tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                        foreach (CurrencyInfo c in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + c.currencyName;
                                }
                            }
                        }
                        #endregion
                        if (getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_3")
                {
                    #region 港股深股通SZ

                    // Same steps as the previous branch, over ZiJinDataListStockAM.
                    for (int zj = 0; zj < GlobalValues.ZiJinDataListStockAM.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockAM[zj];
                        #region 获取币种全拼
                        tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                        foreach (CurrencyInfo c in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + zjInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (c.currencyNo == zjInfo.currencyNo)
                                {
                                    tmpAccount = zjInfo.accountNo + ":" + c.currencyName;
                                }
                            }
                        }
                        #endregion
                        if (getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }
                    }
                    #endregion
                }
                else
                {
                    // Any other key clears the inputs again and leaves cmb_Currency empty.
                    transferItemsClear();
                }
                // Setting SelectedIndex raises the combo's SelectedIndexChanged event, so its
                // handlers run now with the first option; when no account qualified, nothing is
                // selected.
                if (cmb_Currency.Items.Count > 0)
                {
                    cmb_Currency.SelectedIndex = 0;
                }
                // BOCTransferIsEnabled runs last, after the option list and its selection are
                // final.
                BOCTransferIsEnabled();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 划个目的账户的币种带出颜色显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_IntoGoldCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only passes the event on to IntoCurrency_SelectedIndexChanged, which is public and
            // can also be called directly.
            IntoCurrency_SelectedIndexChanged();
        }

        /// <summary>
        /// Returns true only when accountNo, other than a base account, has a positive transferable
        /// amount in the lists of the selected category. Keys other than "_0" and "_1" leave the
        /// category empty; then a non-empty defaultOpenType falls back to "_0", and otherwise the
        /// result is false. An account that is not found also gives false.
        /// </summary>
        private bool getAvailableCurrencyCash(string accountNo)
        {
            bool result = false;
            string cmbAccountCategories_text = string.Empty;
            // The bounds check comes before the defaultOpenType fallback, so with no category
            // selected the method returns false even when defaultOpenType is set.
            if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
            {
                return result;
            }
            if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
            {
                cmbAccountCategories_text = "cmbCategories_0";
            }
            else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")
            {
                cmbAccountCategories_text = "cmbCategories_1";
            }
            if (string.IsNullOrEmpty(cmbAccountCategories_text) && !string.IsNullOrEmpty(defaultOpenType))
            {
                cmbAccountCategories_text = "cmbCategories_0";
            }
            if (cmbAccountCategories_text == "cmbCategories_0")
            {
                #region 期货资金

                // The futures list is searched first, and the first non-base row with this number
                // decides. INE is checked only when the futures list has no such row.
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    if (baseCanCashOut < 0)
                    {
                        baseCanCashOut = 0;
                    }
                    for (int zj = 0; zj < GlobalValues.ZiJinDataList.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataList[zj];
                        if (accountNo == zjInfo.accountNo && zjInfo.accountNo != GlobalConstants.baseAccountNo)
                        {
                            // An amount of exactly zero counts as unavailable: 0 gives false,
                            // while 0.01 gives true.
                            if (GlobalFunctions.getCanTransferMoneyFutures(zjInfo) <= 0)
                            {
                                result = false;
                            }
                            else
                            {
                                result = true;
                            }
                            return result;
                        }
                    }
                }
                if (GlobalValues.ZiJinDataINEList.Count > 0)
                {
                    // INE rows are matched by number, excluding baseAccountNoINE, and the same
                    // greater-than-zero rule applies.
                    ZiJinInfo zjInfo = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => accountNo == p.accountNo && p.accountNo != GlobalConstants.baseAccountNoINE);
                    if (zjInfo != null)
                    {
                        if (GlobalFunctions.getCanTransferMoneyFutures(zjInfo) <= 0)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                        return result;
                    }
                }
                #endregion
            }
            else if (cmbAccountCategories_text == "cmbCategories_1")
            {
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    if (baseCanCashOut < 0)
                    {
                        baseCanCashOut = 0;
                    }
                    for (int zj = 0; zj < GlobalValues.ZiJinDataListStockHK.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK[zj];
                        // Base rows are skipped before matching, so the base account always gives
                        // false here.
                        if (zjInfo.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }
                        if (accountNo == zjInfo.accountNo)
                        {
                            // Hong Kong rows use getCanTransferMoneyStockHK with the same rule:
                            // only an amount above zero gives true.
                            if (GlobalFunctions.getCanTransferMoneyStockHK(zjInfo) <= 0)
                            {
                                result = false;
                            }
                            else
                            {
                                result = true;
                            }
                            return result;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true at the first account in the scanned lists whose row canTransfer accepts for
        /// currencyNo and that getAvailableCurrencyCash reports as available. Category "_0" scans
        /// ZiJinDataListStockHK, "_1" scans ZiJinDataList then ZiJinDataINEList, and any other case
        /// returns false.
        /// </summary>
        private bool showTransferCurrency(string currencyNo, int transferType = 0)
        {
            bool result = false;
            string cmbAccountCategories_text = string.Empty;
            // The category is read only when defaultOpenType is empty; otherwise the key stays
            // empty and neither branch runs, so the result is false.
            if (string.IsNullOrEmpty(defaultOpenType))
            {
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return result;
                }
                cmbAccountCategories_text = ((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key;
            }
            if (cmbAccountCategories_text == "cmbCategories_0")
            {
                #region 国内国际


                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    if (baseCanCashOut < 0)
                    {
                        baseCanCashOut = 0;
                    }
                    // Base rows are skipped, and the first row that passes both tests ends the
                    // search with true.
                    for (int zj = 0; zj < GlobalValues.ZiJinDataListStockHK.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK[zj];
                        if (zjInfo.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }
                        if (canTransfer(currencyNo, zjInfo) && getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }
                #endregion
            }
            else if (cmbAccountCategories_text == "cmbCategories_1")
            {
                #region 国内国际
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    if (baseCanCashOut < 0)
                    {
                        baseCanCashOut = 0;
                    }
                    // Unlike the Hong Kong scan, these loops have no base-row skip; the first row
                    // that passes both tests returns true.
                    for (int zj = 0; zj < GlobalValues.ZiJinDataList.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataList[zj];
                        if (canTransfer(currencyNo, zjInfo) && getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }
                if (GlobalValues.ZiJinDataINEList.Count > 0)
                {
                    decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    if (baseCanCashOut < 0)
                    {
                        baseCanCashOut = 0;
                    }
                    for (int zj = 0; zj < GlobalValues.ZiJinDataINEList.Count; zj++)
                    {
                        ZiJinInfo zjInfo = GlobalValues.ZiJinDataINEList[zj];
                        if (canTransfer(currencyNo, zjInfo) && getAvailableCurrencyCash(zjInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// 划账余额
        /// </summary>
        public void IntoCurrency_SelectedIndexChanged()
        {
            // Shows the amount that can be transferred from the account picked in cmb_Currency, in
            // txt_Account and lbl_Out_Funding. For categories "_0" and "_1" the amount is capped
            // by what the base account can cover.
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体选择币种帐户操作");
                // i stays 0 off the transfer tab, and IndexOf gives -1 when there is no ':', so
                // both cases return early; a ':' at position 0, which means an empty account, also
                // returns.
                int i = 0;//显示帐户类型
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    i = cmb_Currency.Text.IndexOf(":");
                }
                if (i <= 0)
                {
                    return;
                }
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    // Example: "A01:US Dollar" gives i = 3 and tmpAccount "A01", replacing the
                    // label that the category handler left in the same field.
                    tmpAccount = cmb_Currency.Text.Substring(0, i);
                }
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return;
                }
                if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
                {
                    #region 期货资金
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        // The base account's transferable amount, floored at zero, is the cap for
                        // every other account below.
                        decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                        if (baseCanCashOut < 0)
                        {
                            baseCanCashOut = 0;
                        }
                        for (int zj = 0; zj < GlobalValues.ZiJinDataList.Count; zj++)
                        {
                            ZiJinInfo zjInfo = GlobalValues.ZiJinDataList[zj];
                            if (tmpAccount == zjInfo.accountNo && zjInfo.accountNo != GlobalConstants.baseAccountNo)
                            {
                                string xiankoutixian = "";
                                // The account's own amount is floored at zero and converted to
                                // base terms with its currencyRate. When that exceeds the cap, the
                                // cap is converted back by dividing by currencyRate. Example: if
                                // transferMoneyToBase gives 7000, the base account has 3500 and
                                // currencyRate is 7, the box shows 3500 / 7 = 500 at two decimals;
                                // otherwise the account's own amount is shown.
                                decimal fpxiankoutixian = GlobalFunctions.getCanTransferMoneyFutures(zjInfo);
                                if (fpxiankoutixian < 0)
                                {
                                    fpxiankoutixian = 0;
                                }
                                decimal fpbaseConkoutixian = GlobalFunctions.transferMoneyToBase(fpxiankoutixian.ToString(), zjInfo.currencyRate);
                                if (fpbaseConkoutixian > baseCanCashOut)
                                {
                                    xiankoutixian = GlobalFunctions.getFormatMoney((baseCanCashOut / zjInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    xiankoutixian = GlobalFunctions.getFormatMoney(fpxiankoutixian.ToString(), 2);
                                }
                                txt_Account.Text = GlobalFunctions.getTextFomatting(xiankoutixian);
                                if (tabControl_MoneyApply.SelectedTab != tabPage_transfer)
                                {
                                    break;
                                }
                                // lbl_Out_Funding is label_Account's caption followed by the
                                // formatted amount.
                                lbl_Out_Funding.Text = label_Account.Text + txt_Account.Text;
                                break;
                            }
                        }
                    }
                    // The INE block runs even when a futures row already matched, so if the same
                    // number is in both lists the INE amount overwrites the display.
                    if (GlobalValues.ZiJinDataINEList.Count > 0)
                    {
                        // INE amounts come from FCanCashOut through ZDExtensionMethods.Decimal,
                        // and the base is looked up by baseAccountNo. If no INE row has that
                        // number, FirstOrDefault returns null and reading FCanCashOut throws; the
                        // catch logs it and the futures display stays.
                        decimal baseCanCashOut = ZDExtensionMethods.Decimal(GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo).FCanCashOut);
                        if (baseCanCashOut < 0)
                        {
                            baseCanCashOut = 0;
                        }
                        for (int zj = 0; zj < GlobalValues.ZiJinDataINEList.Count; zj++)
                        {
                            ZiJinInfo zjInfo = GlobalValues.ZiJinDataINEList[zj];
                            if (tmpAccount == zjInfo.accountNo && zjInfo.accountNo != GlobalConstants.baseAccountNo)
                            {
                                string xiankoutixian_INE = "";
                                decimal fpxiankoutixian = ZDExtensionMethods.Decimal(zjInfo.FCanCashOut);
                                if (fpxiankoutixian < 0)
                                {
                                    fpxiankoutixian = 0;
                                }
                                decimal fpbaseConkoutixian = GlobalFunctions.transferMoneyToBase(fpxiankoutixian.ToString(), zjInfo.currencyRate);
                                if (fpbaseConkoutixian > baseCanCashOut)
                                {
                                    xiankoutixian_INE = GlobalFunctions.getFormatMoney((baseCanCashOut / zjInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    xiankoutixian_INE = GlobalFunctions.getFormatMoney(fpxiankoutixian.ToString(), 2);
                                }
                                txt_Account.Text = GlobalFunctions.getTextFomatting(xiankoutixian_INE);
                                if (tabControl_MoneyApply.SelectedTab != tabPage_transfer)
                                {
                                    break;
                                }
                                lbl_Out_Funding.Text = label_Account.Text + txt_Account.Text;
                                break;
                            }
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")
                {
                    #region 国际国内
                    // Hong Kong rows follow the same cap-and-convert steps with
                    // getCanTransferMoneyStockHK, skipping the base row.
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        decimal baseCanCashOut = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                        if (baseCanCashOut < 0)
                        {
                            baseCanCashOut = 0;
                        }
                        for (int zj = 0; zj < GlobalValues.ZiJinDataListStockHK.Count; zj++)
                        {
                            ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockHK[zj];
                            if (zjInfo.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (tmpAccount == zjInfo.accountNo)
                            {
                                string xiankoutixian = "";
                                decimal fpxiankoutixian = GlobalFunctions.getCanTransferMoneyStockHK(zjInfo);
                                if (fpxiankoutixian < 0)
                                {
                                    fpxiankoutixian = 0;
                                }
                                decimal fpbaseConkoutixian = GlobalFunctions.transferMoneyToBase(fpxiankoutixian.ToString(), zjInfo.currencyRate);
                                if (fpbaseConkoutixian > baseCanCashOut)
                                {
                                    xiankoutixian = GlobalFunctions.getFormatMoney((baseCanCashOut / zjInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    xiankoutixian = GlobalFunctions.getFormatMoney(fpxiankoutixian.ToString(), 2);
                                }
                                txt_Account.Text = GlobalFunctions.getTextFomatting(xiankoutixian);
                                if (tabControl_MoneyApply.SelectedTab != tabPage_transfer)
                                {
                                    break;
                                }
                                lbl_Out_Funding.Text = label_Account.Text + txt_Account.Text;
                                break;
                            }
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_2")
                {
                    #region 国际国内SH
                    // For "_2", the matching row's getCanTransferMoneyStockHK value is shown as it
                    // is: no floor at zero, no base-account cap and no two-decimal formatting
                    // before getTextFomatting.
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {

                        for (int zj = 0; zj < GlobalValues.ZiJinDataListStockCN.Count; zj++)
                        {
                            ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockCN[zj];
                            if (tmpAccount == zjInfo.accountNo)
                            {
                                string xiankoutixian = GlobalFunctions.getCanTransferMoneyStockHK(zjInfo).ToString();
                                txt_Account.Text = GlobalFunctions.getTextFomatting(xiankoutixian);
                                if (tabControl_MoneyApply.SelectedTab != tabPage_transfer)
                                {
                                    break;
                                }
                                lbl_Out_Funding.Text = label_Account.Text + txt_Account.Text;
                                break;
                            }
                        }
                    }
                    #endregion
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_3")
                {
                    #region 国际国内SZ
                    // For "_3", the same uncapped display is used over ZiJinDataListStockAM.
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                    {
                        for (int zj = 0; zj < GlobalValues.ZiJinDataListStockAM.Count; zj++)
                        {
                            ZiJinInfo zjInfo = GlobalValues.ZiJinDataListStockAM[zj];
                            if (tmpAccount == zjInfo.accountNo)
                            {
                                string xiankoutixian = GlobalFunctions.getCanTransferMoneyStockHK(zjInfo).ToString();
                                txt_Account.Text = GlobalFunctions.getTextFomatting(xiankoutixian);
                                if (tabControl_MoneyApply.SelectedTab != tabPage_transfer)
                                {
                                    break;
                                }
                                lbl_Out_Funding.Text = label_Account.Text + txt_Account.Text;
                                break;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
