/*
 * Builds money-application requests from this form and sends them out, and keeps the amount fields
 * and available-balance labels in step with what the user enters. The two click handlers read the
 * category combo, the active tab, the button captions and the BOC radio to fill a MoneyApplyInfo.
 * They serialize it into a NetInfo, put a display copy at the front of a global list, and raise
 * InfoHandler with either the BOC or the normal transfer request type. zdButton2_Click also
 * compares the requested amount with the available amount held in label6 or lbl_stock_money, and
 * cmb_Currency_New_SelectedIndexChanged is the handler here that fills label6. The Leave handlers
 * reformat typed amounts and show them in uppercase form. The handlers share isRefresh,
 * currOptionType and tmpAccount on the form, plus the GlobalValues lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using BaseLib.Bean;
using FenneLio;
using BaseLib.bean;

namespace VelnoVik
{
    public partial class FormStockMoney : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Submits a money application without the available-balance check that zdButton2_Click
        /// applies. A failure before the InfoHandler call means no request is raised, though a
        /// display record already inserted stays in its list.
        /// </summary>
        private void zdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体转帐申请按钮操作");
                // Set before validation, so isRefresh stays true even when checkTransferData
                // rejects the input.
                isRefresh = true;
                // This handler clears the previous message only when the money-list tab is active.
                if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                {
                    label_transferMsg.Text = "";
                }
                // checkTransferData gates everything: when it returns false, nothing is built,
                // stored or sent.
                if (checkTransferData())
                {
                    NetInfo push = new NetInfo();
                    // The as-cast gives null when the selected item is not a ComboboxInfo, and the
                    // .key access then throws; the catch below logs it.
                    if ((cmbCategories_transfer.SelectedItem as ComboboxInfo).key == "cmbCategories_0")
                    {
                        // Remembers on the form that the last submission took the cmbCategories_0
                        // path; the value does not travel in the request.
                        currOptionType = 0;
                        push.code = CommandCode.MoneyApply;
                        push.clientNo = FormTradeFutures.userType;
                        MoneyApplyInfo info = new MoneyApplyInfo();
                        info.clientNo = GlobalValues.CurrentUserFutures;
                        // The fixed codes "C" and "A" are sent as they are and are also turned
                        // into display text by getInMethodByCode and getMoneyUsingByCode below.
                        info.inMethod = "C";
                        info.moneyUsing = "A";
                        if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                        {
                            info.type = "I";
                            // Commas are stripped before parsing, so text such as "1,234.50" is
                            // parsed as "1234.50".
                            info.money = GlobalFunctions.PaseDecimal((txtMoney.Text).Replace(",", ""));
                            info.memo = zdTextBoxBack1.Text;
                            // The currency part is the text after the first ':'. When there is no
                            // ':', IndexOf gives -1 and the whole text is used, so "2:USD" gives
                            // "USD" and "USD" stays "USD". For en-US that suffix is sent directly
                            // as the currency number; other languages treat it as a currency name.
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                info.currencyNo = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string CurrencyName = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                                // For this category the name is looked up in CurrencyList first
                                // and then in CurrencyListStockHK; the first entry with the same
                                // name supplies currencyNo.
                                foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                {
                                    if (item.currencyName == CurrencyName)
                                    {
                                        info.currencyNo = item.currencyNo;
                                        break;
                                    }
                                }
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                    {
                                        if (item.currencyName == CurrencyName)
                                        {
                                            info.currencyNo = item.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                // If neither list knows the name, the raw suffix is sent as the
                                // currency number.
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    info.currencyNo = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                                }
                            }
                        }
                        // The request text is fixed here; the display record below reads the same
                        // info values but is built separately.
                        push.infoT = info.MyToString();

                        MoneyApplyDisplayInfo infoT = new MoneyApplyDisplayInfo();
                        // The display row is stamped with the local time at submission.
                        infoT.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                        // Each new row starts with the status mapped from code "S" and an empty
                        // sequenceNo.
                        infoT.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                        infoT.clientNo = info.clientNo;
                        infoT.currencyNo = info.currencyNo;
                        // The bank and name fields come from the form's text boxes rather than
                        // from info, so the row shows whatever those boxes hold at submit time.
                        infoT.inAccountNo = txt_Into_Account.Text;
                        infoT.inBankName = txt_Into_Bankname.Text;
                        infoT.inMethod = GlobalFunctions.getInMethodByCode(info.inMethod);
                        infoT.memo = info.memo;
                        // The amount is formatted to GlobalValues.moneyDotLen decimals by
                        // getFormatMoney and parsed back before it is shown.
                        infoT.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(info.money.ToString(), GlobalValues.moneyDotLen));
                        infoT.moneyUsing = GlobalFunctions.getMoneyUsingByCode(info.moneyUsing);
                        infoT.outAccountNo = txt_Out_Account.Text;
                        infoT.outBankName = txt_Out_Bankname.Text;
                        infoT.outUserName = txt_CustomerName.Text;
                        infoT.sequenceNo = "";
                        infoT.type = GlobalFunctions.getInOutTypeByCode(info.type);
                        // Inserting at index 0 keeps the newest application first in
                        // moneyApplyDataList.
                        GlobalValues.moneyApplyDataList.Insert(0, infoT);
                    }
                    else if ((cmbCategories_transfer.SelectedItem as ComboboxInfo).key == "cmbCategories_1")
                    {
                        // The cmbCategories_1 path uses the StockHK user type, the StockHK client
                        // and, further down, the StockHK display list.
                        currOptionType = 1;
                        push.code = CommandCode.MoneyApply;
                        push.clientNo = FormTradeStockHK.userType;
                        MoneyApplyInfo info = new MoneyApplyInfo();
                        info.clientNo = GlobalValues.CurrentUserStockHK;
                        info.inMethod = "C";
                        info.moneyUsing = "A";
                        // On the transfer tab this category sends type "O" with the amount from
                        // txt_Funding and the currency from cmb_Currency; on the money-list tab it
                        // sends "I" from the stock fields.
                        if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                        {
                            info.type = "O";
                            info.money = GlobalFunctions.PaseDecimal((txt_Funding.Text).Replace(",", ""));
                            info.memo = txt_Notes_Transfer.Text;
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                info.currencyNo = cmb_Currency.Text.Substring(cmb_Currency.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string CurrencyName = cmb_Currency.Text.Substring(cmb_Currency.Text.IndexOf(":") + 1);
                                // The lookup order is reversed here: CurrencyListStockHK first,
                                // then CurrencyList, so a name found in both resolves to the
                                // StockHK number.
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (item.currencyName == CurrencyName)
                                    {
                                        info.currencyNo = item.currencyNo;
                                        break;
                                    }
                                }
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                    {
                                        if (item.currencyName == CurrencyName)
                                        {
                                            info.currencyNo = item.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    info.currencyNo = cmb_Currency.Text.Substring(cmb_Currency.Text.IndexOf(":") + 1);
                                }
                            }
                            // The BOC details are added only when the BOC radio is checked.
                            // Items[SelectedIndex] throws when nothing is selected (index -1), and
                            // the catch logs it.
                            if (rdo_BOCTransfer.Checked)
                            {
                                info.transferMethod = (MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex] as ComboboxInfo).value;
                                info.validDate = DateTime.Now.ToString("yyyy-MM-dd");
                                // Writes the chosen bank account and its holder name into the form
                                // before the display record is built, so the row shows them as
                                // outAccountNo and outUserName. cmb_Bank.SelectedItem must be a
                                // BankInfo, or the .name access throws.
                                txt_Out_Account.Text = cmb_Bank.Text;
                                txt_CustomerName.Text = (cmb_Bank.SelectedItem as BankInfo).name;
                                info.outAccountNo = cmb_Bank.Text;
                            }
                        }
                        else if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                        {
                            info.type = "I";
                            // The stock amount field, like txtMoney, has its commas removed before
                            // parsing.
                            info.money = GlobalFunctions.PaseDecimal((txt_stock_Money.Text).Replace(",", ""));
                            info.memo = txt_stockNotes_Transfer.Text;
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                info.currencyNo = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                // Same currency resolution as on the transfer tab, read from
                                // cmb_stock_biType, with StockHK names checked first.
                                string CurrencyName = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                                foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                {
                                    if (item.currencyName == CurrencyName)
                                    {
                                        info.currencyNo = item.currencyNo;
                                        break;
                                    }
                                }
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                    {
                                        if (item.currencyName == CurrencyName)
                                        {
                                            info.currencyNo = item.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(info.currencyNo))
                                {
                                    info.currencyNo = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                                }
                            }
                        }
                        push.infoT = info.MyToString();
                        {
                            MoneyApplyDisplayInfo infoT = new MoneyApplyDisplayInfo();
                            infoT.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                            infoT.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                            infoT.clientNo = info.clientNo;
                            infoT.currencyNo = info.currencyNo;
                            infoT.inAccountNo = txt_Into_Account.Text;
                            infoT.inBankName = txt_Into_Bankname.Text;
                            infoT.inMethod = GlobalFunctions.getInMethodByCode(info.inMethod);
                            infoT.memo = info.memo;
                            infoT.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(info.money.ToString(), GlobalValues.moneyDotLen));
                            infoT.moneyUsing = GlobalFunctions.getMoneyUsingByCode(info.moneyUsing);
                            infoT.outAccountNo = txt_Out_Account.Text;
                            infoT.outBankName = txt_Out_Bankname.Text;
                            infoT.outUserName = txt_CustomerName.Text;
                            infoT.sequenceNo = "";
                            infoT.type = GlobalFunctions.getInOutTypeByCode(info.type);
                            GlobalValues.moneyApplyDataListStockHK.Insert(0, infoT);
                        }
                    }

                    // The request type depends only on the tab and the radio, not on the category.
                    // Transfer tab with the BOC radio checked gives TransferMoney_BOC_RequestInfo;
                    // every other case gives TransferMoney_Send_RequestInfo. Both wrap push in
                    // InfoData and raise it with this form as sender.
                    if (tabControl_MoneyApply.SelectedTab == tabPage_transfer && rdo_BOCTransfer.Checked == true)
                    {//转账中行
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.TransferMoney_BOC_RequestInfo;
                        data.Info = push;
                        InfoHandler(this, new InfoEvent(data));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                        data.Info = push;
                        InfoHandler(this, new InfoEvent(data));
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; this handler shows the user no message.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills label6 (and txt_Account on the INE path) with the amount that can be moved for the
        /// account picked in cmb_Currency_New. zdButton2_Click later reads label6 as the available
        /// amount for its page-0 check.
        /// </summary>
        private void cmb_Currency_New_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(GlobalValues.ZiJinDataList.Count>0)
                {
                    GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));

                    string currentValue = "";
                    // The selected value is read only on the money-list tab. On any other tab
                    // currentValue stays "", and the return leaves the whole method, so the INE
                    // block below is skipped as well.
                    if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                    {
                        currentValue = cmb_Currency_New.SelectedValue.ToString();
                    }
                    if (currentValue == "") return;

                    if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                    {
                        // tmpAccount is a form field, so the INE block below uses it even when
                        // ZiJinDataList is empty. In that case it keeps the value from an earlier
                        // selection.
                        tmpAccount = cmb_Currency_New.SelectedValue.ToString();
                    }
                    // There is no break, so if several non-base records share the selected account
                    // number, the last one sets label6.
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo ziJinData = GlobalValues.ZiJinDataList[i];
                        // The base account is skipped; only the selected sub-account sets the
                        // label.
                        if (tmpAccount == ziJinData.accountNo && ziJinData.accountNo!=GlobalConstants.baseAccountNo)
                        {
                            decimal canTransferMoney = GlobalFunctions.getCanTransferMoneyFutures(ziJinData);
                            label6.Text = canTransferMoney.ToString();
                        }
                    }
                }
                // This block runs after the futures block, so when both lists hold the selected
                // account, label6 ends up with the INE value.
                if(GlobalValues.ZiJinDataINEList.Count>0)
                {
                    // FirstOrDefault gives null when there is no base-account record, and the
                    // member access then throws into the catch. A negative base amount is treated
                    // as zero, which makes every capped result zero.
                    decimal baseFCashCanCashOut = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo).FCanCashOut.Decimal();
                    if (baseFCashCanCashOut < 0) baseFCashCanCashOut = 0;
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo ziJinData = GlobalValues.ZiJinDataINEList[i];
                        if (tmpAccount == ziJinData.accountNo && ziJinData.accountNo != GlobalConstants.baseAccountNo)
                        {
                            string canCashOutMoney = "";
                            decimal fCanCashOut = ziJinData.FCanCashOut.Decimal();
                            // The sub-account amount is converted with its currencyRate and
                            // compared with the base cap. If the converted value is larger, the
                            // cap divided by the rate is shown instead, for example a cap of 5000
                            // at rate 7 gives 5000/7, formatted with 2 decimals. Otherwise the
                            // sub-account's own amount is shown with 2 decimals.
                            if (GlobalFunctions.transferMoneyToBase(fCanCashOut.ToString(), ziJinData.currencyRate) > baseFCashCanCashOut)
                            {
                                canCashOutMoney = GlobalFunctions.getFormatMoney((baseFCashCanCashOut / ziJinData.currencyRate).ToString(), 2);
                            }
                            else
                            {
                                canCashOutMoney = GlobalFunctions.getFormatMoney(fCanCashOut.ToString(), 2);
                            }
                            txt_Account.Text = GlobalFunctions.getTextFomatting(canCashOutMoney);
                            // label6 mirrors the formatted text. The break keeps the first
                            // matching INE record, unlike the loop above.
                            label6.Text = txt_Account.Text;
                            break;
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Submits a money application like zdButton1_Click, but first requires the requested
        /// amount not to exceed the displayed available amount. For cmbCategories_0 it picks the
        /// direction by comparing button captions with localized texts.
        /// </summary>
        private void zdButton2_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体转帐申请按钮操作");
                isRefresh = true;
                decimal canCashOutMoney = 0;
                decimal transferMoney = 0;

                // Unlike zdButton1_Click, the message is cleared when the transfer tab is active.
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    label_transferMsg.Text = "";
                }
                // The amounts come from the tabControl_moneyList page: page 0 uses label6 and
                // txtMoney, page 1 uses lbl_stock_money and txt_stock_Money. On any other page
                // both stay 0, so the comparison below passes.
                if (tabControl_moneyList.SelectedPageIndex == 0)
                {
                    canCashOutMoney = (label6.Text).Replace(",", "").Decimal();
                    transferMoney = (txtMoney.Text).Replace(",", "").Decimal();
                }
                if (tabControl_moneyList.SelectedPageIndex == 1)
                {
                    canCashOutMoney = (lbl_stock_money.Text).Replace(",", "").Decimal();
                    transferMoney = (txt_stock_Money.Text).Replace(",", "").Decimal();
                }
            if (checkTransferData())
            {
                    // Equal amounts are allowed. An available "1,000.00" against a requested
                    // "1,000.00" proceeds, while a request for "1,200.00" shows the message
                    // instead.
                    if (canCashOutMoney >= transferMoney)
                    {
                        NetInfo push = new NetInfo();
                        if ((cmbCategories_transfer.SelectedItem as ComboboxInfo).key == "cmbCategories_0")
                        {
                            currOptionType = 0;
                            push.code = CommandCode.MoneyApply;
                            push.clientNo = FormTradeFutures.userType;
                            MoneyApplyInfo info = new MoneyApplyInfo();
                            info.clientNo = GlobalValues.CurrentUserFutures;
                            info.inMethod = "C";
                            info.moneyUsing = "A";
                            // The direction comes from the button captions. btn_Out_Money showing
                            // the transfer-tab text gives "O" with a currency lookup and optional
                            // BOC data; otherwise btn_JoinMoney showing the into-gold text gives
                            // "I".
                            if (btn_Out_Money.Text == GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_transfer"))
                            {
                                info.type = "O";
                                info.money = GlobalFunctions.PaseDecimal((txtMoney.Text).Replace(",", ""));
                                info.memo = zdTextBoxBack1.Text;
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    info.currencyNo = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                                }
                                else
                                {
                                    string CurrencyName = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                                    // CurrencyList is checked before CurrencyListStockHK, the same
                                    // order as the cmbCategories_0 path in zdButton1_Click.
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                    {
                                        if (item.currencyName == CurrencyName)
                                        {
                                            info.currencyNo = item.currencyNo;
                                            break;
                                        }
                                    }
                                    if (String.IsNullOrEmpty(info.currencyNo))
                                    {
                                        foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                        {
                                            if (item.currencyName == CurrencyName)
                                            {
                                                info.currencyNo = item.currencyNo;
                                                break;
                                            }
                                        }
                                    }
                                    if (String.IsNullOrEmpty(info.currencyNo))
                                    {
                                        info.currencyNo = cmb_Currency_New.Text.Substring(cmb_Currency_New.Text.IndexOf(":") + 1);
                                    }
                                }
                                if (rdo_BOCTransfer.Checked)
                                {
                                    // Same BOC data as in zdButton1_Click: the method value,
                                    // today's date in yyyy-MM-dd form and the bank account copied
                                    // into the form and the request.
                                    info.transferMethod = (MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex] as ComboboxInfo).value;
                                    info.validDate = DateTime.Now.ToString("yyyy-MM-dd");
                                    txt_Out_Account.Text = cmb_Bank.Text;
                                    txt_CustomerName.Text = (cmb_Bank.SelectedItem as BankInfo).name;
                                    info.outAccountNo = cmb_Bank.Text;
                                }
                            }
                            else if (btn_JoinMoney.Text == GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_IntoGold"))
                            {
                                // The "I" path here sets only type, amount and memo; it does no
                                // currency lookup and adds no BOC data.
                                info.type = "I";
                                info.money = GlobalFunctions.PaseDecimal((txtMoney.Text).Replace(",", ""));
                                info.memo = zdTextBoxBack1.Text;
                            }
                            push.infoT = info.MyToString();


                            MoneyApplyDisplayInfo infoT = new MoneyApplyDisplayInfo();
                            infoT.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                            infoT.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                            infoT.clientNo = info.clientNo;
                            infoT.currencyNo = info.currencyNo;
                            infoT.inAccountNo = txt_Into_Account.Text;
                            infoT.inBankName = txt_Into_Bankname.Text;
                            infoT.inMethod = GlobalFunctions.getInMethodByCode(info.inMethod);
                            infoT.memo = info.memo;
                            infoT.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(info.money.ToString(), GlobalValues.moneyDotLen));
                            infoT.moneyUsing = GlobalFunctions.getMoneyUsingByCode(info.moneyUsing);
                            infoT.outAccountNo = txt_Out_Account.Text;
                            infoT.outBankName = txt_Out_Bankname.Text;
                            infoT.outUserName = txt_CustomerName.Text;
                            infoT.sequenceNo = "";
                            infoT.type = GlobalFunctions.getInOutTypeByCode(info.type);
                            // The newest futures application goes first in moneyApplyDataList.
                            GlobalValues.moneyApplyDataList.Insert(0, infoT);
                        }//end of cmbCategories_0
                        else if ((cmbCategories_transfer.SelectedItem as ComboboxInfo).key == "cmbCategories_1")
                        {
                            currOptionType = 1;
                            push.code = CommandCode.MoneyApply;
                            push.clientNo = FormTradeStockHK.userType;
                            MoneyApplyInfo info = new MoneyApplyInfo();
                            info.clientNo = GlobalValues.CurrentUserStockHK;
                            info.inMethod = "C";
                            info.moneyUsing = "A";
                            // On the money-list tab this method sends type "O" from the stock
                            // fields, while zdButton1_Click sends "I" from the same fields.
                            if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                            {
                                info.type = "O";
                                info.money = GlobalFunctions.PaseDecimal((txt_stock_Money.Text).Replace(",",""));
                                info.memo = txt_stockNotes_Transfer.Text;
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    info.currencyNo = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                                }
                                else
                                {
                                    string CurrencyName = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                                    foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)
                                    {
                                        if (item.currencyName == CurrencyName)
                                        {
                                            info.currencyNo = item.currencyNo;
                                            break;
                                        }
                                    }
                                    if (String.IsNullOrEmpty(info.currencyNo))
                                    {
                                        foreach (CurrencyInfo item in GlobalValues.CurrencyList)
                                        {
                                            if (item.currencyName == CurrencyName)
                                            {
                                                info.currencyNo = item.currencyNo;
                                                break;
                                            }
                                        }
                                    }
                                    if (String.IsNullOrEmpty(info.currencyNo))
                                    {
                                        info.currencyNo = cmb_stock_biType.Text.Substring(cmb_stock_biType.Text.IndexOf(":") + 1);
                                    }
                                }
                                if (rdo_BOCTransfer.Checked)
                                {
                                    info.transferMethod = (MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex] as ComboboxInfo).value;
                                    info.validDate = DateTime.Now.ToString("yyyy-MM-dd");
                                    txt_Out_Account.Text = cmb_Bank.Text;
                                    txt_CustomerName.Text = (cmb_Bank.SelectedItem as BankInfo).name;
                                    info.outAccountNo = cmb_Bank.Text;
                                }
                            }
                            // As in the other paths, the request text is fixed before the StockHK
                            // display copy is built.
                            push.infoT = info.MyToString();
                            {
                                MoneyApplyDisplayInfo infoT = new MoneyApplyDisplayInfo();
                                infoT.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                                infoT.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                                infoT.clientNo = info.clientNo;
                                infoT.currencyNo = info.currencyNo;
                                infoT.inAccountNo = txt_Into_Account.Text;
                                infoT.inBankName = txt_Into_Bankname.Text;
                                infoT.inMethod = GlobalFunctions.getInMethodByCode(info.inMethod);
                                infoT.memo = info.memo;
                                infoT.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(info.money.ToString(), GlobalValues.moneyDotLen));
                                infoT.moneyUsing = GlobalFunctions.getMoneyUsingByCode(info.moneyUsing);
                                infoT.outAccountNo = txt_Out_Account.Text;
                                infoT.outBankName = txt_Out_Bankname.Text;
                                infoT.outUserName = txt_CustomerName.Text;
                                infoT.sequenceNo = "";
                                infoT.type = GlobalFunctions.getInOutTypeByCode(info.type);
                                // The newest StockHK application goes first in
                                // moneyApplyDataListStockHK.
                                GlobalValues.moneyApplyDataListStockHK.Insert(0, infoT);
                            }
                        }

                        // Same dispatch rule as zdButton1_Click: the BOC request type only for the
                        // transfer tab with the BOC radio checked.
                        if (tabControl_MoneyApply.SelectedTab == tabPage_transfer && rdo_BOCTransfer.Checked == true)
                        {//转账中行
                            InfoData data = new InfoData();
                            data.InfoType = InfoType.TransferMoney_BOC_RequestInfo;
                            data.Info = push;
                            InfoHandler(this, new InfoEvent(data));
                        }
                        else
                        {
                            InfoData data = new InfoData();
                            data.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                            data.Info = push;
                            InfoHandler(this, new InfoEvent(data));
                        }
                    }
                    else
                    {
                        // When the available amount is too small, the message for key
                        // Msg_Content_100370 is shown and focus moves to txtMoney, whichever page
                        // supplied the amounts.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100370"));
                        txtMoney.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// When focus leaves the stock amount, reformats txt_stock_Money and shows its uppercase
        /// form, but only while the money-list tab is active.
        /// </summary>
        private void zdTextBoxBack3_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal canCashOutMoney = 0;
                if(tabControl_MoneyApply.SelectedTab==tabPage_moneyList)
                {
                    label_transferMsg.Text = "";
                    // decimal.TryParse without a style argument accepts the current culture's
                    // thousands separators, so text already formatted as "1,234.50" parses again
                    // the next time the field is left. canCashOutMoney only receives the parse
                    // result.
                    if (!string.IsNullOrEmpty(txt_stock_Money.Text) && decimal.TryParse(txt_stock_Money.Text, out canCashOutMoney))
                    {
                        // The amount is formatted to 2 decimals. MoneyToDaXie works on that
                        // formatted string, before getTextFomatting changes what is displayed.
                        string moneyFormat = GlobalFunctions.getFormatMoney(txt_stock_Money.Text, 2);
                        txt_stock_Money.Text = GlobalFunctions.getTextFomatting(moneyFormat);
                        txt_Uppercase.Text = GlobalFunctions.MoneyToDaXie(moneyFormat);
                        lbl_stock_bigMoney.Text = txt_Uppercase.Text;
                    }
                    else
                    {
                        // Empty or unparseable input clears both uppercase displays and leaves the
                        // typed text as it is.
                        txt_Uppercase.Text = "";
                        lbl_stock_bigMoney.Text = "";
                    }
                }
               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // A failure is logged and shown through the message for key Msg_Content_100363.
                // Focus moves to txt_Funding only when the transfer tab is selected.
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    txt_Funding.Focus();
                }
            }
            
        }

        /// <summary>
        /// Does the same for txtMoney as the stock-amount Leave handler does for txt_stock_Money,
        /// mirroring the uppercase text into label_OutMoney.
        /// </summary>
        private void txtMoney_Leave_1(object sender, EventArgs e)
        {
            try
            {
                decimal canCashOutMoney = 0;
                if(tabControl_MoneyApply.SelectedTab==tabPage_moneyList)
                {
                    label_transferMsg.Text = "";

                    // The same parse rule applies: current-culture thousands separators are
                    // accepted, so formatted text re-parses when the field is left again.
                    if (!string.IsNullOrEmpty(txtMoney.Text) && decimal.TryParse(txtMoney.Text, out canCashOutMoney))
                    {
                        string moneyFormat = GlobalFunctions.getFormatMoney(txtMoney.Text, 2);
                        txtMoney.Text = GlobalFunctions.getTextFomatting(moneyFormat);
                        // The uppercase text is built from the 2-decimal string, not from the
                        // redisplayed text.
                        txt_Uppercase.Text = GlobalFunctions.MoneyToDaXie(moneyFormat);
                        label_OutMoney.Text = txt_Uppercase.Text;
                    }
                    else
                    {
                        // An empty or invalid amount clears both uppercase displays and keeps the
                        // typed text.
                        txt_Uppercase.Text = "";
                        label_OutMoney.Text = "";
                    }
                }
               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On failure the user sees the Msg_Content_100363 message; focus moves to
                // txt_Funding only if the transfer tab is the selected one.
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                if(tabControl_MoneyApply.SelectedTab==tabPage_transfer)
                {
                    txt_Funding.Focus();
                }
            }            
        }
      
    }
}
