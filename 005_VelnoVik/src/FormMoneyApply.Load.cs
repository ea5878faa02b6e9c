/*
 * Sets up the money-application form when it loads. It styles controls, wires handlers, picks a
 * window title, binds the bank list and the two request grids, and then fills the currency-account
 * combo boxes of each page from the global ZiJin account lists. Which list feeds a combo depends
 * on DefaultTradeTypeSelectedValue or on the key of the selected category item. Each entry is
 * built in the shared tmpAccount field as "accountNo:currency": the currency is shown as its code
 * under en-US and as its looked-up name otherwise. The out-transfer combo is filtered to the
 * currency of the selected in-transfer entry, so it must be filled after that combo, and tabs are
 * removed last, by permission and by defaultTabpageIndex.
 */
namespace VelnoVik
{
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        /// <summary>
        /// The whole body runs inside one try, so a throw in any step skips every later step while
        /// the form still opens.
        /// </summary>
        private void FormMoneyApply_Load(object sender, EventArgs e)
        {
            // Several later steps index a combo's Items by SelectedIndex. When nothing is selected
            // the index is -1, the indexer throws, and the catch ends the load at that point.
            try
            {
                // Forces the BOC transfer radio visible and editable here. BOCTransferIsEnabled
                // runs later, so whatever that call sets overrides these three lines.
                this.rdo_BOCTransfer.Visible = true;
                this.rdo_BOCTransfer.Enabled = true;
                this.rdo_BOCTransfer.ReadOnly = false;
                // Both tab controls are recoloured after the form takes the global main background
                // colour.
                this.BackColor = GlobalValues.MainBackColor;
                this.tabControl_MoneyApply.ResetColor();
                this.tabControl_moneyList.ResetColor();
                // Both transfer radios share one handler. It is also called directly further down,
                // because subscribing does not fire it for the current checked state.
                this.rdo_Transfer.CheckedChanged += new EventHandler(this.transfer_CheckedChanged);
                this.rdo_BOCTransfer.CheckedChanged += new EventHandler(this.transfer_CheckedChanged);
                // The in-gold amount box reuses the Enter and Leave handlers named for the funding
                // box, so any change to those handlers affects both boxes.
                this.txt_IntoGold.Enter += new EventHandler(this.txt_Funding_Enter);
                this.txt_IntoGold.Leave += new EventHandler(this.txt_Funding_Leave);
                // Both amount-in-words labels start empty.
                this.lbl_Out_Uppercase.Text = "";
                this.lbl_In_Uppercase.Text = "";
                // The in-gold page copies its captions from the matching transfer-page labels, so
                // both pages show the same text.
                this.lbl_InCategories.Text = this.lbl_Categories.Text;
                this.lbl_InCurrency.Text = this.lbl_Currency.Text;
                this.lbl_InFunding.Text = this.lbl_Funding.Text;
                this.lbl_InNotes_Transfer.Text = this.lbl_Notes_Transfer.Text;
                // The effective date is the local date with the time dropped, formatted as
                // four-digit year, month and day joined by dashes.
                this.lbl_EffectiveDateText.Text = DateTime.Now.Date.ToString("yyyy-MM-dd");
                // The title is set only when no defaultOpenType was given, and only for tab
                // indices 1, 7 and 3. Any other index keeps the title the form already has.
                if (string.IsNullOrEmpty(this.defaultOpenType))
                {
                    if ((this.defaultTabpageIndex == 1) || (this.defaultTabpageIndex == 7))
                    {
                        // Indices 1 and 7 share one choice: trade type "0" picks the futures
                        // title, and any other value, null included, picks the stock title.
                        if (this.DefaultTradeTypeSelectedValue == "0")
                        {
                            this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_FuturesTitle", null);
                        }
                        else
                        {
                            this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_StockTitle", null);
                        }
                    }
                    else if (this.defaultTabpageIndex == 3)
                    {
                        // Index 3 takes the transfer title whatever the trade type is.
                        this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_TransferTitle", null);
                    }
                }
                this.BOCTransferIsEnabled();
                // The bank combo shows each bank item's cardNo property. The list is bound before
                // reqBankInfo is called.
                this.cmb_Bank.DataSource = this.bankList;
                this.cmb_Bank.DisplayMember = "cardNo";
                this.reqBankInfo();
                // Each grid is initialised before it is bound to its global request list.
                this.initDataGridlist();
                this.initDataGridlistStockHK();
                // Both grids bind directly to lists in GlobalValues, so they display whatever is
                // currently held in those shared lists.
                this.dataGridView_Moneytlist.DataSource = GlobalValues.moneyApplyDataList;
                this.dataGridView_moneyListStockHK.DataSource = GlobalValues.moneyApplyDataListStockHK;
                // Runs the refresh handler directly with a null sender and null arguments, then
                // clears isRefresh once that call returns.
                this.btn_refresh_Click(null, null);
                this.isRefresh = false;
                // Applies the transfer-radio handler once for the radios' current state, after the
                // bank list and grids are in place.
                this.transfer_CheckedChanged(null, null);
                // The transfer-out and in-gold currency combos are rebuilt only when the transfer
                // category combo has items. Otherwise they keep whatever they already held.
                if (this.cmbCategories_transfer.Items.Count > 0)
                {
                    // DataSource is cleared before Items, because WinForms does not allow Items to
                    // be changed while a data source is bound.
                    this.cmb_Currency.DataSource = null;
                    this.cmb_Currency.Items.Clear();
                    this.cmb_IntoGoldCurrency.DataSource = null;
                    this.cmb_IntoGoldCurrency.Items.Clear();
                    // Trade type "0" lists the futures accounts (the main list, then the INE
                    // list), and "1" lists the ZiJinDataListStockHK accounts. Any other value
                    // falls back to the key of the selected transfer category, and a key other
                    // than 2 or 3 clears the transfer items.
                    if (this.DefaultTradeTypeSelectedValue == "0")
                    {
                        // For each account, cmb_IntoGoldCurrency gets every account except
                        // baseAccountNo, while cmb_Currency gets only those accounts for which
                        // getAvailableCurrencyCash returns true.
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo info = GlobalValues.ZiJinDataList[i];
                            // A currency missing from CurrencyList shows its code.
                            this.tmpAccount = info.accountNo + ":" + info.currencyNo;
                            // The text is set from whichever matching currency comes last in the
                            // scan. Under en-US it stays "accountNo:currencyNo"; otherwise it
                            // becomes "accountNo:" plus that currency's currencyName. For example,
                            // account A1 in HKD shows "A1:HKD" in en-US, and elsewhere "A1:"
                            // followed by the HKD entry's name.
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == info.currencyNo)
                                    {
                                        this.tmpAccount = info.accountNo + ":" + info.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == info.currencyNo)
                                {
                                    this.tmpAccount = info.accountNo + ":" + currency.currencyName;
                                }
                            }
                            // The base account is left out of both combos.
                            if (info.accountNo != GlobalConstants.baseAccountNo)
                            {
                                // Only this combo depends on getAvailableCurrencyCash; the in-gold
                                // combo below is added to regardless of its result.
                                if (this.getAvailableCurrencyCash(info.accountNo))
                                {
                                    this.cmb_Currency.Items.Add(this.tmpAccount);
                                }
                                this.cmb_IntoGoldCurrency.Items.Add(this.tmpAccount);
                            }
                        }
                        // INE accounts are appended after the main futures accounts with the same
                        // naming and filters, and are also checked against baseAccountNo.
                        for (int j = 0; j < GlobalValues.ZiJinDataINEList.Count; j++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[j];
                            // tmpAccount is rebuilt for every account before the currency scan, so
                            // no text carries over from the previous account.
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                if (this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Currency.Items.Add(this.tmpAccount);
                                }
                                this.cmb_IntoGoldCurrency.Items.Add(this.tmpAccount);
                            }
                        }
                    }
                    else if (this.DefaultTradeTypeSelectedValue == "1")
                    {
                        // ZiJinDataListStockHK accounts take their names from CurrencyListStockHK
                        // rather than from CurrencyList.
                        for (int k = 0; k < GlobalValues.ZiJinDataListStockHK.Count; k++)
                        {
                            // Reset to empty here so that the check after the scan can tell
                            // whether any currency matched.
                            this.tmpAccount = "";
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[k];
                            // The base account is skipped before naming, so it never reaches
                            // either combo.
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                                {
                                    if (GlobalValues.currentLanguage == "en-US")
                                    {
                                        if (currency.currencyNo == zijin.currencyNo)
                                        {
                                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                        }
                                    }
                                    else if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                    }
                                }
                                // If no currency matched, the text falls back to the raw currency
                                // code, the same text en-US would show.
                                if (this.tmpAccount == "")
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                }
                                // As in the futures branch, cmb_Currency is filtered by available
                                // cash and cmb_IntoGoldCurrency is not.
                                if (this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Currency.Items.Add(this.tmpAccount);
                                }
                                this.cmb_IntoGoldCurrency.Items.Add(this.tmpAccount);
                            }
                        }
                    }
                    else if ((this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                    {
                        // Key cmbCategories_2 lists ZiJinDataListStockCN and names it from
                        // CurrencyListStockHK. Unlike the futures and StockHK branches it makes no
                        // base-account check, so every account reaches cmb_IntoGoldCurrency.
                        for (int m = 0; m < GlobalValues.ZiJinDataListStockCN.Count; m++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[m];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            // Only the available-cash test filters cmb_Currency in this branch.
                            if (this.getAvailableCurrencyCash(zijin.accountNo))
                            {
                                this.cmb_Currency.Items.Add(this.tmpAccount);
                            }
                            this.cmb_IntoGoldCurrency.Items.Add(this.tmpAccount);
                        }
                    }
                    else if ((this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                    {
                        // Key cmbCategories_3 lists ZiJinDataListStockAM and follows the same
                        // rules as the StockCN branch: names come from CurrencyListStockHK and
                        // there is no base-account check.
                        for (int n = 0; n < GlobalValues.ZiJinDataListStockAM.Count; n++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[n];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            if (this.getAvailableCurrencyCash(zijin.accountNo))
                            {
                                this.cmb_Currency.Items.Add(this.tmpAccount);
                            }
                            this.cmb_IntoGoldCurrency.Items.Add(this.tmpAccount);
                        }
                    }
                    else
                    {
                        // Reached only when the trade type is neither "0" nor "1" and the selected
                        // category key is neither 2 nor 3.
                        this.transferItemsClear();
                    }
                    // The first entry is selected when there is one; an empty combo is left with
                    // no selection.
                    if (this.cmb_Currency.Items.Count > 0)
                    {
                        this.cmb_Currency.SelectedIndex = 0;
                    }
                    if (this.cmb_IntoGoldCurrency.Items.Count > 0)
                    {
                        this.cmb_IntoGoldCurrency.SelectedIndex = 0;
                    }
                }
                // The buy and sell combos show the raw "accountNo:currencyNo" in every language,
                // since no currency-name lookup is made for them.
                this.cmb_buy_currencyAccount.DataSource = null;
                this.cmb_buy_currencyAccount.Items.Clear();
                // The selected buy category key picks the source list. A key outside 0 to 3 leaves
                // the combo empty.
                if ((this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        // Key cmbCategories_0 lists only ZiJinDataList here (no INE accounts) and
                        // skips the base account.
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.cmb_buy_currencyAccount.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                {
                    // Key cmbCategories_1 skips the base account, while keys 2 and 3 below add
                    // every account in their list.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            this.cmb_buy_currencyAccount.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_buy_currencyAccount.Items.Add(this.tmpAccount);
                    }
                }
                else if ((this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_buy_currencyAccount.Items.Add(this.tmpAccount);
                    }
                }
                // The first buy account is preselected whenever the list is not empty.
                if (this.cmb_buy_currencyAccount.Items.Count > 0)
                {
                    this.cmb_buy_currencyAccount.SelectedIndex = 0;
                }
                // The sell combo is rebuilt with exactly the same rules as the buy combo, driven
                // by the sell category's selected key.
                this.cmb_sell_currencyAccount.DataSource = null;
                this.cmb_sell_currencyAccount.Items.Clear();
                if ((this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.cmb_sell_currencyAccount.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            this.cmb_sell_currencyAccount.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_sell_currencyAccount.Items.Add(this.tmpAccount);
                    }
                }
                else if ((this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_sell_currencyAccount.Items.Add(this.tmpAccount);
                    }
                }
                if (this.cmb_sell_currencyAccount.Items.Count > 0)
                {
                    this.cmb_sell_currencyAccount.SelectedIndex = 0;
                }
                // The in-transfer combo for the account-transfer page is rebuilt from the key
                // selected in cmbCategories_intoTransferA.
                this.cmb_Account_intoTransferA.DataSource = null;
                this.cmb_Account_intoTransferA.Items.Clear();
                // Text is reset as well as the items, so no earlier text stays shown in the box.
                this.cmb_Account_intoTransferA.Text = null;
                // Key cmbCategories_0 lists the main and INE futures accounts. Each is named via
                // CurrencyList and kept only when showTransferCurrency(currencyNo, 0) returns
                // true.
                if ((this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                }
                            }
                            else if (currency.currencyNo == zijin.currencyNo)
                            {
                                this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                            }
                        }
                        // Both conditions must hold: the account is not the base account and its
                        // currency passes showTransferCurrency.
                        if ((zijin.accountNo != GlobalConstants.baseAccountNo) && this.showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(this.tmpAccount);
                        }
                    }
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                }
                            }
                            else if (currency.currencyNo == zijin.currencyNo)
                            {
                                this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                            }
                        }
                        // INE accounts are checked against baseAccountNoINE rather than
                        // baseAccountNo.
                        if ((zijin.accountNo != GlobalConstants.baseAccountNoINE) && this.showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                {
                    // For key cmbCategories_1 the base account is dropped first, names come from
                    // CurrencyListStockHK, and showTransferCurrency still filters.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            // No available-cash check applies to the in side; only the out combo
                            // below checks cash.
                            if (this.showTransferCurrency(zijin.currencyNo, 0))
                            {
                                this.cmb_Account_intoTransferA.Items.Add(this.tmpAccount);
                            }
                        }
                    }
                }
                else if ((this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                {
                    // Keys cmbCategories_2 and cmbCategories_3 apply only the showTransferCurrency
                    // filter, with no base-account check.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                }
                            }
                            else if (currency.currencyNo == zijin.currencyNo)
                            {
                                this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                            }
                        }
                        if (this.showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(this.tmpAccount);
                        }
                    }
                }
                else if ((this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                }
                            }
                            else if (currency.currencyNo == zijin.currencyNo)
                            {
                                this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                            }
                        }
                        if (this.showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(this.tmpAccount);
                        }
                    }
                }
                // The first entry is selected here, and its text drives the currency filter of the
                // out-transfer combo below.
                if (this.cmb_Account_intoTransferA.Items.Count > 0)
                {
                    this.cmb_Account_intoTransferA.SelectedIndex = 0;
                }
                // setCmbCategoriesoutTransferA fills the out-category combo. Its first item is
                // then selected and the label mirrors its text.
                this.setCmbCategoriesoutTransferA();
                if (this.cmbCategories_outTransferA.Items.Count > 0)
                {
                    this.cmbCategories_outTransferA.SelectedIndex = 0;
                    this.lbl_type_outTransferAValue.Text = this.cmbCategories_outTransferA.Text;
                }
                this.cmb_Account_outTransferA.DataSource = null;
                this.cmb_Account_outTransferA.Items.Clear();
                this.cmb_Account_outTransferA.Text = null;
                // Holds the currency part of the selected in-transfer text. When the in combo is
                // empty this stays empty, the whole block is skipped, and the out combo ends up
                // with no items.
                string intoTransferAType = string.Empty;
                if (!string.IsNullOrEmpty(this.cmb_Account_intoTransferA.Text))
                {
                    // Takes the text after the first colon: "A1:HKD" gives "HKD". Outside en-US
                    // this part is a currency name, because the in combo was built with names.
                    intoTransferAType = this.cmb_Account_intoTransferA.Text.Substring(this.cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                    // This indexes the selected out category, so an empty out-category combo
                    // throws here into the catch.
                    if ((this.cmbCategories_outTransferA.Items[this.cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            // There are two ways to match the in currency. Under en-US the
                            // account's currencyNo is compared directly; in other languages a
                            // CurrencyList entry must have both the chosen name and the account's
                            // currencyNo.
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                // Example: with the in text "A1:HKD", account B2 in HKD that
                                // passes getAvailableCurrencyCash is listed as "B2:HKD", while B3
                                // in USD is not listed.
                                if (((zijin.accountNo != GlobalConstants.baseAccountNo) && (intoTransferAType == zijin.currencyNo)) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                            }
                            else
                            {
                                // The name stored in intoTransferAType is mapped back to the
                                // account's currency through CurrencyList; the base-account and
                                // available-cash tests still apply.
                                foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                                {
                                    if ((((currency.currencyName == intoTransferAType) && (zijin.accountNo != GlobalConstants.baseAccountNo)) && ((currency.currencyNo == zijin.currencyNo) && this.getAvailableCurrencyCash(zijin.accountNo))))
                                    {
                                        this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                    }
                                }
                            }
                        }
                        // INE accounts are matched the same way, but are checked against
                        // baseAccountNoINE.
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                // Here, as in the INE in-transfer loop, baseAccountNoINE replaces
                                // baseAccountNo.
                                if (((zijin.accountNo != GlobalConstants.baseAccountNoINE) && (intoTransferAType == zijin.currencyNo)) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo currency in GlobalValues.CurrencyList)
                                {
                                    if ((((currency.currencyName == intoTransferAType) && (zijin.accountNo != GlobalConstants.baseAccountNoINE)) && ((currency.currencyNo == zijin.currencyNo) && this.getAvailableCurrencyCash(zijin.accountNo))))
                                    {
                                        this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((this.cmbCategories_outTransferA.Items[this.cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                    {
                        // For key cmbCategories_1 the base account is skipped before any naming or
                        // matching.
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                                {
                                    if (GlobalValues.currentLanguage == "en-US")
                                    {
                                        if (currency.currencyNo == zijin.currencyNo)
                                        {
                                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                        }
                                    }
                                    else if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                    }
                                }
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    // Under en-US only the raw currency code and the
                                    // available-cash test decide.
                                    if ((intoTransferAType == zijin.currencyNo) && this.getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                    }
                                    // continue skips the name-based matching below, which applies
                                    // only outside en-US.
                                    continue;
                                }
                                // Matching is by name through CurrencyListStockHK, because the
                                // in-transfer text was built from that list's names.
                                foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                                {
                                    if (((currency.currencyName == intoTransferAType) && (currency.currencyNo == zijin.currencyNo)) && this.getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((this.cmbCategories_outTransferA.Items[this.cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                    {
                        // For key cmbCategories_2, matching works the same way with
                        // CurrencyListStockHK names, and there is no base-account check.
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if ((intoTransferAType == zijin.currencyNo) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                                continue;
                            }
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (((currency.currencyName == intoTransferAType) && (currency.currencyNo == zijin.currencyNo)) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                            }
                        }
                    }
                    else if ((this.cmbCategories_outTransferA.Items[this.cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                    {
                        // Key cmbCategories_3 follows the cmbCategories_2 rules over
                        // ZiJinDataListStockAM.
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                            this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (currency.currencyNo == zijin.currencyNo)
                                    {
                                        this.tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else if (currency.currencyNo == zijin.currencyNo)
                                {
                                    this.tmpAccount = zijin.accountNo + ":" + currency.currencyName;
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if ((intoTransferAType == zijin.currencyNo) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                                continue;
                            }
                            foreach (CurrencyInfo currency in GlobalValues.CurrencyListStockHK)
                            {
                                if (((currency.currencyName == intoTransferAType) && (currency.currencyNo == zijin.currencyNo)) && this.getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    this.cmb_Account_outTransferA.Items.Add(this.tmpAccount);
                                }
                            }
                        }
                    }
                }
                // The first out account is selected when there is any.
                if (this.cmb_Account_outTransferA.Items.Count > 0)
                {
                    this.cmb_Account_outTransferA.SelectedIndex = 0;
                }
                // The exchange tab is removed on every load.
                this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_exchange);
                // When canUseZijinDiaoBo returns false, the account-transfer tab is removed. If
                // exactly one of CanUseFuturesOutFlag and CanUseStockHKAMFlag is set, the other
                // side's list tab is removed and the transfer categories are cut down to that
                // side's value.
                if (!GlobalFunctions.canUseZijinDiaoBo())
                {
                    this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_transferAccount);
                    if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                    {
                        this.tabControl_moneyList.TabPages.Remove(this.tabPage_stockHK);
                        // This pruning works only when the category combo is bound to a
                        // BindingList<ComboboxInfo>; any other data source leaves the categories
                        // untouched.
                        BindingList<ComboboxInfo> oldList = this.cmbCategories_transfer.DataSource as BindingList<ComboboxInfo>;
                        if (oldList != null)
                        {
                            // The loop walks backwards so that RemoveAt does not shift items not
                            // yet checked. With values "0", "1", "2", indices 2 and 1 are removed
                            // and "0" is kept.
                            for (int i = oldList.Count - 1; i >= 0; i--)
                            {
                                if (oldList[i].value != "0")
                                {
                                    oldList.RemoveAt(i);
                                }
                            }
                            this.cmbCategories_transfer.DataSource = oldList;
                        }
                    }
                    else if (!GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseStockHKAMFlag)
                    {
                        // This is the mirror case: the futures list tab is removed and only the
                        // category with value "1" is kept.
                        this.tabControl_moneyList.TabPages.Remove(this.tabPage_futures);
                        BindingList<ComboboxInfo> oldList = this.cmbCategories_transfer.DataSource as BindingList<ComboboxInfo>;
                        if (oldList != null)
                        {
                            for (int i = oldList.Count - 1; i >= 0; i--)
                            {
                                if (oldList[i].value != "1")
                                {
                                    oldList.RemoveAt(i);
                                }
                            }
                            this.cmbCategories_transfer.DataSource = oldList;
                        }
                    }
                }
                // The default trade type is preselected in the transfer and in-transfer category
                // combos unless GlobalFunctions.isNull reports it as empty. This happens after the
                // combos above were filled from the earlier selections.
                if (!GlobalFunctions.isNull(this.DefaultTradeTypeSelectedValue))
                {
                    this.cmbCategories_transfer.SelectedValue = this.DefaultTradeTypeSelectedValue;
                }
                if (!GlobalFunctions.isNull(this.DefaultTradeTypeSelectedValue))
                {
                    this.cmbCategories_intoTransferA.SelectedValue = this.DefaultTradeTypeSelectedValue;
                }
                // The list tab shown is the futures tab for "0" and the stockHK tab for any other
                // value, null included.
                if (this.DefaultTradeTypeSelectedValue == "0")
                {
                    this.tabControl_moneyList.SelectedTab = this.tabPage_futures;
                }
                else
                {
                    this.tabControl_moneyList.SelectedTab = this.tabPage_stockHK;
                }
                // Index 1 opens the transfer page and drops the account-transfer tab; index 3
                // keeps only the account-transfer page of these three; index 7 opens the in-gold
                // page. Other indices leave the tabs and the selection as they are.
                if (this.defaultTabpageIndex == 1)
                {
                    this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_transferAccount);
                    this.tabControl_MoneyApply.SelectedTab = this.tabPage_transfer;
                }
                else if (this.defaultTabpageIndex == 3)
                {
                    // Index 3 removes both the transfer and in-gold pages, so the account-transfer
                    // page is the only one of the three left.
                    this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_transfer);
                    this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_IntoGold);
                    this.tabControl_MoneyApply.SelectedTab = this.tabPage_transferAccount;
                }
                else if (this.defaultTabpageIndex == 7)
                {
                    this.tabControl_MoneyApply.TabPages.Remove(this.tabPage_transferAccount);
                    this.tabControl_MoneyApply.SelectedTab = this.tabPage_IntoGold;
                }
                // showCategories_Transfer runs last, once the categories and tabs are in their
                // final state.
                this.showCategories_Transfer();
            }
            catch (Exception exception)
            {
                // The exception is only logged and not rethrown, so the form stays open with the
                // setup done up to the failing step.
                GlobalFunctions.logException(exception);
            }
        }
    }
}
