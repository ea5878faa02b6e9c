/*
 * Works out and shows how much can be moved out of a chosen currency sub-account, formats typed
 * amounts, and builds and sends a money-apply request from the same form. The currency handler
 * takes the account prefix before ":" from the active tab's currency combo and stores it in the
 * shared field tmpAccount. It then finds that account in the global fund list picked by the
 * category key and writes a limit into txt_Account. The Leave handler rewrites the amount box and
 * its spelled-out amount. The apply button fills a MoneyApplyInfo from the active tab, prepends a
 * display row to a global apply list and raises InfoHandler with one of two request types.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        #region 币种转换 滤头
        /// <summary>
        /// Both tabs share one category combo, cmbCategories_transfer, but each has its own
        /// currency combo, and only the active tab's combo is read. The account number is the text
        /// before the first ":". For example, "12345:USD" gives index 5 and tmpAccount "12345". The
        /// limit is then looked up in the global list that matches the selected category.
        /// </summary>
        public void IntoCurrency_SelectedIndexChanged()
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体选择币种帐户操作");
                int index = 0;
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                {
                    index = this.cmb_Currency.Text.IndexOf(":");
                }
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                {
                    index = this.cmb_IntoGoldCurrency.Text.IndexOf(":");
                }

                // Stops on -1 (no ":"), on 0 (":" is the first character), and on 0 left over when
                // neither tab is selected. In these cases tmpAccount keeps its earlier value and
                // txt_Account is left as it was.
                if (index <= 0)
                {
                    return;
                }

                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                {
                    // tmpAccount is a form field rather than a local, so the value set here stays
                    // on the form after this handler returns.
                    tmpAccount = this.cmb_Currency.Text.Substring(0, index);
                }
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                {
                    tmpAccount = this.cmb_IntoGoldCurrency.Text.Substring(0, index);
                }

                // Guards the Items[SelectedIndex] casts below against an empty or stale selection.
                if (this.cmbCategories_transfer.SelectedIndex == -1 || this.cmbCategories_transfer.SelectedIndex >= this.cmbCategories_transfer.Items.Count)
                {
                    return;
                }
                // This branch runs two independent lookups in turn, first ZiJinDataList and then
                // ZiJinDataINEList. If the account appears in both lists, the second lookup runs
                // last and its value is what remains in txt_Account.
                if (((ComboboxInfo)this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_0")
                {
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        // dBase is the transferable amount of the entry whose accountNo equals
                        // baseAccountNo. It caps what any other sub-account can send.
                        decimal dBase = GlobalFunctions.getCanTransferMoneyFutures(GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));

                        // A negative base balance is clamped to 0. Any sub-account limit computed
                        // below then becomes 0.00.
                        if (dBase < 0)
                        {
                            dBase = 0M;
                        }
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo tInfo = GlobalValues.ZiJinDataList[i];
                            // The base account is never matched here, so choosing it leaves
                            // txt_Account unchanged.
                            if (tmpAccount == tInfo.accountNo && tInfo.accountNo != GlobalConstants.baseAccountNo)
                            {
                                string sLimit = "";
                                decimal trMZ = GlobalFunctions.getCanTransferMoneyFutures(tInfo);
                                if (trMZ < 0)
                                {
                                    trMZ = 0;
                                }
                                // The limit is the smaller of two amounts: the sub-account's own
                                // transferable amount, and the base cap converted back at
                                // currencyRate. For example, with dBase 3500 and currencyRate 7, a
                                // converted amount above 3500 gives a limit of 3500 / 7 = 500.00.
                                // A currencyRate of 0 makes the decimal division throw, and the
                                // outer catch logs it.
                                if (GlobalFunctions.transferMoneyToBase(trMZ.ToString(), tInfo.currencyRate) > dBase)
                                {
                                    sLimit = GlobalFunctions.getFormatMoney((dBase / tInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    sLimit = GlobalFunctions.getFormatMoney(trMZ.ToString(), 2);
                                }

                                // lbl_Out_Funding repeats the label and value for the transfer tab
                                // only. The IntoGold tab just gets txt_Account.
                                this.txt_Account.Text = GlobalFunctions.getTextFomatting(sLimit);
                                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                                {
                                    this.lbl_Out_Funding.Text = this.label_Account.Text + this.txt_Account.Text;
                                }
                                // Only the first matching entry is used.
                                break;
                            }
                        }

                    }
                    if (GlobalValues.ZiJinDataINEList.Count > 0)
                    {
                        // This list uses the base entry's FCanCashOut directly instead of the
                        // calculation helper. If there is no base entry, the property read throws,
                        // the outer catch logs it, and any value written by the first list stays
                        // in place.
                        decimal dBase = (GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo)).FCanCashOut.Decimal();

                        if (dBase < 0)
                        {
                            dBase = 0M;
                        }
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                        {
                            ZiJinInfo tInfo = GlobalValues.ZiJinDataINEList[i];
                            if (tmpAccount == tInfo.accountNo && tInfo.accountNo != GlobalConstants.baseAccountNo)
                            {
                                string sLimit = "";
                                // Same clamp-and-cap rule as the first list, with the
                                // sub-account's FCanCashOut as its own amount.
                                decimal trMZ = tInfo.FCanCashOut.Decimal();
                                if (trMZ < 0)
                                {
                                    trMZ = 0;
                                }
                                if (GlobalFunctions.transferMoneyToBase(trMZ.ToString(), tInfo.currencyRate) > dBase)
                                {
                                    sLimit = GlobalFunctions.getFormatMoney((dBase / tInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    sLimit = GlobalFunctions.getFormatMoney(trMZ.ToString(), 2);
                                }

                                this.txt_Account.Text = GlobalFunctions.getTextFomatting(sLimit);
                                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                                {
                                    this.lbl_Out_Funding.Text = this.label_Account.Text + this.txt_Account.Text;
                                }
                                break;
                            }
                        }

                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        // Same cap as the first list, using the StockHK helper on the StockHK
                        // list.
                        decimal dBase = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));

                        if (dBase < 0)
                        {
                            dBase = 0M;
                        }
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            ZiJinInfo tInfo = GlobalValues.ZiJinDataListStockHK[i];
                            // The base entry is skipped with continue. This has the same effect as
                            // the combined condition used in the lists above.
                            if (tInfo.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (tmpAccount == tInfo.accountNo)
                            {
                                string sLimit = "";
                                decimal trMZ = GlobalFunctions.getCanTransferMoneyStockHK(tInfo);
                                if (trMZ < 0)
                                {
                                    trMZ = 0;
                                }

                                if (GlobalFunctions.transferMoneyToBase(trMZ.ToString(), tInfo.currencyRate) > dBase)
                                {
                                    sLimit = GlobalFunctions.getFormatMoney((dBase / tInfo.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    sLimit = GlobalFunctions.getFormatMoney(trMZ.ToString(), 2);
                                }

                                this.txt_Account.Text = GlobalFunctions.getTextFomatting(sLimit);
                                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                                {
                                    this.lbl_Out_Funding.Text = this.label_Account.Text + this.txt_Account.Text;
                                }
                                break;
                            }
                        }
                    }

                }
                else if (((ComboboxInfo)this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_2")
                {
                    // Unlike the other branches, this one has no base-account cap, no clamp of
                    // negatives and no two-decimal formatting. The raw helper result is shown. The
                    // same StockHK helper is applied to the StockCN entries.
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                        {
                            ZiJinInfo tInfo = GlobalValues.ZiJinDataListStockCN[i];
                            if (tmpAccount == tInfo.accountNo)
                            {
                                string sLimit = GlobalFunctions.getCanTransferMoneyStockHK(tInfo).ToString();

                                this.txt_Account.Text = GlobalFunctions.getTextFomatting(sLimit);
                                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                                {
                                    this.lbl_Out_Funding.Text = this.label_Account.Text + this.txt_Account.Text;
                                }
                                break;
                            }
                        }
                    }

                }
                else if (((ComboboxInfo)this.cmbCategories_transfer.Items[this.cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_3")
                {
                    // Same uncapped lookup as the previous branch, over the StockAM list.
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                        {
                            ZiJinInfo tInfo = GlobalValues.ZiJinDataListStockAM[i];
                            if (tmpAccount == tInfo.accountNo)
                            {
                                string sLimit = GlobalFunctions.getCanTransferMoneyStockHK(tInfo).ToString();

                                this.txt_Account.Text = GlobalFunctions.getTextFomatting(sLimit);
                                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                                {
                                    this.lbl_Out_Funding.Text = this.label_Account.Text + this.txt_Account.Text;
                                }
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. txt_Account and the label may hold values from a
                // lookup that had already finished.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 金额--格式化
        /// <summary>
        /// When the amount box loses focus, the active tab's message label is cleared. A parseable
        /// amount is rounded to two decimals and its spelled-out form is shown. The transfer box is
        /// also rewritten through getTextFomatting. The apply handler strips "," before parsing, so
        /// this display text may contain commas. Text that is empty or does not parse clears the
        /// uppercase fields.
        /// </summary>
        private void txt_Funding_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal amount = 0;
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                {
                    this.label_transferMsg.Text = "";
                    // decimal.TryParse works only as a check here, and amount is not used
                    // afterwards. The original text goes to getFormatMoney.
                    if (!string.IsNullOrEmpty(this.txt_Funding.Text) && decimal.TryParse(this.txt_Funding.Text, out amount))
                    {
                        string str = GlobalFunctions.getFormatMoney(this.txt_Funding.Text, 2);
                        this.txt_Funding.Text = GlobalFunctions.getTextFomatting(str);
                        // The same spelled-out text goes to both the entry tab's box and the
                        // lbl_Out_Uppercase label.
                        this.txt_Uppercase.Text = GlobalFunctions.MoneyToDaXie(str);
                        this.lbl_Out_Uppercase.Text = this.txt_Uppercase.Text;

                    }
                    else
                    {
                        this.txt_Uppercase.Text = "";
                        this.lbl_Out_Uppercase.Text = "";
                    }
                }
                else if (tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                {
                    this.label_inTransferMsg.Text = "";
                    // On the IntoGold tab the entered text is left as typed. Only lbl_In_Uppercase
                    // receives the spelled-out amount.
                    if (!string.IsNullOrEmpty(this.txt_IntoGold.Text) && decimal.TryParse(this.txt_IntoGold.Text, out amount))
                    {
                        string str = GlobalFunctions.getFormatMoney(this.txt_IntoGold.Text, 2);
                        this.lbl_In_Uppercase.Text = GlobalFunctions.MoneyToDaXie(str);
                    }
                    else
                    {
                        this.lbl_In_Uppercase.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // After any formatting failure, a localized message keyed "Msg_Content_100363" is
                // shown and focus goes back to the active tab's amount box.
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363", null));

                if (this.tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    this.txt_Funding.Focus();
                }
                else if (this.tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                {
                    this.txt_IntoGold.Focus();
                }
            }
        }
        private string DaXie(string money)
        {
            return System.Text.RegularExpressions.Regex.Replace(
 System.Text.RegularExpressions.Regex.Replace(double.Parse(money).ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A"),
 "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))"
, "${b}${z}"), ".", m => "负圆空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万億兆京垓秭穰"[m.Value[0] - '-'].ToString());
        }
        #endregion

        #region 转账申请

        /// <summary>
        /// isRefresh is set before validation, so it stays true even when checkTransferData rejects
        /// the input or an exception is thrown. The request body is built only for category keys
        /// "cmbCategories_0" and "cmbCategories_1". For any other key the send step at the end
        /// still raises InfoHandler, with the NetInfo as first constructed.
        /// </summary>
        private void btn_Application_Transfer_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体转帐申请按钮操作");
                this.isRefresh = true;
                if (tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                {
                    this.label_transferMsg.Text = "";
                }
                if (tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                {
                    this.label_inTransferMsg.Text = "";
                }

                if (checkTransferData())
                {
                    NetInfo info = new NetInfo();

                    // A null SelectedItem makes this member access throw, and the outer catch logs
                    // it.
                    if ((this.cmbCategories_transfer.SelectedItem as BaseLib.Bean.ComboboxInfo).key == "cmbCategories_0")
                    {
                        // currOptionType records the branch taken: 0 here, 1 in the StockHK
                        // branch.
                        currOptionType = 0;
                        info.code = CommandCode.MoneyApply;
                        info.clientNo = FormTradeFutures.userType;
                        MoneyApplyInfo myInfo = new MoneyApplyInfo();
                        myInfo.clientNo = GlobalValues.CurrentUserFutures;
                        // inMethod "C" and moneyUsing "A" are fixed for every request built here.
                        // The display row maps them to text through getInMethodByCode and
                        // getMoneyUsingByCode.
                        myInfo.inMethod = "C";
                        myInfo.moneyUsing = "A";
                        if (tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                        {
                            // The transfer tab sends type "O" and the IntoGold tab sends "I".
                            // getInOutTypeByCode turns the code into the display text.
                            myInfo.type = "O";
                            // Commas added by the Leave formatting are removed before parsing.
                            myInfo.money = GlobalFunctions.PaseDecimal(this.txt_Funding.Text.Replace(",", ""));
                            myInfo.memo = this.txt_Notes_Transfer.Text;
                            // Under en-US the text after ":" is sent as the currency number
                            // itself. In other languages that text is a currency name, looked up
                            // in CurrencyList and then CurrencyListStockHK, with the raw text as
                            // the last fallback. With no ":" in the text, IndexOf returns -1, so
                            // the substring starts at 0 and the whole text is used.
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                myInfo.currencyNo = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string tmpStr = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                                foreach (CurrencyInfo tInfo in GlobalValues.CurrencyList)
                                {
                                    if (tInfo.currencyName == tmpStr)
                                    {
                                        myInfo.currencyNo = tInfo.currencyNo;
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    foreach (CurrencyInfo tInfo in GlobalValues.CurrencyListStockHK)
                                    {
                                        if (tInfo.currencyName == tmpStr)
                                        {
                                            myInfo.currencyNo = tInfo.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    myInfo.currencyNo = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                                }
                            }
                            // On the BOC path the transfer method comes from the selected
                            // MONEY_BOC_INMETHOD_Type item, and validDate is today's local date.
                            // txt_Out_Account and txt_CustomerName are overwritten from cmb_Bank
                            // so the display row built below shows them. An index of -1 makes
                            // Items throw, and the outer catch logs it.
                            if (this.rdo_BOCTransfer.Checked)
                            {
                                myInfo.transferMethod = ((ComboboxInfo)this.MONEY_BOC_INMETHOD_Type.Items[this.MONEY_BOC_INMETHOD_Type.SelectedIndex]).value;
                                myInfo.validDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                                this.txt_Out_Account.Text = this.cmb_Bank.Text;
                                this.txt_CustomerName.Text = (this.cmb_Bank.SelectedItem as CommonClassLib.BankInfo).name;
                                // outAccountNo is set only on the BOC path. Other outgoing
                                // requests leave it unset.
                                myInfo.outAccountNo = this.cmb_Bank.Text;
                            }

                        }
                        else if (tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                        {
                            myInfo.type = "I";
                            myInfo.money = GlobalFunctions.PaseDecimal(this.txt_IntoGold.Text.Replace(",", ""));
                            myInfo.memo = this.txt_InNotes_Transfer.Text;
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                myInfo.currencyNo = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string tmpStr = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                                foreach (CurrencyInfo tInfo in GlobalValues.CurrencyList)
                                {
                                    if (tInfo.currencyName == tmpStr)
                                    {
                                        myInfo.currencyNo = tInfo.currencyNo;
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    foreach (CurrencyInfo tInfo in GlobalValues.CurrencyListStockHK)
                                    {
                                        if (tInfo.currencyName == tmpStr)
                                        {
                                            myInfo.currencyNo = tInfo.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    myInfo.currencyNo = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                                }
                            }
                        }

                        // The request text is fixed at this point. Everything after it only builds
                        // the local display row.
                        info.infoT = myInfo.MyToString();
                        BaseLib.bean.MoneyApplyDisplayInfo dispInfo = new BaseLib.bean.MoneyApplyDisplayInfo();
                        // The row gets the current time and the status for code "S". sequenceNo is
                        // empty because the row is added locally, without waiting for a reply.
                        dispInfo.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                        dispInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                        dispInfo.clientNo = myInfo.clientNo;
                        dispInfo.currencyNo = myInfo.currencyNo;
                        dispInfo.inAccountNo = this.txt_Into_Account.Text;
                        dispInfo.inBankName = this.txt_Into_Bankname.Text;
                        dispInfo.inMethod = GlobalFunctions.getInMethodByCode(myInfo.inMethod);
                        dispInfo.memo = myInfo.memo;
                        // The amount is formatted to moneyDotLen places and parsed back, so the
                        // stored value is rounded to the display precision.
                        dispInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(myInfo.money.ToString(), GlobalValues.moneyDotLen));
                        dispInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(myInfo.moneyUsing);
                        dispInfo.outAccountNo = this.txt_Out_Account.Text;
                        dispInfo.outBankName = this.txt_Out_Bankname.Text;
                        dispInfo.outUserName = this.txt_CustomerName.Text;
                        dispInfo.sequenceNo = "";
                        dispInfo.type = GlobalFunctions.getInOutTypeByCode(myInfo.type);
                        // Inserting at 0 puts the newest application first in the futures apply
                        // list.
                        GlobalValues.moneyApplyDataList.Insert(0, dispInfo);

                    }
                    else if ((this.cmbCategories_transfer.SelectedItem as BaseLib.Bean.ComboboxInfo).key == "cmbCategories_1")
                    {
                        // Mirrors the branch above, except for three things: the StockHK user
                        // fields, the currency lookup order, and the target list
                        // moneyApplyDataListStockHK. It still takes the status text from the
                        // Futures status helper.
                        currOptionType = 1;
                        info.code = CommandCode.MoneyApply;
                        info.clientNo = FormTradeStockHK.userType;
                        MoneyApplyInfo myInfo = new MoneyApplyInfo();
                        myInfo.clientNo = GlobalValues.CurrentUserStockHK;
                        myInfo.inMethod = "C";
                        myInfo.moneyUsing = "A";
                        if (tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                        {
                            myInfo.type = "O";
                            myInfo.money = GlobalFunctions.PaseDecimal(this.txt_Funding.Text.Replace(",", ""));
                            myInfo.memo = this.txt_Notes_Transfer.Text;
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                myInfo.currencyNo = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string tmpStr = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                                // This branch searches CurrencyListStockHK first and CurrencyList
                                // second, the reverse of the branch above. When a name appears in
                                // both lists, each branch can resolve it to a different number.
                                foreach (CurrencyInfo tInfo in GlobalValues.CurrencyListStockHK)
                                {
                                    if (tInfo.currencyName == tmpStr)
                                    {
                                        myInfo.currencyNo = tInfo.currencyNo;
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    foreach (CurrencyInfo tInfo in GlobalValues.CurrencyList)
                                    {
                                        if (tInfo.currencyName == tmpStr)
                                        {
                                            myInfo.currencyNo = tInfo.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    myInfo.currencyNo = this.cmb_Currency.Text.Substring(this.cmb_Currency.Text.IndexOf(":") + 1);
                                }
                            }
                            if (this.rdo_BOCTransfer.Checked)
                            {
                                myInfo.transferMethod = ((ComboboxInfo)this.MONEY_BOC_INMETHOD_Type.Items[this.MONEY_BOC_INMETHOD_Type.SelectedIndex]).value;
                                myInfo.validDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                                this.txt_Out_Account.Text = this.cmb_Bank.Text;
                                this.txt_CustomerName.Text = (this.cmb_Bank.SelectedItem as CommonClassLib.BankInfo).name;
                                myInfo.outAccountNo = this.cmb_Bank.Text;
                            }
                        }
                        else if (tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)
                        {
                            myInfo.type = "I";
                            myInfo.money = GlobalFunctions.PaseDecimal(this.txt_IntoGold.Text.Replace(",", ""));
                            myInfo.memo = this.txt_InNotes_Transfer.Text;
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                myInfo.currencyNo = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                            }
                            else
                            {
                                string tmpStr = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                                // Same reversed lookup order for the IntoGold currency combo.
                                foreach (CurrencyInfo tInfo in GlobalValues.CurrencyListStockHK)
                                {
                                    if (tInfo.currencyName == tmpStr)
                                    {
                                        myInfo.currencyNo = tInfo.currencyNo;
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    foreach (CurrencyInfo tInfo in GlobalValues.CurrencyList)
                                    {
                                        if (tInfo.currencyName == tmpStr)
                                        {
                                            myInfo.currencyNo = tInfo.currencyNo;
                                            break;
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(myInfo.currencyNo))
                                {
                                    myInfo.currencyNo = this.cmb_IntoGoldCurrency.Text.Substring(this.cmb_IntoGoldCurrency.Text.IndexOf(":") + 1);
                                }
                            }
                        }

                        info.infoT = myInfo.MyToString();
                        BaseLib.bean.MoneyApplyDisplayInfo dispInfo = new BaseLib.bean.MoneyApplyDisplayInfo();
                        dispInfo.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd hh:mm:ss");
                        dispInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures("S");
                        dispInfo.clientNo = myInfo.clientNo;
                        dispInfo.currencyNo = myInfo.currencyNo;
                        dispInfo.inAccountNo = this.txt_Into_Account.Text;
                        dispInfo.inBankName = this.txt_Into_Bankname.Text;
                        dispInfo.inMethod = GlobalFunctions.getInMethodByCode(myInfo.inMethod);
                        dispInfo.memo = myInfo.memo;
                        dispInfo.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(myInfo.money.ToString(), GlobalValues.moneyDotLen));
                        dispInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(myInfo.moneyUsing);
                        dispInfo.outAccountNo = this.txt_Out_Account.Text;
                        dispInfo.outBankName = this.txt_Out_Bankname.Text;
                        dispInfo.outUserName = this.txt_CustomerName.Text;
                        dispInfo.sequenceNo = "";
                        dispInfo.type = GlobalFunctions.getInOutTypeByCode(myInfo.type);
                        // Prepended to the StockHK apply list so it shows first.
                        GlobalValues.moneyApplyDataListStockHK.Insert(0, dispInfo);
                    }
                    // The BOC request type is raised only for the transfer tab with
                    // rdo_BOCTransfer checked. Every other case, including all IntoGold
                    // applications, is raised as TransferMoney_Send_RequestInfo.
                    if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer && this.rdo_BOCTransfer.Checked)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.TransferMoney_BOC_RequestInfo;
                        infoData.Info = info;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                        infoData.Info = info;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception ex)
            {
                // When an exception is thrown here, any display row inserted earlier stays in its
                // global list and no request is raised.
                GlobalFunctions.logException(ex);
            }

        }




        #endregion
    }
}
