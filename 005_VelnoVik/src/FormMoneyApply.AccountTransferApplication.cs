/*
 * Builds and sends fund transfer requests between accounts. Choosing a target account or a source
 * category rebuilds the source account list, choosing a source account shows how much it can
 * transfer, and the apply button sends the request. Accounts come from the shared ZiJin lists by
 * category key: cmbCategories_0 is futures plus INE, cmbCategories_1 Hong Kong stocks,
 * cmbCategories_2 China stocks and cmbCategories_3 US stocks. Each entry reads "account:currency",
 * with a currency code under en-US and a display name otherwise. canTransfer decides which source
 * currencies suit the target. The form field tmpAccount is overwritten at every step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        //出入金管理
        #region 出入金管理

        /// <summary>
        /// 调入币种帐户选择事件
        /// </summary>
        private void cmb_Account_intoTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The switch is logged before any work, so it is recorded even when the rebuild
                // later throws.
                GlobalFunctions.logOperation("出入金管理窗体调入币种帐户切换操作");
                // The amount fields are cleared first. If no source account ends up selected, no
                // stale amount from the previous source remains.
                txt_out_zijin.Text = "";
                lbl_out_zijinValue.Text = "";
                // The DataSource must be cleared before Items.Clear, because Items cannot be
                // changed while a data source is bound.
                cmb_Account_outTransferA.DataSource = null;
                cmb_Account_outTransferA.Items.Clear();
                cmb_Account_outTransferA.Text = null;
                // The target combo text has the form "account:currency". The part after the first
                // colon is the currency: a code under en-US, otherwise a display name. If the text
                // has no colon, IndexOf returns -1 and the whole text becomes the currency.
                string currency = cmb_Account_intoTransferA.Text.Substring(cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                // With no category chosen, the source list stays empty and nothing is selected, so
                // the amount fields stay blank.
                if (cmbCategories_outTransferA.SelectedIndex >= 0)
                {
                    // The category key, not the combo position, picks which account list is
                    // scanned. The cast assumes every category entry is a ComboboxInfo.
                    if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                    {
                        //调出期货
                        //第三方期货账户
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; ++i)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                            // Accounts equal to the futures main account are skipped here, before
                            // a label is built or any check is made.
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                // The label starts as account:code, and the loop below may replace
                                // the code with a display name. For example, account A1 in USD
                                // gives "A1:USD", or under another language "A1:" followed by the
                                // name of the entry whose currencyNo is USD.
                                tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                {
                                    // When no CurrencyList entry matches this account's currency,
                                    // the label shows the currency code.
                                    if (GlobalValues.currentLanguage == "en-US")
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                        }
                                    }
                                    else
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            // The loop has no break, so if several currency
                                            // entries share a code, the last one's name ends up in
                                            // the label.
                                            tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                        }
                                    }
                                }
                                // Under en-US the target currency is already a code, so it goes
                                // straight to canTransfer. In other languages it is a display name
                                // and must first be matched to a code through the currency list.
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    // In this handler, futures and Hong Kong stock accounts are
                                    // also filtered by getAvailableCurrencyCash. The category
                                    // handler below lists them without this check, so the two
                                    // handlers can show different source lists for the same
                                    // selection.
                                    if (canTransfer(currency, zijin) && getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                                else
                                {
                                    // If two currency entries share the same display name and both
                                    // pass canTransfer, the same account is added twice.
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                    {
                                        // Each currency entry whose display name equals the target
                                        // text supplies a code. canTransfer then compares that
                                        // code with the account's own code.
                                        if (item.currencyName == currency && canTransfer(item.currencyNo, zijin) && getAvailableCurrencyCash(zijin.accountNo))
                                        {
                                            cmb_Account_outTransferA.Items.Add(tmpAccount);
                                        }
                                    }
                                }
                            }
                        } 
                        //INE期货账户
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; ++i)
                        {
                            // INE futures accounts get the same labelling as the regular futures
                            // accounts, from CurrencyList.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                // Unlike the list above, there is no explicit baseAccountNo check
                                // here. canTransfer still rejects both main accounts.
                                if (canTransfer(currency, zijin))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                {
                                    // As above, a target display name is turned into codes through
                                    // CurrencyList before canTransfer compares them.
                                    if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                    {
                        //港股账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; ++i)
                        {
                            // Hong Kong stock accounts use CurrencyListStockHK for both their
                            // labels and the name-to-code lookup. The main account is again
                            // skipped by number.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (GlobalValues.currentLanguage == "en-US")
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                        }
                                    }
                                    else
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                        }
                                    }
                                }
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    // Under en-US the target code goes to canTransfer directly,
                                    // and the account must also pass getAvailableCurrencyCash.
                                    if (canTransfer(currency, zijin) && getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                                else
                                {
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                    {
                                        // A display-name target is matched against
                                        // CurrencyListStockHK here, not CurrencyList.
                                        if (item.currencyName == currency && canTransfer(item.currencyNo, zijin) && getAvailableCurrencyCash(zijin.accountNo))
                                        {
                                            cmb_Account_outTransferA.Items.Add(tmpAccount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                    {
                        //中国证券账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; ++i)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                            // China and US stock accounts look up display names in
                            // CurrencyListStockHK, not CurrencyList.
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                // For China and US stock accounts this handler requires an exact
                                // currency code match; the canTransfer currency families are not
                                // used. The category handler uses canTransfer for the same
                                // accounts.
                                if (currency == zijin.currencyNo && getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    // Both conditions must hold: the display name maps to a code,
                                    // and that code equals the account's own code exactly.
                                    if (item.currencyName == currency && item.currencyNo == zijin.currencyNo && getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                    {
                        //美股账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; ++i)
                        {
                            // US stock accounts are handled the same way as the China stock
                            // accounts above: labels from CurrencyListStockHK, an exact currency
                            // match and a cash check, with no main-account filter.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (currency == zijin.currencyNo && getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (item.currencyName == currency && item.currencyNo == zijin.currencyNo && getAvailableCurrencyCash(zijin.accountNo))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    // Selecting the first entry raises the source account's SelectedIndexChanged,
                    // which fills in the transferable amount. With an empty list the amount fields
                    // stay blank from the reset above.
                    if (cmb_Account_outTransferA.Items.Count > 0)
                    {
                        cmb_Account_outTransferA.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception, such as a category entry that is not a ComboboxInfo, is logged.
                // Entries added before the failure stay in the list, and no entry is selected.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 调出资金账户类别选择事件
        /// </summary>
        private void cmbCategories_outTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The category switch rebuilds the same source list as the target handler, from
                // the current target currency.
                GlobalFunctions.logOperation("出入金管理窗体调出资金账户类别切换操作");
                cmb_Account_outTransferA.DataSource = null;
                cmb_Account_outTransferA.Items.Clear();
                cmb_Account_outTransferA.Text = null;
                txt_out_zijin.Text = "";
                lbl_out_zijinValue.Text = "";
                // The currency comes from the target combo, so the source list always follows the
                // target already chosen.
                string currency = cmb_Account_intoTransferA.Text.Substring(cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                // This bound check prevents indexing outside Items. The target-account handler
                // checks only the lower bound.
                if (cmbCategories_outTransferA.SelectedIndex >= 0 && cmbCategories_outTransferA.SelectedIndex < cmbCategories_outTransferA.Items.Count)
                {
                    // Futures accounts are not skipped by number here and need no cash check.
                    // canTransfer alone keeps both main accounts out.
                    if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_0")
                    {
                        //期货账户
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; ++i)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (canTransfer(currency, zijin))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                {
                                    if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                        // INE futures accounts are appended after the regular futures accounts
                        // under the same category.
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; ++i)
                        {
                            // INE accounts get the same canTransfer-only filter as the regular
                            // futures accounts above.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (canTransfer(currency, zijin))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                {
                                    if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_1")
                    {
                        //港股账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; ++i)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                            // Hong Kong stock accounts still skip the main account by number
                            // before canTransfer runs.
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (GlobalValues.currentLanguage == "en-US")
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                        }
                                    }
                                    else
                                    {
                                        if (item.currencyNo == zijin.currencyNo)
                                        {
                                            tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                        }
                                    }
                                }
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (canTransfer(currency, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                                else
                                {
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                    {
                                        if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                        {
                                            cmb_Account_outTransferA.Items.Add(tmpAccount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_2")
                    {
                        //中国证券账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; ++i)
                        {
                            // China stock accounts go through canTransfer here. For example, a
                            // target of HKD-HKFE also admits an account in HKD.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (canTransfer(currency, zijin))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    else if ((cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key == "cmbCategories_3")
                    {
                        //美股账户
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; ++i)
                        {
                            // US stock accounts likewise use canTransfer here, with no cash check
                            // and no main-account filter of their own.
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (item.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + item.currencyName;
                                    }
                                }
                            }
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                if (canTransfer(currency, zijin))
                                {
                                    cmb_Account_outTransferA.Items.Add(tmpAccount);
                                }
                            }
                            else
                            {
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (item.currencyName == currency && canTransfer(item.currencyNo, zijin))
                                    {
                                        cmb_Account_outTransferA.Items.Add(tmpAccount);
                                    }
                                }
                            }
                        }
                    }
                    // Selecting the first entry passes control to OutCurrency_SelectedIndexChanged
                    // through the source combo's event, which fills in the amount.
                    if (cmb_Account_outTransferA.Items.Count > 0)
                    {
                        cmb_Account_outTransferA.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exp)
            {
                // On failure the exception is logged, and the source list keeps whatever was added
                // before it.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 判断资金账户的币种是否可以调拨
        /// </summary>
        private bool canTransfer(string tmp, ZiJinInfo zijin)
        {
            // Returns true when the two codes are identical or sit in the same family: HKD with
            // HKD-HKFE; USD with USD-HKFE and INE-USD; RMB with RMB-HKFE and INE-RMB. Even on a
            // match, the futures main account (baseAccountNo) and the INE main account
            // (baseAccountNoINE) never qualify as a source.
            if (tmp == zijin.currencyNo || ((tmp == "HKD" || tmp == "HKD-HKFE") && (zijin.currencyNo == "HKD" || zijin.currencyNo == "HKD-HKFE")) || ((tmp == "USD" || tmp == "USD-HKFE" || tmp == "INE-USD") && (zijin.currencyNo == "USD" || zijin.currencyNo == "USD-HKFE" || zijin.currencyNo == "INE-USD")) || ((tmp == "RMB" || tmp == "RMB-HKFE" || tmp == "INE-RMB") && (zijin.currencyNo == "RMB" || zijin.currencyNo == "RMB-HKFE" || zijin.currencyNo == "INE-RMB")))
            {
                // The currency check comes first, so a main account whose currency matches is
                // still rejected here.
                if (zijin.accountNo != GlobalConstants.baseAccountNo && zijin.accountNo != GlobalConstants.baseAccountNoINE)
                {
                    return true;
                }
            }
            // A code outside the listed families matches only itself. For example, "EUR" against
            // "EUR" falls into the first test, while "USD" against "HKD" reaches this false.
            return false;
        }

        /// <summary>
        /// 调出币种帐号选择事件
        /// </summary>
        private void cmb_Account_outTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler only forwards, so the event and any outside caller both run the same
            // calculation.
            OutCurrency_SelectedIndexChanged();
        }

        /// <summary>
        /// Public so the amount can be recomputed from outside the event, for example after account
        /// data is refreshed.
        /// </summary>
        public void OutCurrency_SelectedIndexChanged()
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体调出币种帐户切换操作");
                // The amounts are blanked first, so every early return or caught exception leaves
                // them empty rather than showing the previous account's value.
                txt_out_zijin.Text = "";
                lbl_out_zijinValue.Text = "";
                int index = cmb_Account_outTransferA.Text.IndexOf(":");
                // With no colon (IndexOf -1) or a colon in first position (index 0), there is no
                // account number to look up. The method returns, leaving both amount fields empty.
                if (index <= 0)
                {
                    return;
                }
                else
                {
                    // tmpAccount now holds only the account number, which the loops below compare
                    // with accountNo.
                    tmpAccount = cmb_Account_outTransferA.Text.Substring(0, index);
                }
                // This assumes a category is selected. With SelectedIndex -1 the indexer throws,
                // and the exception is logged by the catch below.
                string key = (cmbCategories_outTransferA.Items[cmbCategories_outTransferA.SelectedIndex] as ComboboxInfo).key;
                //期货帐号的可调拨资金不超过主账号的可用资金
                if (key == "cmbCategories_0")
                {
                    // An empty futures list leaves both amount fields empty.
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        // FirstOrDefault gives null when the main account is missing from the
                        // list. What getCanTransferMoneyFutures does with null is decided inside
                        // that method.
                        decimal basecashIpt = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                        // A negative main-account balance becomes 0, which caps every transferable
                        // amount at 0.
                        if (basecashIpt < 0)
                            basecashIpt = 0;
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; ++i)
                        {
                            ZiJinInfo zijin2 = GlobalValues.ZiJinDataList[i];
                            // The main account never gets an amount. Choosing it leaves the fields
                            // empty.
                            if (tmpAccount == zijin2.accountNo && zijin2.accountNo != GlobalConstants.baseAccountNo)
                            {

                                string cashIpt = "";
                                decimal cash = GlobalFunctions.getCanTransferMoneyFutures(zijin2);
                                // A negative transferable amount is shown as 0, not as a negative
                                // value.
                                if (cash < 0)
                                    cash = 0;
                                // Both sides are compared in the main account's currency. When the
                                // converted amount is larger, the cap is converted back with
                                // basecashIpt / currencyRate. For example, a rate of 7.8 and a
                                // main balance of 780 cap the source at 100.00. A currencyRate of
                                // 0 makes that division throw, and the exception is logged.
                                if (GlobalFunctions.transferMoneyToBase(cash.ToString(), zijin2.currencyRate) > basecashIpt)
                                {
                                    cashIpt = GlobalFunctions.getFormatMoney((basecashIpt / zijin2.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    // When the converted amount is within the cap, the account's
                                    // own transferable cash is shown, rounded by getFormatMoney to
                                    // 2 decimals.
                                    cashIpt = GlobalFunctions.getFormatMoney(cash.ToString(), 2);
                                }
                                // The text box and the label get the same formatted text, and the
                                // label keeps the value that was computed.
                                txt_out_zijin.Text = GlobalFunctions.getTextFomatting(cashIpt);
                                lbl_out_zijinValue.Text = txt_out_zijin.Text;
                                // The search stops at the first account whose number matches.
                                break;
                            }
                        }
                        // INE accounts are checked against the futures main-account cap computed
                        // above from ZiJinDataList, not against an INE main account. Without a
                        // break between the loops, a matching account in both lists makes the INE
                        // amount overwrite the first.
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; ++i)
                        {
                            ZiJinInfo zijin2 = GlobalValues.ZiJinDataINEList[i];
                            // INE entries skip only the INE main account, baseAccountNoINE. Their
                            // cap is still the basecashIpt computed above.
                            if (tmpAccount == zijin2.accountNo && zijin2.accountNo != GlobalConstants.baseAccountNoINE)
                            {

                                string cashIpt = "";
                                decimal cash = GlobalFunctions.getCanTransferMoneyFutures(zijin2);
                                if (cash < 0)
                                    cash = 0;
                                if (GlobalFunctions.transferMoneyToBase(cash.ToString(), zijin2.currencyRate) > basecashIpt)
                                {
                                    cashIpt = GlobalFunctions.getFormatMoney((basecashIpt / zijin2.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    cashIpt = GlobalFunctions.getFormatMoney(cash.ToString(), 2);
                                }
                                txt_out_zijin.Text = GlobalFunctions.getTextFomatting(cashIpt);
                                lbl_out_zijinValue.Text = txt_out_zijin.Text;
                                break;
                            }
                        }
                    }
                }
                else if (key == "cmbCategories_1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        // The Hong Kong cap is the Hong Kong main account's transferable amount
                        // from getCanTransferMoneyStockHK, with negatives raised to 0 as for
                        // futures.
                        decimal basecashIpt = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                        if (basecashIpt < 0)
                            basecashIpt = 0;


                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; ++i)
                        {
                            ZiJinInfo zijin2 = GlobalValues.ZiJinDataListStockHK[i];
                            // The main account is skipped before the number is compared, so
                            // choosing it shows no amount.
                            if (zijin2.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (tmpAccount == zijin2.accountNo)
                            {

                                string cashIpt = "";
                                decimal cash = GlobalFunctions.getCanTransferMoneyStockHK(zijin2);
                                if (cash < 0)
                                    cash = 0;
                                //如果该帐号查询出来的额度大于主账号的可用总资金。则额度以主账号的资金为准
                                if (GlobalFunctions.transferMoneyToBase(cash.ToString(), zijin2.currencyRate) > basecashIpt)
                                {
                                    // Same cap as for futures. The amount is limited to the main
                                    // account's balance divided by this account's rate.
                                    cashIpt = GlobalFunctions.getFormatMoney((basecashIpt / zijin2.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    cashIpt = GlobalFunctions.getFormatMoney(cash.ToString(), 2);
                                }
                                txt_out_zijin.Text = GlobalFunctions.getTextFomatting(cashIpt);
                                lbl_out_zijinValue.Text = txt_out_zijin.Text;
                                break;
                            }
                        }
                    }
                }
                else if (key == "cmbCategories_2")
                {
                    // China and US stock accounts get no main-account cap or negative clamp. The
                    // amount is shown raw, without getFormatMoney to 2 decimals.
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; ++i)
                        {
                            ZiJinInfo zijin2 = GlobalValues.ZiJinDataListStockCN[i];
                            if (tmpAccount == zijin2.accountNo)
                            {
                                string cashIpt = GlobalFunctions.getCanTransferMoneyStockHK(zijin2).ToString();
                                txt_out_zijin.Text = GlobalFunctions.getTextFomatting(cashIpt);
                                lbl_out_zijinValue.Text = txt_out_zijin.Text;
                                break;
                            }
                        }
                    }
                }
                else if (key == "cmbCategories_3")
                {
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; ++i)
                        {
                            ZiJinInfo zijin2 = GlobalValues.ZiJinDataListStockAM[i];
                            // US stock accounts also take their amount from
                            // getCanTransferMoneyStockHK, shown as raw text with no cap.
                            if (tmpAccount == zijin2.accountNo)
                            {
                                string cashIpt = GlobalFunctions.getCanTransferMoneyStockHK(zijin2).ToString();
                                txt_out_zijin.Text = GlobalFunctions.getTextFomatting(cashIpt);
                                lbl_out_zijinValue.Text = txt_out_zijin.Text;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception, such as a category index of -1, leaves both amount fields blank
                // and is logged.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 发起出入金申请
        /// </summary>
        private void btn_Application_transferA_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体资金调拨申请按钮操作");
                // This is set before validation, so it stays true even when checkTransferAData
                // rejects the input.
                isRefresh = true;
                // Nothing is sent unless checkTransferAData passes. Failed checks leave the form
                // as it was.
                if (checkTransferAData())
                {
                    NetInfo pna = new NetInfo();
                    // The message is a TransferMoney command sent for the current user. The
                    // request body goes into infoT further down.
                    pna.code = CommandCode.TransferMoney;
                    pna.clientNo = GlobalValues.CurrentUser;
                    requestTransferMoney inquiry = new requestTransferMoney();

                    // transferType and currOptionType are set only for categories 0 and 1. For
                    // categories 2 and 3 they keep whatever values they had before.
                    if ((cmbCategories_outTransferA.SelectedItem as ComboboxInfo).key == "cmbCategories_0")
                    {
                        inquiry.transferType = "1";
                        currOptionType = 0;
                    }
                    else if ((cmbCategories_outTransferA.SelectedItem as ComboboxInfo).key == "cmbCategories_1")
                    {
                        inquiry.transferType = "2";
                        currOptionType = 1;
                    }

                    // outType is the source category's ComboboxInfo value. GetUserIdByUserType
                    // also turns it into the source user id below.
                    inquiry.outType = (cmbCategories_outTransferA.SelectedItem as ComboboxInfo).value;
                    // Account number is the text before the first colon. A missing colon makes
                    // Substring throw, and the exception is logged without sending.
                    inquiry.outAccountNo = cmb_Account_outTransferA.Text.Substring(0, cmb_Account_outTransferA.Text.IndexOf(":"));
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        // Under en-US the text after the colon is already a code and is sent as it
                        // is.
                        inquiry.outCurrencyNo = cmb_Account_outTransferA.Text.Substring(cmb_Account_outTransferA.Text.IndexOf(":") + 1);
                    }
                    else
                    {
                        string currency = cmb_Account_outTransferA.Text.Substring(cmb_Account_outTransferA.Text.IndexOf(":") + 1);
                        // In non-English languages the display name is mapped back to a code. The
                        // futures list is tried first, then the Hong Kong stock list. If neither
                        // matches, the raw text is sent as the currency code.
                        foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                        {
                            if (item.currencyName == currency)
                            {
                                // The first name match wins, and break stops the scan there.
                                inquiry.outCurrencyNo = item.currencyNo;
                                break;
                            }
                        }
                        // These string.IsNullOrEmpty checks assume a new requestTransferMoney
                        // starts with empty currency fields.
                        if (string.IsNullOrEmpty(inquiry.outCurrencyNo))
                        {
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (item.currencyName == currency)
                                {
                                    inquiry.outCurrencyNo = item.currencyNo;
                                    break;
                                }
                            }
                        }
                        if (string.IsNullOrEmpty(inquiry.outCurrencyNo))
                        {
                            // If neither list knows the display name, the raw text after the colon
                            // is sent.
                            inquiry.outCurrencyNo = cmb_Account_outTransferA.Text.Substring(cmb_Account_outTransferA.Text.IndexOf(":") + 1);
                        }
                    }
                    // The amount sent is read from txt_Into_zijin. The computed available amount
                    // is shown in txt_out_zijin.
                    inquiry.outMoney = GlobalFunctions.PaseDecimal(txt_Into_zijin.Text);
                    // The source user id is looked up from the source category value, not from the
                    // account number.
                    inquiry.outUserId = GlobalFunctions.GetUserIdByUserType(inquiry.outType);
                    // The target side is filled the same way as the source: type from the target
                    // category, account before the colon, currency after it.
                    inquiry.inType = (cmbCategories_intoTransferA.SelectedItem as ComboboxInfo).value;
                    // A target entry without a colon makes this Substring throw, and the exception
                    // is logged, so nothing is sent.
                    inquiry.inAccountNo = cmb_Account_intoTransferA.Text.Substring(0, cmb_Account_intoTransferA.Text.IndexOf(":"));
                    if (GlobalValues.currentLanguage == "en-US")
                    {
                        inquiry.inCurrencyNo = cmb_Account_intoTransferA.Text.Substring(cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                    }
                    else
                    {
                        string currency = cmb_Account_intoTransferA.Text.Substring(cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                        // A target display name is looked up first in CurrencyList, then in
                        // CurrencyListStockHK, and finally falls back to the raw text.
                        foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                        {
                            if (item.currencyName == currency)
                            {
                                inquiry.inCurrencyNo = item.currencyNo;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(inquiry.inCurrencyNo))
                        {
                            foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                            {
                                if (item.currencyName == currency)
                                {
                                    inquiry.inCurrencyNo = item.currencyNo;
                                    break;
                                }
                            }
                        }
                        if (string.IsNullOrEmpty(inquiry.inCurrencyNo))
                        {
                            inquiry.inCurrencyNo = cmb_Account_intoTransferA.Text.Substring(cmb_Account_intoTransferA.Text.IndexOf(":") + 1);
                        }
                    }
                    // The target user id comes from the target category value, the same way as the
                    // source user id.
                    inquiry.inUserId = GlobalFunctions.GetUserIdByUserType(inquiry.inType);
                    // The note is sent exactly as typed.
                    inquiry.memo = txt_Notes_transferA.Text;
                    // The whole request is flattened into one string here. No field can change
                    // after this line.
                    pna.infoT = inquiry.MyToString();
                    InfoData data = new InfoData();
                    data.Info = pna;
                    data.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                    // The request is handed to InfoHandler as a TPOS_CMD command, with the request
                    // body serialized by MyToString.
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception exp)
            {
                // Any exception, including one from the Substring calls above, stops before
                // InfoHandler is called, so no request goes out. It is only logged.
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
    }
}
