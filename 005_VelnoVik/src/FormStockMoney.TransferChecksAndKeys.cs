/*
 * Supports the transfer part of the stock money form. It validates and formats amounts, checks
 * transfer requests and handles Enter-key navigation. When the funding box loses focus on the
 * transfer tab, the amount is reformatted and its uppercase-words form is copied into two display
 * fields. checkTransferData runs checks in a fixed order and stops at the first failure, with
 * chcekTransferState as its last step; that step also refreshes the BOC transfer radio's
 * appearance. The clear methods reset fields and tab pages from currOptionType,
 * defaultTabpageIndex and isRefresh. The request methods build InfoData messages and pass them to
 * InfoHandler, using the current futures or stock HK user.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    #region FormMoneyApply
    /// <summary>
    /// FormMoneyApply
    /// </summary>
    public partial class FormStockMoney : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// txt_Funding_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Funding_Leave(object sender, System.EventArgs e)
        {
            // Any exception from the formatting helpers is logged and reported. If the transfer
            // tab is still selected, focus returns to the funding box so the user can correct the
            // entry.
            try
            {
                decimal decMoney = 0;

                // Only the transfer tab uses these fields. On other tabs leaving the box changes
                // nothing.
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                   
                    // Clears any earlier transfer message each time the amount is re-evaluated.
                    label_transferMsg.Text = "";

                    // decMoney is only a parse target here. The text itself is what gets
                    // formatted, so a value like "1234.5" is first fixed to two decimals and then
                    // given display formatting.
                    if (!string.IsNullOrEmpty(txt_Funding.Text) && decimal.TryParse(txt_Funding.Text, out decMoney))
                    {
                        string moneyStr = GlobalFunctions.getFormatMoney(txt_Funding.Text, 2);
                        txt_Funding.Text = GlobalFunctions.getTextFomatting(moneyStr);
                        // The uppercase words come from the two-decimal string, not from the
                        // display text. The label mirrors the textbox so both views stay the same.
                        txt_Uppercase.Text = GlobalFunctions.MoneyToDaXie(moneyStr);
                        lbl_Out_Uppercase.Text = txt_Uppercase.Text;
                    }
                    else
                    {
                        // Empty or unparseable input blanks both uppercase fields, so no stale
                        // words remain.
                        txt_Uppercase.Text = "";
                        lbl_Out_Uppercase.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    txt_Funding.Focus();
                }
            }
        }
        /// <summary>
        /// 大写
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        private string DaXie(string money)
        {
            // The value is printed with a custom format string that puts a marker letter after
            // each digit. The inner regex then removes leading non-digits and collapses runs of
            // zeros with their markers. The outer regex maps every remaining character through the
            // lookup string, indexed by its code minus '-'. Digits, the decimal point and the
            // marker letters therefore each land on a fixed slot. double.Parse throws on text it
            // cannot parse.
            return System.Text.RegularExpressions.Regex.Replace(
                        System.Text.RegularExpressions.Regex.Replace(
                            double.Parse(money).ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A")
                            , @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))", "${b}${z}"), @".", new System.Text.RegularExpressions.MatchEvaluator(m => "负圆空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万億兆京垓秭穰"[m.Value[0] - '-'].ToString()));
        }

        /// <summary>
        /// checkTransferData
        /// </summary>
        /// <returns></returns>
        private bool checkTransferData()
        {
            // Checks run in order, and the first failure focuses the bad control and returns
            // false. A parse exception from any branch ends in the catch, which logs it and
            // returns false with no message shown.
            string errorMessage = "";
            decimal tmpMoney = 0;

            try
            {
                //期货出金
                if (tabControl_moneyList.SelectedPage == tabPage_futures)
                {
                    // Futures page: the amount must be present, and the label6 value must parse as
                    // a decimal once formatting is removed. The amount must also be greater than
                    // zero; for example, "0.00" is rejected.
                    if (string.IsNullOrEmpty(txtMoney.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100365"));
                        txtMoney.Focus();
                        return false;
                    }
                    if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(label6.Text.Trim()), out tmpMoney))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                        return false;
                    }
                    // double.Parse throws on unparseable text, and the catch below turns that into
                    // a plain false.
                    if (double.Parse(GlobalFunctions.getTextUnFomatting(txtMoney.Text)) <= double.Parse("0"))
                    {
                        MessageBox.Show("金额必须是大于0的数字!"); //出入金管理_021
                        txtMoney.Focus();
                        return false;
                    }
                }

                //股票出金
                if (tabControl_moneyList.SelectedPage == tabPage_stockHK)
                {
                    // Stock HK page: the same presence and greater-than-zero rules apply, but no
                    // decimal check is made on a companion label.
                    if (string.IsNullOrEmpty(txt_stock_Money.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100365"));
                        txt_stock_Money.Focus();
                        return false;
                    }
                    if (double.Parse(GlobalFunctions.getTextUnFomatting(txt_stock_Money.Text)) <= double.Parse("0"))
                    {
                        MessageBox.Show("金额必须是大于0的数字!"); //出入金管理_021
                        txt_stock_Money.Focus();
                        return false;
                    }
                }

                // A transfer category is required on every tab, not just the transfer tab.
                if (string.IsNullOrEmpty(cmbCategories_transfer.Text))
                {
                    errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100382");
                    showErrMsg(errorMessage);
                    this.cmbCategories_transfer.Focus();
                    return false;
                }

                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    if (string.IsNullOrEmpty(cmb_Currency.Text))
                    {
                        errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100381");
                        showErrMsg(errorMessage);
                        this.cmb_Currency.Focus();
                        return false;
                    }
                }

                // The funding amount must be present and parse as a decimal after unformatting. It
                // must also be strictly below the txt_Account value: funding 1,000.00 against an
                // account value of 1,000.00 is rejected.
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    if (string.IsNullOrEmpty(txt_Funding.Text))
                    {
                        errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100365");
                        showErrMsg(errorMessage);
                        this.txt_Funding.Focus();
                        return false;
                    }
                    if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(txt_Funding.Text.Trim()), out tmpMoney))
                    {
                        showErrMsg( GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                        this.txt_Funding.Focus();
                        return false;
                    }
                    if (Convert.ToDouble(GlobalFunctions.getTextUnFomatting(txt_Funding.Text)) >= Convert.ToDouble(GlobalFunctions.getTextUnFomatting(txt_Account.Text)) && (tabControl_MoneyApply.SelectedTab == tabPage_transfer))
                    {
                        errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100370");
                        showErrMsg(errorMessage);
                        this.txt_Funding.Focus();
                        return false;
                    }               
                }

                #region 中银转账
                // BOC transfer needs a bank and an inbound method. When the method's value is "1",
                // the bank box text must match the cardNo of an entry in clientBankList that has a
                // non-empty name.
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    if (this.rdo_BOCTransfer.Checked)
                    {
                        if (string.IsNullOrEmpty(cmb_Bank.Text))
                        {
                            errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100718");
                            showErrMsg(errorMessage);
                            this.cmb_Bank.Focus();
                            return false;
                        }
                        if (string.IsNullOrEmpty(MONEY_BOC_INMETHOD_Type.Text))
                        {
                            errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100719");
                            showErrMsg(errorMessage);
                            this.MONEY_BOC_INMETHOD_Type.Focus();
                            return false;
                        }
                        // SelectedIndex is assumed valid here because the non-empty Text check
                        // above has already passed. A -1 index would throw and end in the catch.
                        if (((BaseLib.Bean.ComboboxInfo)MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex]).value == "1")
                        {
                            //银行
                            CommonClassLib.BankInfo bank = clientBankList.Find(p => p.cardNo == this.cmb_Bank.Text);
                            if (null == bank || string.IsNullOrEmpty(bank.name))
                            {
                                errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100721");
                                showErrMsg(errorMessage);
                                return false;
                            }
                        }
                        // The time-window check comes last and also updates how rdo_BOCTransfer
                        // looks as a side effect.
                        if (!chcekTransferState())
                        {
                            errorMessage = GlobalFunctions.getTxtByKey("Msg_Content_100727");
                            showErrMsg(errorMessage);
                            return false;
                        }
                    }
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 帐户类型是否可转
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="zijin"></param>
        /// <returns></returns>
        private bool canTransfer(string tmp, BaseLib.Bean.ZiJinInfo zijin)
        {
            // Currencies match when the codes are equal or both fall in the same family: HKD with
            // HKD-HKFE, or USD, USD-HKFE and INE-USD, or RMB, RMB-HKFE and INE-RMB. For example,
            // "USD-HKFE" against "INE-USD" matches, while "HKD" against "USD" does not.
            if (tmp == zijin.currencyNo
                || ((tmp == "HKD" || tmp == "HKD-HKFE") && (zijin.currencyNo == "HKD" || zijin.currencyNo == "HKD-HKFE"))
                || ((tmp == "USD" || tmp == "USD-HKFE" || tmp == "INE-USD") && (zijin.currencyNo == "USD" || zijin.currencyNo == "USD-HKFE" || zijin.currencyNo == "INE-USD"))
                || ((tmp == "RMB" || tmp == "RMB-HKFE" || tmp == "INE-RMB") && (zijin.currencyNo == "RMB" || zijin.currencyNo == "RMB-HKFE" || zijin.currencyNo == "INE-RMB"))
                )
            {
                // Even when the currency matches, the two base accounts (baseAccountNo and
                // baseAccountNoINE) are never reported as transferable.
                if (zijin.accountNo != GlobalConstants.baseAccountNo && zijin.accountNo != GlobalConstants.baseAccountNoINE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 为避免多次请求，资金调拨信息请求一次即可
        /// </summary>
        public void clearZiJinDiaoBoInfo()
        {
            try
            {
                // Resets to the first apply tab. The money list page then follows currOptionType:
                // 0 selects page 0, 1 selects page 1, and any other value leaves the page
                // unchanged.
                this.tabControl_MoneyApply.SelectedIndex = 0;

                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 为避免多次请求，转账信息请求一次即可
        /// </summary>
        public void clearZhuanZhangInfo()
        {
            try
            {
                // Clears the amount and notes before the same tab reset as clearZiJinDiaoBoInfo.
                // The uppercase fields are left as they are.
                this.txt_Funding.Text = "";
                this.txt_Notes_Transfer.Text = "";

                this.tabControl_MoneyApply.SelectedIndex = 0;

                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// clearAllInfo
        /// </summary>
        public void clearAllInfo()
        {
            try
            {
                // Also blanks both uppercase displays, so no words remain from the previous
                // amount.
                this.txt_Funding.Text = "";
                this.txt_Notes_Transfer.Text = "";
                txt_Uppercase.Text = "";
                lbl_Out_Uppercase.Text = "";
                this.tabControl_MoneyApply.SelectedIndex = 0;

                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedPageIndex = 1;
                }

                // This runs after the reset to tab 0, so a configured default tab wins on a fresh
                // load. It applies only when not refreshing and when the index is set (not -1) and
                // within TabPages.Count.
                if (!isRefresh && defaultTabpageIndex != -1 && tabControl_MoneyApply.TabPages.Count > defaultTabpageIndex)
                {
                    tabControl_MoneyApply.SelectedIndex = defaultTabpageIndex;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// requestMoneyDataList
        /// </summary>
        public void requestMoneyDataList()
        {
            try
            {
                // With no futures user logged in, nothing is requested.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    return;
                }
                BaseLib.InfoData data = new BaseLib.InfoData();

                // Info carries only FormTradeFutures.userType. The message goes out through this
                // form's InfoHandler.
                data.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                data.Info = FormTradeFutures.userType;
                this.InfoHandler(this, new BaseLib.InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// requestMoneyDataList
        /// </summary>
        public void requestMoneyDataListStockHK()
        {
            try
            {
                // With no stock HK user, nothing is requested. If neither transfer radio is
                // checked, nothing is sent either.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    return;
                }
                // Ordinary transfer sends just the stock HK user type. BOC transfer sends a
                // NetInfo that carries both the client number and the user type as accountNo,
                // under the same InfoType.
                if (rdo_Transfer.Checked)
                {
                    BaseLib.InfoData data = new BaseLib.InfoData();

                    data.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                    data.Info = FormTradeStockHK.userType;
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                }
                else if (rdo_BOCTransfer.Checked)
                {
                    NetInfo info = new NetInfo();
                    info.clientNo = GlobalValues.CurrentUserStockHK;
                    info.accountNo = FormTradeStockHK.userType;
                    BaseLib.InfoData data = new BaseLib.InfoData();
                    data.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                    data.Info = info;
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// requestMoneyDataList
        /// </summary>
        private void reqBankInfo()
        {
            try
            {
                // todayCanUse carries DefaultTradeTypeSelectedValue. The client number is the
                // futures user for "0" and the stock HK user for "1". Any other value leaves
                // clientNo unset in the request.
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetBankInfoList;
                info.todayCanUse = DefaultTradeTypeSelectedValue;
                if (DefaultTradeTypeSelectedValue == "0")
                {
                    info.clientNo = GlobalValues.CurrentUserFutures;
                }
                else if (DefaultTradeTypeSelectedValue == "1")
                {
                    info.clientNo = GlobalValues.CurrentUserStockHK;
                }
                BaseLib.InfoData data = new BaseLib.InfoData();
                data.InfoType = InfoType.TransferMoney_BankCard_RequestInfo;
                data.Info = info;
                this.InfoHandler(this, new BaseLib.InfoEvent(data));
                GlobalFunctions.logOperation("请求客户银行卡信息");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Funding_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the inbound bank name when the inbound panel is visible.
                // Otherwise it moves to the outbound bank name.
                if (e.KeyCode == Keys.Return)
                {
                    if (panel_Into_Money.Visible)
                    {
                        txt_Into_Bankname.Focus();
                    }
                    else
                    {
                        txt_Out_Bankname.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Inbound Enter chain: bank name, then account, then notes.
        /// </summary>
        private void txt_Into_Bankname_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txt_Into_Account.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Into_Account_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txt_Notes_Transfer.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Outbound Enter chain: bank name, then account, then customer name, then notes.
        /// </summary>
        private void txt_Out_Bankname_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txt_Out_Account.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Out_Account_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txt_CustomerName.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_CustomerName_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txt_Notes_Transfer.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Notes is the last field in both chains, so Enter here moves focus to the transfer-out
        /// apply button.
        /// </summary>
        private void txt_Notes_Transfer_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btn_Application_Transfer_Out.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_FundingLine_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Notes_Exchange_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Into_zijin_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Notes_transferA_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMoneyApply_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Passes AddKey to GlobalFunctions.RemoveForm while the form closes.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 转账类型切换操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void transfer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体转账类型切换操作");
                // Hides both the inbound and outbound panels and collapses rows 4, 10 and 11
                // whichever radio is checked. Rows 5, 6 and 9 then follow the selected transfer
                // type.
                panel_Into_Money.Visible = false;
                this.tbPanel_Transfer.RowStyles[4].Height = 0F;
                this.tbPanel_Transfer.RowStyles[10].Height = 0F;
                panel_Out_Money.Visible = false;
                this.tbPanel_Transfer.RowStyles[11].Height = 0F;
                // Ordinary transfer collapses the bank and transfer-method rows and hides the bank
                // card editor. BOC transfer sets those rows to 24 and shows the editor. If neither
                // radio is checked, those rows keep their earlier heights.
                if (rdo_Transfer.Checked)
                {
                    this.tbPanel_Transfer.RowStyles[5].Height = 0F;//银行
                    this.tbPanel_Transfer.RowStyles[6].Height = 0F;//转账方式
                    this.tbPanel_Transfer.RowStyles[9].Height = 0F;
                    this.panel_BankCardEdit.Visible = false;

                }
                else if (rdo_BOCTransfer.Checked)
                {
                    this.tbPanel_Transfer.RowStyles[5].Height = 24F;//银行
                    this.tbPanel_Transfer.RowStyles[6].Height = 24F;//转账方式
                    this.tbPanel_Transfer.RowStyles[9].Height = 24F;
                    panel_BankCardEdit.Visible = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 中银转账在交易时间段才可用
        /// </summary>
        /// <returns></returns>
        private bool chcekTransferState()
        {
            // Only a time strictly between TransferStartTime and TransferEndTime counts as open;
            // exactly at either bound is closed. If the strings hold only a time of day,
            // DateTime.Parse places it on today's date.
            bool hasCode = true;
            if (DateTime.Compare(DateTime.Now, DateTime.Parse(TransferStartTime)) > 0 && DateTime.Compare(DateTime.Now, DateTime.Parse(TransferEndTime)) < 0)
            {
                rdo_BOCTransfer.ReadOnly = false;
                rdo_BOCTransfer.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            }
            else
            {
                // Outside the window the radio becomes read-only and takes the disabled colour,
                // and the method returns false.
                rdo_BOCTransfer.ReadOnly = true;
                rdo_BOCTransfer.ForeColor = GlobalValues.SystemColorConfig.DisableColor;
                hasCode = false;
            }

            return hasCode;
        }
        /// <summary>
        /// 中银转账可用性
        /// </summary>
        private void BOCTransferIsEnabled()
        {

            // Because the conditions use ||, a DefaultTradeTypeSelectedValue of "0" takes the
            // first branch whatever the category is. cmbCategories_transfer must have a selected
            // value, or ToString throws, and this method has no catch.
            if (DefaultTradeTypeSelectedValue == "0" || cmbCategories_transfer.SelectedValue.ToString() == "0")
            {
                this.rdo_BOCTransfer.Visible = false;
                rdo_BOCTransfer.ReadOnly = false;
                // ReadOnly is cleared first, and then chcekTransferState may set it again from the
                // time window. The last state set is what stays.
                chcekTransferState();
            }
            else if (DefaultTradeTypeSelectedValue == "1" || cmbCategories_transfer.SelectedValue.ToString() == "1")
            {
                // This branch gives the same result as the first: the radio is hidden, and
                // read-only follows the time window.
                rdo_BOCTransfer.ReadOnly = false;
                this.rdo_BOCTransfer.Visible = false;
                chcekTransferState();
            }
        }
    }
    #endregion
}
