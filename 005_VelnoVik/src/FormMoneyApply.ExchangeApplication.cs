/*
 * Validates the bank-transfer, gold-transfer and currency-exchange inputs of the money application
 * form, and fills its account drop-downs when an account category changes. The category handlers
 * read the shared GlobalValues fund lists, build "account:currency" items through the shared
 * tmpAccount field, and select the first item. The sell-account handler writes the transferable
 * amount into txt_sell_availablefunds, and checkExchangeData later parses that text as the upper
 * limit. Each validator stops at the first failing rule, shows a message, focuses the offending
 * control and returns false. Exceptions are logged and also yield false.
 */
using DevExpress.Data;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using CommonClassLib;


namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc
    {
        #region 主要函数
        /// <summary>
        /// 检查输入的内容是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool checkTransferData()
        {
            // Checks run in a fixed order and the first failure wins: category, then currency for
            // the active tab, then amount for the active tab, then the bank-transfer extras. If
            // neither the transfer tab nor the gold tab is selected, only the category check
            // applies and the method returns true.
            string msg = "";
            try
            {
                if (string.IsNullOrEmpty(this.cmbCategories_transfer.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100382");
                    showErrMsg(msg);
                    this.cmbCategories_transfer.Focus();
                    return false;
                }

                // The currency combo that is checked depends on the tab: cmb_Currency for bank
                // transfer and cmb_IntoGoldCurrency for gold transfer. Both use the same message
                // key.
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer && string.IsNullOrEmpty(this.cmb_Currency.Text))//银行转账
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100381");
                    showErrMsg(msg);
                    this.cmb_Currency.Focus();
                    return false;
                }
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold && string.IsNullOrEmpty(this.cmb_IntoGoldCurrency.Text))//金转账
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100381");
                    showErrMsg(msg);
                    this.cmb_IntoGoldCurrency.Focus();
                    return false;
                }

                decimal d = 0;
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)//银行转账
                {
                    if (string.IsNullOrEmpty(this.txt_Funding.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100365");
                        showErrMsg(msg);
                        this.txt_Funding.Focus();
                        return false;
                    }

                    // The text goes through getTextUnFomatting and must then parse as decimal. d
                    // is only the parse target; the later checks parse the same unformatted text
                    // again as double.
                    if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(this.txt_Funding.Text.Trim()), out d))
                    {
                        showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                        this.txt_Funding.Focus();
                        return false;
                    }

                    // Rejects zero and negative amounts, so "0" or "-5" fail here even though they
                    // passed the decimal parse above.
                    if (double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_Funding.Text)) <= double.Parse("0"))
                    {
                        msg = "金额必须是大于0的数字!";
                        showErrMsg(msg);
                        this.txt_Funding.Focus();
                        return false;
                    }

                    // The limit is the figure in txt_Account, unformatted the same way. If that
                    // text is empty or not numeric, double.Parse throws and the catch returns
                    // false without a message. The tab test on the right repeats the enclosing
                    // branch's condition.
                    if (double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_Funding.Text)) > double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_Account.Text)) && this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100370");
                        showErrMsg(msg);
                        this.txt_Funding.Focus();
                        return false;
                    }
                }
                else if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_IntoGold)//金转账
                {
                    // The gold-transfer branch repeats the empty, numeric and positive checks, but
                    // it does not compare the amount with any balance.
                    if (string.IsNullOrEmpty(this.txt_IntoGold.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100365");
                        showErrMsg(msg);
                        this.txt_IntoGold.Focus();
                        return false;
                    }

                    if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(this.txt_IntoGold.Text.Trim()), out d))
                    {
                        showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                        this.txt_IntoGold.Focus();
                        return false;
                    }

                    if (double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_IntoGold.Text)) <= double.Parse("0"))
                    {
                        msg = "金额必须是大于0的数字!";
                        showErrMsg(msg);
                        this.txt_IntoGold.Focus();
                        return false;
                    }
                }

                // The bank and in-method checks run only for a bank transfer with rdo_BOCTransfer
                // checked. Other transfers skip straight to returning true.
                if (this.tabControl_MoneyApply.SelectedTab == this.tabPage_transfer
                    && rdo_BOCTransfer.Checked)
                {
                    if (string.IsNullOrEmpty(this.cmb_Bank.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100718");
                        showErrMsg(msg);
                        this.cmb_Bank.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(this.MONEY_BOC_INMETHOD_Type.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100719");
                        showErrMsg(msg);
                        this.MONEY_BOC_INMETHOD_Type.Focus();
                        return false;
                    }

                    // When the in-method item's value is "1", the chosen card number must match a
                    // clientBankList entry exactly and that entry must have a non-empty name.
                    // Other values skip the lookup. This failure shows a message but does not move
                    // focus.
                    if (((ComboboxInfo)this.MONEY_BOC_INMETHOD_Type.Items[this.MONEY_BOC_INMETHOD_Type.SelectedIndex]).value == "1")
                    {
                        // Find returns the first entry whose cardNo equals the combo text, or null
                        // when none does.
                        var clientBank = clientBankList.Find(delegate(BankInfo p)
                        {
                            return p.cardNo == this.cmb_Bank.Text;
                        });
                        if (clientBank == null || string.IsNullOrEmpty(clientBank.name))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100721");
                            showErrMsg(msg);
                            return false;
                        }
                    }

                    // chcekTransferState runs last, so it is consulted only after every field
                    // check has passed. A false result shows Msg_Content_100727.
                    if (!chcekTransferState())
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100727");
                        showErrMsg(msg);
                        return false;
                    }

                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a parse failure on txt_Account, is logged and turned
                // into false with no message shown to the user.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        #endregion

        #region 子程序
        /// <summary>
        /// 买入账户类别改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Logs the operation, clears the exchange inputs, then rebuilds the buy account list
            // from the fund list that matches the selected category key.
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体买入帐户类别操作");
                exchangeItemsClear();
                // DataSource is set to null before Items.Clear because a WinForms ComboBox does
                // not allow editing Items while a data source is bound.
                this.cmb_buy_currencyAccount.DataSource = null;
                this.cmb_buy_currencyAccount.Items.Clear();
                // With no selection, or an index past the item count, the buy account list stays
                // empty and nothing else happens.
                if (this.cmbCategories_buy.SelectedIndex == -1 || this.cmbCategories_buy.SelectedIndex >= this.cmbCategories_buy.Items.Count)
                {
                    return;
                }
                // Category key cmbCategories_0 reads ZiJinDataList and skips the base account. For
                // account "A1" with currency "USD" the item is "A1:USD", the format that
                // checkExchangeData splits on ':'.
                if (((ComboboxInfo)this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex]).key == "cmbCategories_0") //合约资金账户
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        // tmpAccount is a form field shared with the other handlers, so it is
                        // overwritten on every row, including rows that are then skipped.
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.cmb_buy_currencyAccount.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex]).key == "cmbCategories_1")//香港资金账户
                {
                    // For the Hong Kong list, base-account rows are skipped with continue before
                    // any item is built.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        if (zijin.accountNo == GlobalConstants.baseAccountNo)//基础账户
                        {
                            continue;
                        }
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                         this.cmb_buy_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex]).key == "cmbCategories_2")//中国交易
                {
                    // The China and US lists (keys cmbCategories_2 and cmbCategories_3) add every
                    // row, with no base-account exclusion.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_buy_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_buy.Items[this.cmbCategories_buy.SelectedIndex]).key == "cmbCategories_3")//美国交易
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_buy_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else
                {
                    // An unknown key clears the exchange inputs again and leaves the buy list
                    // empty.
                    exchangeItemsClear();
                }
                // Selects the first account when any were added. With an empty list the selection
                // is left unset.
                if (this.cmb_buy_currencyAccount.Items.Count > 0)
                {
                    this.cmb_buy_currencyAccount.SelectedIndex = 0;
                }
            }
            catch (System.Exception cmbCategories_buy_SelectedIndexChangedException)
            {
                GlobalFunctions.logException(cmbCategories_buy_SelectedIndexChangedException);
            }
        }

        /// <summary>
        /// 卖出账户类别改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_sell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the buy handler, but also blanks the available funds, so a figure from the
            // previous category never survives a category switch.
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体卖出账户类别操作");
                exchangeItemsClear();
                this.cmb_sell_currencyAccount.DataSource = null;
                this.cmb_sell_currencyAccount.Items.Clear();
                this.txt_sell_availablefunds.Text = "";
                // Unlike the buy handler, there is no index range guard here. A SelectedIndex of
                // -1 makes the Items lookup throw, the catch logs it, and the sell list is left
                // empty.
                if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_0") //合约
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        if (zijin.accountNo != GlobalConstants.baseAccountNo)
                        {
                            this.cmb_sell_currencyAccount.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_1")//香港
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        if (zijin.accountNo == GlobalConstants.baseAccountNo)//基础账户
                        {
                            continue;
                        }
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_sell_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_2")//中国
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_sell_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_3")//美国
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        this.cmb_sell_currencyAccount.Items.Add(tmpAccount);
                    }
                }
                else
                {
                    exchangeItemsClear();
                }
                // Selecting the first item gives the sell side a current account whose available
                // funds can be looked up.
                if (this.cmb_sell_currencyAccount.Items.Count > 0)
                {
                    this.cmb_sell_currencyAccount.SelectedIndex = 0;
                }
            }
            catch (System.Exception cmbCategories_sell_SelectedIndexChangedException)
            {
                GlobalFunctions.logException(cmbCategories_sell_SelectedIndexChangedException);
            }
        }

        /// <summary>
        /// 清除Items
        /// </summary>
        private void exchangeItemsClear()
        {
            // Resets only the message label, amount, uppercase amount and notes. Account lists and
            // available funds are cleared by the callers themselves.
            try
            {
                this.label_exchangeMsg.Text = "";
                this.txt_FundingLine.Text = "";
                this.txt_Uppercase_Exchange.Text = "";
                this.txt_Notes_Exchange.Text = "";
            }
            catch (System.Exception exchangeItemsClearException)
            {
                GlobalFunctions.logException(exchangeItemsClearException);
            }
        }

        /// <summary>
        /// 卖出币种帐户改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_sell_currencyAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体卖出币种帐户操作");
                // Cleared first, so an early return or a missing match leaves it empty.
                // checkExchangeData's double.Parse then throws on the empty text and rejects the
                // request.
                this.txt_sell_availablefunds.Text = "";
                // Returns when there is no ':' (index -1) or when the account part is shorter than
                // two characters. For "A1:USD" the index is 2 and tmpAccount becomes "A1".
                int tmpIndex = this.cmb_sell_currencyAccount.Text.IndexOf(":");
                if (tmpIndex <= 1)
                {
                    return;
                }
                tmpAccount = this.cmb_sell_currencyAccount.Text.Substring(0, tmpIndex);
                // Futures accounts use getCanTransferMoneyFutures and exclude the base account.
                // Matching compares only the account number, so the first row with that number
                // supplies the figure, whatever currency the selected item shows.
                if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_0")//合约
                {
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                            if (tmpAccount == zijin.accountNo && zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                this.txt_sell_availablefunds.Text = GlobalFunctions.getCanTransferMoneyFutures(zijin).ToString();
                                break;
                            }
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_1")//香港
                {
                    // Hong Kong rows skip the base account before matching and use
                    // getCanTransferMoneyStockHK for the amount.
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                            if (zijin.accountNo == GlobalConstants.baseAccountNo)//基础账户
                            {
                                continue;
                            }
                            if (tmpAccount == zijin.accountNo)
                            {
                                this.txt_sell_availablefunds.Text = GlobalFunctions.getCanTransferMoneyStockHK(zijin).ToString();
                                break;
                            }
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_2")//中国
                {
                    // China rows are matched on account number alone and also use
                    // getCanTransferMoneyStockHK for the transferable amount.
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                            if (tmpAccount == zijin.accountNo)
                            {
                                this.txt_sell_availablefunds.Text = GlobalFunctions.getCanTransferMoneyStockHK(zijin).ToString();
                                break;
                            }
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_sell.Items[this.cmbCategories_sell.SelectedIndex]).key == "cmbCategories_3")//美国
                {
                    // US rows follow the China branch: account number match, first hit wins, with
                    // the amount from getCanTransferMoneyStockHK.
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                            if (tmpAccount == zijin.accountNo)
                            {
                                this.txt_sell_availablefunds.Text = GlobalFunctions.getCanTransferMoneyStockHK(zijin).ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception cmb_sell_currencyAccount_SelectedIndexChangedException)
            {
                GlobalFunctions.logException(cmb_sell_currencyAccount_SelectedIndexChangedException);
            }
        }

        /// <summary>
        /// 离开兑换金额文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_FundingLine_Leave(object sender, EventArgs e)
        {
            // Clears the uppercase amount and the message first, so neither can keep showing text
            // for an earlier amount.
            try
            {
                this.txt_Uppercase_Exchange.Text = "";
                this.label_exchangeMsg.Text = "";
                if (!string.IsNullOrEmpty(this.txt_FundingLine.Text))
                {
                    //数值=》大写
                    this.txt_Uppercase_Exchange.Text = DaXie(this.txt_FundingLine.Text);
                    // An empty result from DaXie is treated as an invalid number: the message is
                    // shown and focus returns to the amount box. The catch below does the same
                    // after logging.
                    if (string.IsNullOrEmpty(this.txt_Uppercase_Exchange.Text))
                    {
                        showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                        this.txt_FundingLine.Focus();
                    }
                }
            }
            catch (System.Exception txt_FundingLine_LeaveException)
            {
                GlobalFunctions.logException(txt_FundingLine_LeaveException);
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                this.txt_FundingLine.Focus();
            }
        }

        /// <summary>
        /// 申请按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Application_Exchange_Click(object sender, EventArgs e)
        {
            // Sets isRefresh before validating, so the flag is true whether or not the exchange
            // data passes.
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体换汇申请按钮操作");
                this.isRefresh = true;
                // checkExchangeData shows its own error messages and moves focus on failure.
                checkExchangeData();
            }
            catch (System.Exception btn_Application_Exchange_ClickException)
            {
                GlobalFunctions.logException(btn_Application_Exchange_ClickException);
            }
        }

        /// <summary>
        /// 检查换汇数据
        /// </summary>
        /// <returns></returns>
        private bool checkExchangeData()
        {
            // Order of checks: sell category, sell account, buy category, buy account, differing
            // currencies, amount present, amount numeric, and amount within the sell side's
            // available funds.
            string msg = "";
            try
            {
                if (string.IsNullOrEmpty(this.cmbCategories_sell.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100375");
                    showErrMsg(msg);
                    this.cmbCategories_sell.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.cmb_sell_currencyAccount.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100374");
                    showErrMsg(msg);
                    this.cmb_sell_currencyAccount.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.cmbCategories_buy.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100373");
                    showErrMsg(msg);
                    this.cmbCategories_buy.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.cmb_buy_currencyAccount.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100372");
                    showErrMsg(msg);
                    this.cmb_buy_currencyAccount.Focus();
                    return false;
                }
                // Compares the text after the first ':' on each side, so "A1:USD" against "B2:USD"
                // is rejected as the same currency. An item without ':' makes the [1] index throw,
                // which the catch turns into false.
                if (this.cmb_buy_currencyAccount.Text.Split(':')[1].Equals(this.cmb_sell_currencyAccount.Text.Split(':')[1]))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100371");
                    showErrMsg(msg);
                    this.cmb_buy_currencyAccount.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txt_FundingLine.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100365");
                    showErrMsg(msg);
                    this.txt_FundingLine.Focus();
                    return false;
                }

                double d = 0;
                // Unlike the transfer checks, the amount text is parsed directly with
                // double.TryParse, without first passing it through getTextUnFomatting.
                if (!double.TryParse(this.txt_FundingLine.Text, out d))
                {
                    msg = "资金额度必须是数字！";
                    showErrMsg(msg);
                    this.txt_FundingLine.Focus();
                    return false;
                }

                // The limit comes from txt_sell_availablefunds: entering 500 against 300 available
                // shows Msg_Content_100370. If that text is empty, double.Parse throws and the
                // catch returns false.
                if (d * 1 > double.Parse(this.txt_sell_availablefunds.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100370");
                    showErrMsg(msg);
                    this.txt_FundingLine.Focus();
                    return false;
                }
                return true;
            }
            catch (System.Exception checkExchangeDataException)
            {
                GlobalFunctions.logException(checkExchangeDataException);
                return false;
            }
        }
        /// <summary>
        /// 调出资金账户类别
        /// </summary>
        private void setCmbCategoriesoutTransferA()
        {
            try
            {
                // Unbinds and clears the out-category combo and blanks its label first, so a
                // failure below leaves them empty.
                this.cmbCategories_outTransferA.DataSource = null;
                this.cmbCategories_outTransferA.Items.Clear();
                this.lbl_type_outTransferAValue.Text = "";
                BindingList<ComboboxInfo> categoriesBind = new BindingList<ComboboxInfo>();
                ComboboxInfo cmbCategoriesInfo = new ComboboxInfo();
                #region 资金类别
                // Copies every into-category except the one currently selected. With keys
                // cmbCategories_0 to cmbCategories_3 and _1 selected, the out list becomes _0, _2
                // and _3. If SelectedIndex is -1 while items exist, the lookup throws, is logged,
                // and the out list stays empty.
                if (this.cmbCategories_intoTransferA.Items.Count > 0)
                {
                    for (int i = 0; i < this.cmbCategories_intoTransferA.Items.Count; i++)
                    {
                        // The as cast yields null for an item that is not a ComboboxInfo, and the
                        // .key access on the next line would then throw into the catch.
                        cmbCategoriesInfo = this.cmbCategories_intoTransferA.Items[i] as ComboboxInfo;
                        if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex]).key != cmbCategoriesInfo.key)
                        {
                            categoriesBind.Add(cmbCategoriesInfo);
                        }
                    }
                }
                // Binds through a BindingList, then sets the display member. The label copies the
                // text of whichever item the binding made current, which is the first kept
                // category.
                this.cmbCategories_outTransferA.DataSource = categoriesBind;
                GlobalFunctions.setComboboxListDisplayMember(this.cmbCategories_outTransferA);
                this.lbl_type_outTransferAValue.Text = this.cmbCategories_outTransferA.Text;
                #endregion
            }
            catch (System.Exception setCmbCategoriesoutTransferAException)
            {
                GlobalFunctions.logException(setCmbCategoriesoutTransferAException);
            }
        }
        /// <summary>
        /// 调入资金账户类别改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_intoTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs before the selection guard, so the out-category list is rebuilt on every
                // change of the into category, including when the selection is cleared.
                setCmbCategoriesoutTransferA();
                GlobalFunctions.logOperation("出入金管理窗体调入资金账户类别切换操作");
                // Unbinds and clears the into-account list, its text, and the out-side fund
                // fields, so none keep values from the previous category.
                this.cmb_Account_intoTransferA.DataSource = null;
                this.cmb_Account_intoTransferA.Items.Clear();
                this.cmb_Account_intoTransferA.Text = null;
                this.txt_out_zijin.Text = "";
                this.lbl_out_zijinValue.Text = "";
                if (this.cmbCategories_intoTransferA.SelectedIndex == -1 || this.cmbCategories_intoTransferA.SelectedIndex >= this.cmbCategories_intoTransferA.Items.Count)
                {
                    return;
                }
                // Category cmbCategories_0 lists both ZiJinDataList and ZiJinDataINEList. Each
                // excludes its own base account (baseAccountNo and baseAccountNoINE respectively),
                // and showTransferCurrency(currency, 0) decides which currencies appear.
                if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex]).key == "cmbCategories_0") //合约资金账户
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                        // With language en-US the item shows the currency code, otherwise the
                        // currency name from the list. If the currency is not in the list,
                        // the item shows the currency code.
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        // Scans the whole currency list without break, so if several entries share
                        // a currency code, the last one supplies the display name.
                        foreach (CurrencyInfo item in GlobalValues.CurrencyList)//加载币种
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
                        if (zijin.accountNo != GlobalConstants.baseAccountNo && showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(tmpAccount);
                        }
                    }

                    // INE rows are appended after the main futures rows, with their display text
                    // built the same way.
                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo item in GlobalValues.CurrencyList)//加载币种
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
                        if (zijin.accountNo != GlobalConstants.baseAccountNoINE && showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex]).key == "cmbCategories_1")//香港资金账户
                {
                    // Hong Kong rows skip the base account and take their currency names from
                    // CurrencyListStockHK. showTransferCurrency then filters them.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        if (zijin.accountNo == GlobalConstants.baseAccountNo)//基础账户
                        {
                            continue;
                        }
                        foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)//加载币种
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
                        if (showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex]).key == "cmbCategories_2")//中国交易
                {
                    // China rows have no base-account exclusion. Only showTransferCurrency decides
                    // whether each row is listed.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        // The Chinese and US branches look names up in the Hong Kong currency
                        // list, so a currency missing there shows its code.
                        foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)//加载币种 //中国A股以港币为主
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
                        if (showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(tmpAccount);
                        }
                    }
                }
                else if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[this.cmbCategories_intoTransferA.SelectedIndex]).key == "cmbCategories_3")//美国交易
                {
                    // US rows follow the China branch: no base-account exclusion, names from the
                    // Hong Kong currency list, filtered by showTransferCurrency.
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                        foreach (CurrencyInfo item in GlobalValues.CurrencyListStockHK)//加载币种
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
                        if (showTransferCurrency(zijin.currencyNo, 0))
                        {
                            this.cmb_Account_intoTransferA.Items.Add(tmpAccount);
                        }
                    }
                }
                // Selects the first into-account when the chosen category produced any items.
                // Otherwise the list stays empty.
                if (this.cmb_Account_intoTransferA.Items.Count > 0)
                {
                    this.cmb_Account_intoTransferA.SelectedIndex = 0;
                }
            }
            catch (System.Exception cmbCategories_intoTransferA_SelectedIndexChangedException)
            {
                GlobalFunctions.logException(cmbCategories_intoTransferA_SelectedIndexChangedException);
            }
        }
        #endregion
    }
}
