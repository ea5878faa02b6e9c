/*
 * Part of the money-application form: it shows status messages on the active tab, keeps the
 * client's bank-card lists, sets up the two money-flow grids, and fills the currency dropdowns for
 * bank transfers. Bank-card data enters through addClientBankCard, bindClientBankCard and
 * delClientBankCard, which all marshal onto the UI thread and change bankList (the data source of
 * cmb_Bank) together with clientBankList. Choosing an account category rebuilds cmb_Currency and
 * cmb_IntoGoldCurrency from the GlobalValues fund lists. getAvailableCurrencyCash filters those
 * entries. Its answer depends on which tab and which category combobox are selected, so callers
 * must set the UI state before asking.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        /// <summary>
        /// Shows msg in red on the status label of the selected tab. The label is found by
        /// comparing the selected tab's caption with each page's caption. Any other tab gets no
        /// message.
        /// </summary>
        public void showErrMsg(string msg)
        {
            // Any failure, such as SelectedTab being null, is logged and never reaches the caller.
            try
            {
                // This test stands apart from the else-if chain below, so the chain is still
                // checked after the transfer tab matches.
                if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transfer.Text)
                {
                    label_transferMsg.Text = msg;
                    label_transferMsg.ForeColor = System.Drawing.Color.Red;
                }
                if (tabControl_MoneyApply.SelectedTab.Text == tabPage_IntoGold.Text)
                {
                    label_inTransferMsg.Text = msg;
                    label_inTransferMsg.ForeColor = System.Drawing.Color.Red;
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_exchange.Text)
                {
                    label_exchangeMsg.Text = msg;
                    label_exchangeMsg.ForeColor = System.Drawing.Color.Red;
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transferAccount.Text)
                {
                    lbl_transferAMsg.Text = msg;
                    lbl_transferAMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 成功的提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void showOkMsg(string msg)
        {
            try
            {
                if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transfer.Text)
                {
                    label_transferMsg.Text = msg;
                    label_transferMsg.ForeColor = System.Drawing.Color.Green;
                    // Only the amount-related fields are cleared here. Account and bank fields
                    // stay filled, unlike in transferItemsClear.
                    txt_Funding.Text = "";
                    txt_Uppercase.Text = "";
                    lbl_Out_Uppercase.Text = "";
                    txt_Notes_Transfer.Text = "";
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_IntoGold.Text)
                {
                    label_inTransferMsg.Text = msg;
                    label_inTransferMsg.ForeColor = System.Drawing.Color.Green;
                    txt_IntoGold.Text = "";
                    lbl_In_Uppercase.Text = "";
                    txt_InNotes_Transfer.Text = "";
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_exchange.Text)
                {
                    label_exchangeMsg.Text = msg;
                    label_exchangeMsg.ForeColor = System.Drawing.Color.Green;
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transferAccount.Text)
                {
                    lbl_transferAMsg.Text = msg;
                    lbl_transferAMsg.ForeColor = System.Drawing.Color.Green;
                    txt_Into_zijin.Text = "";
                    txt_Uppercase_transferA.Text = "";
                    lbl_zijinUpper.Text = "";
                    txt_Notes_transferA.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 添加客户的银行卡信息
        /// </summary>
        public void addClientBankCard(BankInfo obj)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (obj != null)
                    {
                        // Inserting at index 0 puts the new card first in bankList, the source of
                        // the combobox. clientBankList only appends, so the two lists can differ
                        // in order.
                        bankList.Insert(0, obj);
                        clientBankList.Add(obj);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求删除银行卡信息
        /// </summary>
        public void reqDelBankCard(BankInfo info)
        {
            try
            {
                NetInfo request = new NetInfo();
                request.code = CommandCode.DelBankInfo;
                // The same trade-type value goes into todayCanUse and also chooses the client
                // number below.
                request.todayCanUse = DefaultTradeTypeSelectedValue;
                // "0" uses the futures user and "1" the Hong Kong stock user. For any other value
                // clientNo keeps whatever NetInfo starts with.
                if (DefaultTradeTypeSelectedValue == "0")
                {
                    request.clientNo = GlobalValues.CurrentUserFutures;
                }
                else if (DefaultTradeTypeSelectedValue == "1")
                {
                    request.clientNo = GlobalValues.CurrentUserStockHK;
                }
                // info must not be null. Otherwise MyToString throws, and the exception is logged
                // instead of sending a request.
                request.infoT = info.MyToString();
                InfoData data = new InfoData();
                data.InfoType = InfoType.TransferMoney_BankCardDel_RequestInfo;
                data.Info = request;
                InfoHandler(this, new InfoEvent(data));
                GlobalFunctions.logOperation("请求删除客户银行卡信息");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 删除银行卡信息本地数据
        /// </summary>
        public void delClientBankCard(BankInfo obj)
        {
            try
            {
                this.Invoke(new Action(() =>
                    {
                        if (obj != null)
                        {
                            // Each list is searched on its own, and only the first matching card
                            // is removed. Example: if two entries share card number "123", one of
                            // them stays in each list.
                            BankInfo clientBank = clientBankList.Find(p => p.cardNo == cmb_Bank.Text);
                            if (clientBank != null)
                            {
                                clientBankList.Remove(clientBank);
                            }
                            clientBank = bankList.FirstOrDefault(p => p.cardNo == cmb_Bank.Text);
                            if (clientBank != null)
                            {
                                bankList.Remove(clientBank);
                            }
                            cmb_Bank.Text = "";
                        }
                    }));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 绑定客户的银行卡信息数据
        /// 出入金转账界面加载时调用，调用本地方法qryBankCards()
        /// </summary>
        public void bindClientBankCard(List<BankInfo> responseInfoList)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    foreach (BankInfo info in responseInfoList)
                    {
                        clientBankList.Add(info);
                        bankList.Add(info);
                    }
                    // The data source is attached only once. Later calls just append to bankList,
                    // and the combobox keeps using the same list.
                    if (cmb_Bank.DataSource == null)
                    {
                        cmb_Bank.DataSource = bankList;
                        cmb_Bank.DisplayMember = "cardNo";
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 出入金流水表格初始化-----期货
        /// </summary>
        private void initDataGridlist()
        {
            try
            {
                dataGridView_Moneytlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
                dataGridView_Moneytlist.ReadOnly = true;
                this.dataGridView_Moneytlist.AllowDrop = false;
                dataGridView_Moneytlist.Margin = new Padding(0, 0, 0, 0);
                dataGridView_Moneytlist.InitColumns(GlobalValues.ColumnDisplayFile_MoneyApply, false);
                // This is set after InitColumns, so only the configured columns are shown.
                dataGridView_Moneytlist.AutoGenerateColumns = false;
                dataGridView_Moneytlist.setSearchListStyle(GlobalValues.DrabetorGe);
                // In VirtualMode the grid requests cell values through its CellValueNeeded event
                // instead of keeping them itself.
                dataGridView_Moneytlist.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 出入金流水表格初始化-----港股通出入金列表
        /// </summary>
        private void initDataGridlistStockHK()
        {
            try
            {
                dataGridView_moneyListStockHK.BorderStyle = System.Windows.Forms.BorderStyle.None;
                dataGridView_moneyListStockHK.ReadOnly = true;
                this.dataGridView_moneyListStockHK.AllowDrop = false;
                dataGridView_moneyListStockHK.Margin = new Padding(0, 0, 0, 0);
                dataGridView_moneyListStockHK.InitColumns(GlobalValues.ColumnDisplayFile_AccessMoney, false);
                dataGridView_moneyListStockHK.AutoGenerateColumns = false;
                dataGridView_moneyListStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGridView_moneyListStockHK.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求期货平台数据后如果数据刷新完成，默认选中第一条
        /// </summary>
        public void ShowFirstDataFutures()
        {
            try
            {
                if (GlobalValues.moneyApplyDataList.Count > 0)
                {
                    dataGridView_Moneytlist.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股通平台数据后如果数据刷新完成，默认选中第一条
        /// </summary>
        public void ShowFirstDataStockHK()
        {
            try
            {
                if (GlobalValues.moneyApplyDataListStockHK.Count > 0)
                {
                    dataGridView_moneyListStockHK.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView_moneyListStockHK.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 出入金账户窗体刷新按鈕单击事件
        /// 刷新界面出入金list列表和港股通出入金list列表数据
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体列表数据刷新按钮操作");
                // isRefresh is set before any request goes out.
                isRefresh = true;
                GlobalValues.moneyApplyDataList.Clear();
                GlobalValues.moneyApplyDataListStockHK.Clear();
                requestMoneyDataList();
                // The Hong Kong stock list is requested only when that feature flag is on. Even
                // so, it was cleared above.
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

        /// <summary>
        /// 切换客户资金账户方式时货币、金额、大写、备注、本方、对方银行账户、账号、银行账户名称、账户，金额，大写，银行转账页面流水账号选择、金额，大写，银行转账币种、备注信息清除方法
        /// </summary>
        private void transferItemsClear()
        {
            try
            {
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
                if (tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                {
                    txt_IntoGold.Text = "";
                    lbl_In_Uppercase.Text = "";
                    txt_InNotes_Transfer.Text = "";
                }
                // DataSource has to be set to null before Items.Clear. WinForms throws when Items
                // is changed on a bound ComboBox.
                cmb_Currency.DataSource = null;
                cmb_Currency.Items.Clear();
                cmb_Currency.Text = "";
                cmb_IntoGoldCurrency.DataSource = null;
                cmb_IntoGoldCurrency.Items.Clear();
                cmb_IntoGoldCurrency.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 账户类别选择改变事件
        /// </summary>
        private void cmbCategories_transfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds both currency comboboxes for the chosen account category. Each entry is
            // "accountNo:currency", and it is added to cmb_Currency only when the account can move
            // cash out.
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体账户类别切换操作");
                // Clearing first keeps entries from the previous category out of the new lists.
                transferItemsClear();
                #region 之前的逻辑
                // Stops after the clear when nothing valid is selected, so both comboboxes stay
                // empty.
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return;
                }

                // Category 0 reads the futures list and then the INE list. The base account of
                // each list is skipped.
                if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataList[i];
                        // The label starts as accountNo:currencyNo. Outside en-US, a matching
                        // CurrencyList entry replaces the code with its name. Example: account
                        // "001" with currency "USD" gives "001:USD" in en-US, and "001:" plus the
                        // listed name otherwise.
                        tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                        foreach (CurrencyInfo currencyInfo_temp in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + currencyInfo_temp.currencyName;
                                }
                            }
                        }
                        if (ziJinInfo.accountNo != GlobalConstants.baseAccountNo)
                        {
                            // getAvailableCurrencyCash looks up this account in the lists for the
                            // selected category. Accounts without transferable cash appear only in
                            // the into-gold combobox.
                            if (getAvailableCurrencyCash(ziJinInfo.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }

                            cmb_IntoGoldCurrency.Items.Add(tmpAccount);
                        }
                    }
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataINEList[i];
                        tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                        foreach (CurrencyInfo currencyInfo_temp in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + currencyInfo_temp.currencyName;
                                }
                            }
                        }
                        if (ziJinInfo.accountNo != GlobalConstants.baseAccountNoINE)
                        {
                            if (getAvailableCurrencyCash(ziJinInfo.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }

                            cmb_IntoGoldCurrency.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")//港股通
                {
                    // Category 1 starts with an empty label, so an account whose currency is
                    // missing from CurrencyListStockHK still gets the fallback label set below.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        tmpAccount = "";
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockHK[i];
                        if (ziJinInfo.accountNo != GlobalConstants.baseAccountNo)
                        {
                            foreach (CurrencyInfo currencyInfo_temp in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                    {
                                        tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                    {
                                        tmpAccount = ziJinInfo.accountNo + ":" + currencyInfo_temp.currencyName;
                                    }
                                }
                            }
                            if (String.IsNullOrEmpty(tmpAccount))
                            {
                                tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                            }
                            if (getAvailableCurrencyCash(ziJinInfo.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }

                            cmb_IntoGoldCurrency.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_2")// A股
                {
                    // Categories 2 and 3 use CurrencyListStockHK for the names and do not skip a
                    // base account.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockCN[i];
                        tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                        foreach (CurrencyInfo currencyInfo_temp in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {

                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + currencyInfo_temp.currencyName;
                                }
                            }
                        }

                        // getAvailableCurrencyCash knows only categories 0 and 1. With category 2
                        // or 3 it returns false, unless defaultOpenType is set, in which case it
                        // checks the futures lists. So these accounts usually reach only
                        // cmb_IntoGoldCurrency.
                        if (getAvailableCurrencyCash(ziJinInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }

                        cmb_IntoGoldCurrency.Items.Add(tmpAccount);
                    }
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_3")//A-股通
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockAM[i];
                        tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                        foreach (CurrencyInfo currencyInfo_temp in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + ziJinInfo.currencyNo;
                                }
                            }
                            else
                            {
                                if (currencyInfo_temp.currencyNo == ziJinInfo.currencyNo)
                                {
                                    tmpAccount = ziJinInfo.accountNo + ":" + currencyInfo_temp.currencyName;
                                }
                            }
                        }

                        if (getAvailableCurrencyCash(ziJinInfo.accountNo))
                        {
                            cmb_Currency.Items.Add(tmpAccount);
                        }

                        cmb_IntoGoldCurrency.Items.Add(tmpAccount);
                    }
                }
                else
                {
                    // Any other key clears the inputs again, which leaves both comboboxes empty.
                    transferItemsClear();
                }
                // Setting SelectedIndex raises the combobox's SelectedIndexChanged, so the
                // currency-change logic runs for the first entry.
                if (cmb_Currency.Items.Count > 0)
                {
                    cmb_Currency.SelectedIndex = 0;
                }
                if (cmb_IntoGoldCurrency.Items.Count > 0)
                {
                    cmb_IntoGoldCurrency.SelectedIndex = 0;
                }

                // This runs after both lists are filled, so it sees the new entries.
                BOCTransferIsEnabled();
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 出入金选择币种改变事件
        /// </summary>
        private void cmb_Currency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both currency comboboxes share one handler, so a change in either one runs the same
            // update.
            IntoCurrency_SelectedIndexChanged();
        }
        /// <summary>
        /// 一键入金币种改变事件
        /// </summary>
        private void cmb_IntoGoldCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            IntoCurrency_SelectedIndexChanged();
        }

        /// <summary>
        /// 判断账户是否可以出可下币种的金额到银行，true：可以，false：不可以
        /// </summary>
        private bool getAvailableCurrencyCash(string accountNo)
        {
            var hasCash = false;
            string accountType = string.Empty;
            if (tabControl_MoneyApply.SelectedTab == tabPage_transferAccount)//转账购汇页面账户类别
            {
                if (cmbCategories_outTransferA.SelectedIndex == -1 || cmbCategories_outTransferA.SelectedIndex >= cmbCategories_outTransferA.Items.Count)
                {
                    return hasCash;
                }
                accountType = ((ComboboxInfo)cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex]).key;
            }
            else
            {
                // Only keys 0 and 1 are copied. Other keys leave accountType empty.
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return hasCash;
                }
                if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
                {
                    accountType = "cmbCategories_0";
                }
                else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")
                {
                    accountType = "cmbCategories_1";
                }
            }
            // An empty category becomes futures (category 0) when defaultOpenType is set.
            // Otherwise the method falls through and returns false.
            if (string.IsNullOrEmpty(accountType) && !string.IsNullOrEmpty(defaultOpenType))
            {
                accountType = "cmbCategories_0";
            }
            if (accountType == "cmbCategories_0")
            {
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    // The base-account row is passed to getCanTransferMoneyFutures first, before
                    // the loop checks the requested account. info may be null if there is no base
                    // row.
                    ZiJinInfo info = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    GlobalFunctions.getCanTransferMoneyFutures(info);
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataList[i];
                        // The first matching non-base account decides the result, so a later
                        // duplicate account number is never looked at.
                        if (accountNo == ziJinInfo.accountNo && ziJinInfo.accountNo != GlobalConstants.baseAccountNo)
                        {
                            // A transferable amount of zero or below counts as no cash. Example: 0
                            // gives false and 0.01 gives true.
                            if (GlobalFunctions.getCanTransferMoneyFutures(ziJinInfo) <= 0)
                            {
                                hasCash = false;
                            }
                            else
                            {
                                hasCash = true;
                            }
                            return hasCash;
                        }
                    }
                }
                // This is reached only when accountNo is not in the futures list. Here the base
                // account is excluded inside the lookup itself.
                if (GlobalValues.ZiJinDataINEList.Count > 0)//INE
                {
                    ZiJinInfo info = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => accountNo == p.accountNo && p.accountNo != GlobalConstants.baseAccountNoINE);
                    if (info != null)
                    {
                        if (GlobalFunctions.getCanTransferMoneyFutures(info) <= 0)
                        {
                            hasCash = false;
                        }
                        else
                        {
                            hasCash = true;
                        }
                        return hasCash;
                    }
                }
            }
            else if (accountType == "cmbCategories_1" && GlobalValues.ZiJinDataListStockHK.Count > 0)
            {
                ZiJinInfo info = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                GlobalFunctions.getCanTransferMoneyStockHK(info);

                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockHK[i];
                    if (ziJinInfo.accountNo != GlobalConstants.baseAccountNo && accountNo == ziJinInfo.accountNo)
                    {
                        if (GlobalFunctions.getCanTransferMoneyStockHK(ziJinInfo) <= 0)
                        {
                            hasCash = false;
                        }
                        else
                        {
                            hasCash = true;
                        }
                        return hasCash;
                    }
                }
            }
            return hasCash;
        }

        /// <summary>
        /// 根据新的需求，调整币种下列表数据过滤规则，目前已经都调整到TransferIsEnabled判断中
        /// </summary>
        /// <param name="currencyNo"></param>
        /// <returns></returns>
        private bool showTransferCurrency(string currencyNo, int transferType = 0)
        {
            var canShow = false;

            string accountType = string.Empty;

            // On the transfer-account tab the category comes from cmbCategories_intoTransferA,
            // whichever value defaultOpenType has.
            if (tabControl_MoneyApply.SelectedTab == tabPage_transferAccount)
            {
                if (cmbCategories_intoTransferA.SelectedIndex == -1 || cmbCategories_intoTransferA.SelectedIndex >= cmbCategories_intoTransferA.Items.Count)
                {
                    return canShow;
                }
                if (!String.IsNullOrEmpty(defaultOpenType))
                {
                    accountType = ((ComboboxInfo)cmbCategories_intoTransferA.Items[cmbCategories_intoTransferA.SelectedIndex]).key;
                }
                else
                {
                    accountType = ((ComboboxInfo)cmbCategories_intoTransferA.Items[cmbCategories_intoTransferA.SelectedIndex]).key;
                }
                // Example: key "cmbCategories_0" with transferType 1 is checked as category 1, and
                // any key other than 0 becomes category 0.
                if (transferType == 1) // 反向
                {
                    if (accountType == "cmbCategories_0")
                    {
                        accountType = "cmbCategories_1";
                    }
                    else
                    {
                        accountType = "cmbCategories_0";
                    }
                }
            }
            else if (String.IsNullOrEmpty(defaultOpenType))
            {
                if (cmbCategories_transfer.SelectedIndex == -1 || cmbCategories_transfer.SelectedIndex >= cmbCategories_transfer.Items.Count)
                {
                    return canShow;
                }
                accountType = ((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key;
            }
            else if (!String.IsNullOrEmpty(defaultOpenType))
            {
                accountType = ((ComboboxInfo)cmbCategories_intoTransferA.Items[cmbCategories_intoTransferA.SelectedIndex]).key;
            }
            // For each account, getAvailableCurrencyCash reads the tab and category comboboxes
            // again, so its category can differ from the one chosen here.
            if (accountType == "cmbCategories_0")//展示港股通非基础币种，港币，美元
            {
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    //底仓是否全部是未生效的底仓
                    ZiJinInfo info = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    GlobalFunctions.getCanTransferMoneyStockHK(info);
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockHK[i];
                        // The first account that passes all three checks ends the search with
                        // true.
                        if (ziJinInfo.accountNo != GlobalConstants.baseAccountNo && canTransfer(currencyNo, ziJinInfo) && getAvailableCurrencyCash(ziJinInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (accountType == "cmbCategories_1")// 展示的账户控制期货的账户
            {
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    ZiJinInfo info = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    GlobalFunctions.getCanTransferMoneyFutures(info);
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataList[i];
                        // Unlike the Hong Kong stock loop, this loop does not skip the base
                        // account. getAvailableCurrencyCash returns false for it only when that
                        // method's own category is futures.
                        if (canTransfer(currencyNo, ziJinInfo) && getAvailableCurrencyCash(ziJinInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }

                // The INE list is checked even when the futures list is empty, so an INE account
                // alone can make the result true.
                if (GlobalValues.ZiJinDataINEList.Count > 0)//INE
                {
                    ZiJinInfo info = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    GlobalFunctions.getCanTransferMoneyFutures(info);
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataINEList[i];
                        if (canTransfer(currencyNo, ziJinInfo) && getAvailableCurrencyCash(ziJinInfo.accountNo))
                        {
                            return true;
                        }
                    }
                }
            }

            // Gets here only when no account qualified, or when the category is neither 0 nor 1.
            return canShow;
        }
    }
}
