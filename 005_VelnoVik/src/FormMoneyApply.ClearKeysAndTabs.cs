/*
 * Handles the inputs of the money application form: it clears fields and resets tabs, validates
 * and formats the transfer-account amount, sends data-list and bank-card requests, moves focus
 * between text boxes on Enter, and shows or collapses layout rows on the transfer and into-gold
 * pages. Requests go out as InfoData objects raised through the form's InfoHandler. Each carries
 * an InfoType and a payload that is either a user type or a NetInfo holding a client number.
 * Amount boxes work as an Enter/Leave pair: Enter strips the formatting so the number can be
 * edited, and Leave formats it again and fills the uppercase text. Tab changes drive the layout,
 * because the SelectedIndexChanged handler reruns showCategories_Transfer and
 * transfer_CheckedChanged, and these read the shared defaultOpenType, the radio buttons and the
 * selected page to set row heights.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;


namespace VelnoVik
{
    public partial class FormMoneyApply : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 方法

        /// <summary>
        /// 清空资金调拨信息
        /// </summary>
        public void clearZiJinDiaoBoInfo()
        {
            // Resets the transfer-account amount and its notes, then returns the main tab control
            // to its first page. currOptionType picks the money-list sub-tab: 0 selects page 0, 1
            // selects page 1, and any other value leaves the sub-tab where it was. Unlike
            // clearAllInfo, this does not clear the uppercase box or its label.
            try
            {
                this.txt_Into_zijin.Text = "";                
                this.txt_Notes_transferA.Text = "";
                this.tabControl_MoneyApply.SelectedIndex = 0;
                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedIndex = 1;
                }
            }
             catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除转账信息
        /// </summary>
        public void clearZhuanZhangInfo()
        {
            // Does the same reset as clearZiJinDiaoBoInfo, but for the transfer page's amount and
            // notes. txt_Uppercase and the in/out uppercase labels keep their text until
            // clearAllInfo runs.
            try
            {
                this.txt_Funding.Text = "";
                this.txt_Notes_Transfer.Text = "";
                this.tabControl_MoneyApply.SelectedIndex = 0;
                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedIndex = 1;
                }
            }
             catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
             }
        }

        /// <summary>
        /// 清空所有信息
        /// </summary>
        public void clearAllInfo()
        {
            try
            {
                // Clears the amount, notes and uppercase fields of both the transfer-account and
                // transfer pages before resetting the tabs.
                this.txt_Into_zijin.Text = "";
                this.txt_Notes_transferA.Text = "";
                this.txt_Uppercase_transferA.Text = "";
                this.lbl_zijinUpper.Text = "";
                this.txt_Funding.Text = "";
                this.txt_Notes_Transfer.Text = "";
                this.txt_Uppercase.Text = "";

                this.lbl_Out_Uppercase.Text = "";
                
                this.lbl_In_Uppercase.Text = "";
                this.tabControl_MoneyApply.SelectedIndex = 0;
                if (currOptionType == 0)
                {
                    this.tabControl_moneyList.SelectedIndex = 0;
                }
                else if (currOptionType == 1)
                {
                    this.tabControl_moneyList.SelectedIndex = 1;
                }
                // After the reset to page 0, the main tab moves to defaultTabpageIndex only when
                // this is not a refresh, the index is not -1 and the index is below the page
                // count. With four pages and defaultTabpageIndex 2, the form lands on page 2. With
                // defaultTabpageIndex 4 the guard fails and page 0 stays selected.
                if (!isRefresh && defaultTabpageIndex != -1 && tabControl_MoneyApply.TabPages.Count > defaultTabpageIndex)
                {
                    this.tabControl_MoneyApply.SelectedIndex = defaultTabpageIndex;
                }
             
            }
             catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
             }
        }

        /// <summary>
        /// Validates the transfer-account form in a fixed order and stops at the first failure:
        /// into category, into account, out category, out account, then the into amount. Each
        /// failure shows a message from getTxtByKey, moves focus to the control at fault and
        /// returns false. Only a full pass returns true.
        /// </summary>
        private bool checkTransferAData()
        {
            string msg = "";
            try
            {
                if (string.IsNullOrEmpty(cmbCategories_intoTransferA.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100369", null);
                    showErrMsg(msg);
                    cmbCategories_intoTransferA.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmb_Account_intoTransferA.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100368", null);
                    showErrMsg(msg);
                    cmb_Account_intoTransferA.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmbCategories_outTransferA.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100367", null);
                    showErrMsg(msg);
                    cmbCategories_outTransferA.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmb_Account_outTransferA.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100366", null);
                    showErrMsg(msg);
                    cmb_Account_outTransferA.Focus();
                    return false;
                }
                //债券账户没有可用资金
                if (string.IsNullOrEmpty(txt_out_zijin.Text))
                {
                    // An empty available-funds box is treated as zero in both the box and its
                    // label. The limit check below then compares against "0", so any positive
                    // amount fails it.
                    txt_out_zijin.Text = "0";
                    lbl_out_zijinValue.Text = "0";
                }

                decimal tempDecimal = 0;

                //检查转入资金
                if (string.IsNullOrEmpty(txt_Into_zijin.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100365", null);
                    showErrMsg(msg);
                    txt_Into_zijin.Focus();
                    return false;
                }
                // The amount must parse as a decimal after getTextUnFomatting is applied to the
                // trimmed text. The checks that follow parse the untrimmed text again, this time
                // as double.
                if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(txt_Into_zijin.Text.Trim()), out tempDecimal))
                {
                    showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363", null));
                    txt_Into_zijin.Focus();
                    return false;
                }
                // Rejects zero and negative amounts. "0" or "-5" stop here with the fixed message,
                // while "0.01" passes on.
                if (double.Parse(GlobalFunctions.getTextUnFomatting(txt_Into_zijin.Text)) <= double.Parse("0"))
                {
                    msg = "金额必须是大于0的数字!";
                    showErrMsg(msg);
                    txt_Into_zijin.Focus();
                    return false;
                }
                // The amount may not exceed the available funds in txt_out_zijin. With 500
                // available, 500 passes and 500.01 fails. Both sides go through getTextUnFomatting
                // first, so the two texts are compared by value.
                if (double.Parse(GlobalFunctions.getTextUnFomatting(txt_Into_zijin.Text)) > double.Parse(GlobalFunctions.getTextUnFomatting(txt_out_zijin.Text)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100364", null);
                    showErrMsg(msg);
                    txt_Into_zijin.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any parse exception, such as an available-funds text that double.Parse rejects,
                // is logged here and returns false without showing a message on screen.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        //转入资金转化成中文大写
        private void txt_Into_zijin_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clears the status label first, then reformats only text that decimal.TryParse
                // accepts. On that path getFormatMoney runs with 2 on the raw text, and
                // getTextFomatting of the result is written back into the box. MoneyToDaXie of the
                // same result goes into both txt_Uppercase_transferA and lbl_zijinUpper, so the
                // two stay in step. Empty or unparseable text clears both uppercase fields and
                // leaves the typed text as it is.
                lbl_transferAMsg.Text = "";
                //分割小数
                decimal tempDecimal = new decimal();
                if (!string.IsNullOrEmpty(txt_Into_zijin.Text) && decimal.TryParse(txt_Into_zijin.Text, out tempDecimal))
                {
                    string splitString = GlobalFunctions.getFormatMoney(txt_Into_zijin.Text, 2);
                    //带有小数的数值回写到控件
                    txt_Into_zijin.Text = GlobalFunctions.getTextFomatting(splitString);
                    //填了正常的数值把数字转化成中文大写
                    txt_Uppercase_transferA.Text = GlobalFunctions.MoneyToDaXie(splitString);
                    lbl_zijinUpper.Text = txt_Uppercase_transferA.Text;
                }
                else
                {
                    txt_Uppercase_transferA.Text = "";
                    lbl_zijinUpper.Text = "";
                }
            }
            catch (Exception ex)
            {
                // If a helper throws, the error is logged, the invalid-amount message is shown and
                // focus goes back to the amount box, so the user stays on the field.
                GlobalFunctions.logException(ex);
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363", null));
                txt_Into_zijin.Focus();
                
            }
        }

        //当焦点在转入资金的时候显示数值（加个分割符号）
        private void txt_Into_zijin_Enter(object sender, EventArgs e)
        {
            try
            {
                // Counterpart of the Leave handler. On entry, text that parses as a decimal has
                // its formatting stripped by getTextUnFomatting so the plain number can be edited.
                // Empty or unparseable text is left untouched.
                decimal tempDecimal = new decimal();
                if (txt_Into_zijin.Text.Trim() != "" && decimal.TryParse(txt_Into_zijin.Text, out tempDecimal))
                {
                    string temp = txt_Into_zijin.Text;
                    txt_Into_zijin.Text = GlobalFunctions.getTextUnFomatting(temp);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求客户出入金数据
        /// </summary>
        public void requestMoneyDataList()
        {
            try
            {
                // Nothing is sent when no futures user is logged in. Otherwise the request goes
                // out as an InfoData tagged TransferMoney_Send_DataListInfo, with
                // FormTradeFutures.userType as payload, raised through InfoHandler with this form
                // as sender.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    return;

                InfoData Info_ = new InfoData();
                Info_.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                Info_.Info = FormTradeFutures.userType;
                InfoHandler(this, new InfoEvent(Info_));
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stock HK variant of requestMoneyDataList, using the same InfoType. The radio buttons
        /// decide the payload. rdo_Transfer sends FormTradeStockHK.userType directly.
        /// rdo_BOCTransfer puts it into a NetInfo as accountNo, next to the stock HK client number.
        /// When neither radio is checked, nothing is sent.
        /// </summary>
        public void requestMoneyDataListStockHK()
        {
            try
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    return;
                if (rdo_Transfer.Checked)
                {
                    InfoData Info_ = new InfoData();
                    Info_.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                    Info_.Info = FormTradeStockHK.userType;
                    InfoHandler(this, new InfoEvent(Info_));
                }
                else if (rdo_BOCTransfer.Checked)
                {
                    NetInfo netInfo = new NetInfo();
                    netInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    netInfo.accountNo = FormTradeStockHK.userType;
                    InfoData Info_ = new InfoData();
                    Info_.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                    Info_.Info = netInfo;
                    InfoHandler(this, new InfoEvent(Info_));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求客户的银行卡信息
        /// </summary>
        private void reqBankInfo()
        {
            try
            {
                // Builds a GetBankInfoList request. DefaultTradeTypeSelectedValue is copied into
                // todayCanUse and also chooses the client number: "0" takes the futures user, "1"
                // takes the stock HK user, and any other value leaves clientNo unassigned.
                NetInfo info = new NetInfo();

                info.code = CommandCode.GetBankInfoList;
                info.todayCanUse = DefaultTradeTypeSelectedValue;
                //期货
                if (DefaultTradeTypeSelectedValue == "0")
                    info.clientNo = GlobalValues.CurrentUserFutures;
                //证券
                else if (DefaultTradeTypeSelectedValue == "1")
                    info.clientNo = GlobalValues.CurrentUserStockHK;

                InfoData Data = new InfoData();
                Data.InfoType = InfoType.TransferMoney_BankCard_RequestInfo;
                Data.Info = info;
                InfoHandler(this, new InfoEvent(Data));
                // The operation is logged only after the request has been raised without an
                // exception.
                GlobalFunctions.logOperation("请求客户银行卡信息");
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 文本框的回车事件（期货20200305）
        /// </summary>
        private void txt_Funding_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the first bank field of whichever money panel is visible.
                // That is the into-money bank name when panel_Into_Money shows, and the out-money
                // bank name otherwise.
                if (e.KeyCode == Keys.Enter)
                {
                    if (panel_Into_Money.Visible)
                    {
                        this.txt_Into_Bankname.Focus();
                    }
                    else
                    {
                        this.txt_Out_Bankname.Focus();
                    }
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货转账入金)
        /// </summary>
        private void txt_Into_Bankname_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Into chain: bank name, then account, then notes.
                if (e.KeyCode == Keys.Enter)
                {
                    this.txt_Into_Account.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货转账入金)
        /// </summary>
        private void txt_Into_Account_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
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
        /// 文本框的回车事件(期货转账出金)
        /// </summary>
        private void txt_Out_Bankname_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Out chain: bank name, account, customer name, then notes.
                if (e.KeyCode == Keys.Enter)
                {
                    this.txt_Out_Account.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货转账出金)
        /// </summary>
        private void txt_Out_Account_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.txt_CustomerName.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货转账出金)
        /// </summary>
        private void txt_CustomerName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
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
        /// 文本框的回车事件(期货转账出金)
        /// </summary>
        private void txt_Notes_Transfer_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Both the into and the out chains end here, so Enter on the notes box always
                // focuses btn_Application_Transfer_Out.
                if (e.KeyCode == Keys.Enter)
                {
                    this.btn_Application_Transfer_Out.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
  
        /// <summary>
        /// 文本框的回车事件（期货20200305）
        /// </summary>
        private void txt_FundingLine_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Line-funding chain: amount, then notes, then btn_Application_Exchange.
                if (e.KeyCode == Keys.Enter)
                {
                    this.txt_Notes_Exchange.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货线上入金)
        /// </summary>
        private void txt_Notes_Exchange_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.btn_Application_Exchange.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货资金调拨)
        /// </summary>
        private void txt_Into_zijin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Transfer-account chain: amount, then notes, then btn_Application_transferA.
                if (e.KeyCode == Keys.Enter)
                {
                    this.txt_Notes_transferA.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 文本框的回车事件(期货资金调拨)
        /// </summary>
        private void txt_Notes_transferA_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.btn_Application_transferA.Focus();
                }
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        
        //窗体关闭事件
        private void FormMoneyApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes this form from GlobalFunctions under its AddKey. link_AddBankCard_Click
                // uses the same AddForm/RemoveForm pairing around its dialog.
                GlobalFunctions.RemoveForm(AddKey);
            }
               catch (Exception ex)
             {
                 GlobalFunctions.logException(ex);
             }
        }

        /// <summary>
        /// The selected main tab decides which box is unformatted, not the sender. txt_Funding is
        /// unformatted on the transfer page and txt_IntoGold on the into-gold page; on any other
        /// page nothing changes.
        /// </summary>
        private void txt_Funding_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal tempDecimal = new decimal();
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    if (txt_Funding.Text.Trim() != "" && decimal.TryParse(txt_Funding.Text, out tempDecimal))
                    {
                        string temp = txt_Funding.Text;
                        txt_Funding.Text = GlobalFunctions.getTextUnFomatting(temp);
                    }
                }
                else if (tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                {
                    if (txt_IntoGold.Text.Trim() != "" && decimal.TryParse(txt_IntoGold.Text, out tempDecimal))
                    {
                        string temp = txt_IntoGold.Text;
                        txt_IntoGold.Text = GlobalFunctions.getTextUnFomatting(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the category combo, then the layout of the newly selected page. The transfer
        /// and into-gold pages rerun transfer_CheckedChanged with null arguments, which it never
        /// reads, and then IntoCurrency_SelectedIndexChanged. The transfer-account page reruns
        /// OutCurrency_SelectedIndexChanged and, when defaultOpenType is set, replays an
        /// into-account selection. On the money list with its stock HK sub-tab showing and a
        /// non-empty shared list, the first grid row is scrolled to and selected.
        /// </summary>
        private void tabControl_MoneyApply_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // showCategories_Transfer runs here and again inside transfer_CheckedChanged. It
                // only sets visibility, location and one row height from the same inputs, so
                // running it twice ends in the same state.
                showCategories_Transfer();
                if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                {
                    transfer_CheckedChanged(null, null);
                    IntoCurrency_SelectedIndexChanged();
                }
                else if (tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                {
                    transfer_CheckedChanged(null, null);
                    IntoCurrency_SelectedIndexChanged();
                }
                else if (tabControl_MoneyApply.SelectedTab == tabPage_transferAccount)
                {
                    OutCurrency_SelectedIndexChanged();
                    if (!string.IsNullOrEmpty(defaultOpenType))
                    {
                        cmb_Account_intoTransferA_SelectedIndexChanged(null, null);
                    }
                }
                else if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList && tabControl_moneyList.SelectedTab == tabPage_stockHK)
                {
                    if (GlobalValues.moneyApplyDataListStockHK.Count > 0)
                    {
                        dataGridView_moneyListStockHK.FirstDisplayedScrollingRowIndex = 0;
                        dataGridView_moneyListStockHK.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 转账类型转换
        /// </summary>
        private void transfer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputes the transfer table layout from scratch on every call. Rows 4 and 10
                // with the into-money panel, and row 11 with the out-money panel, are collapsed
                // and hidden first, and nothing in this method shows them again.
                GlobalFunctions.logOperation("出入金管理窗体转账类型切换操作");
                //入金
                panel_Into_Money.Visible = false;
                tbPanel_Transfer.RowStyles[4].Height = 0;
                tbPanel_Transfer.RowStyles[10].Height = 0;
                //出金
                panel_Out_Money.Visible = false;
                tbPanel_Transfer.RowStyles[11].Height = 0;

                // Row 2 gets a height of 24 only when defaultOpenType is set and the transfer or
                // into-gold page is selected. Every other case collapses it to 0.
                if (!string.IsNullOrEmpty(defaultOpenType))
                {
                    if (tabControl_MoneyApply.SelectedTab == tabPage_transfer || tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                    {
                        tbPanel_Transfer.RowStyles[2].Height = 24;                       
                    }
                    else
                    {
                        tbPanel_Transfer.RowStyles[2].Height = 0;                       
                    }                   
                }
                else
                {
                    tbPanel_Transfer.RowStyles[2].Height = 0;                   
                }

                showCategories_Transfer();

                //转账
                if (rdo_Transfer.Checked)
                {                   

                    // rdo_Transfer collapses rows 5, 6 and 9 and hides the bank-card edit panel.
                    // rdo_BOCTransfer opens the same rows at 24 and shows that panel. If neither
                    // radio is checked, these rows keep their previous heights.
                    tbPanel_Transfer.RowStyles[5].Height = 0;
                    tbPanel_Transfer.RowStyles[6].Height = 0;
                    tbPanel_Transfer.RowStyles[9].Height = 0;
                    panel_BankCardEdit.Visible = false;
                }
                else if (rdo_BOCTransfer.Checked)
                {
                    tbPanel_Transfer.RowStyles[5].Height = 24;
                    tbPanel_Transfer.RowStyles[6].Height = 24;
                    tbPanel_Transfer.RowStyles[9].Height = 24;
                    panel_BankCardEdit.Visible = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows cmbCategories_transfer only on the transfer and into-gold pages, and only when
        /// defaultOpenType is set. It places the combo at (210, 78) on the transfer page or (214,
        /// 54) on the into-gold page and opens row 1 of tbPanel_IntoGold to 24. Every other
        /// combination hides the combo and collapses that row to 0.
        /// </summary>
        private void showCategories_Transfer()
        {
            if (tabControl_MoneyApply.SelectedTab == tabPage_transfer || tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
            {
                if (!string.IsNullOrEmpty(defaultOpenType))
                {
                    cmbCategories_transfer.Visible = true;
                    if (tabControl_MoneyApply.SelectedTab == tabPage_transfer)
                    { 
                        cmbCategories_transfer.Location = new Point(210, 78);
                    }
                    else if (tabControl_MoneyApply.SelectedTab == tabPage_IntoGold)
                    {
                        cmbCategories_transfer.Location = new Point(214, 54);
                    }
                    tbPanel_IntoGold.RowStyles[1].Height = 24;
                }
                else
                {
                    cmbCategories_transfer.Visible = false;
                    tbPanel_IntoGold.RowStyles[1].Height = 0;
                }
            }
            else
            {
                cmbCategories_transfer.Visible = false;
                tbPanel_IntoGold.RowStyles[1].Height = 0;
            }
        }

        /// <summary>
        /// Enables rdo_BOCTransfer only strictly between TransferStartTime and TransferEndTime,
        /// both parsed with DateTime.Parse on every call, so the endpoints themselves count as
        /// outside. If the strings hold only a time of day, DateTime.Parse gives today's date at
        /// that time, and at exactly the end time the radio becomes read-only in the disable colour
        /// and false is returned. A string that DateTime.Parse rejects throws, and nothing here
        /// catches it.
        /// </summary>
        private bool chcekTransferState()
        {
            bool SameBank = true;
            //当前时间大于开始时间 并且 小于截止时间
            if (DateTime.Compare(DateTime.Now, DateTime.Parse(TransferStartTime)) > 0 && DateTime.Compare(DateTime.Now, DateTime.Parse(TransferEndTime)) < 0)
            {
                rdo_BOCTransfer.ReadOnly = false;
                rdo_BOCTransfer.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            }
            else
            {
                rdo_BOCTransfer.ReadOnly = true;
                rdo_BOCTransfer.ForeColor = GlobalValues.SystemColorConfig.DisableColor;
                SameBank = false;
            }
            return SameBank;
        }

        /// <summary>
        /// Both branches hide rdo_BOCTransfer, clear ReadOnly, and then let chcekTransferState set
        /// ReadOnly and colour from the clock. The "0" test runs first, so
        /// DefaultTradeTypeSelectedValue "1" with a combo value of "0" still takes the first
        /// branch. When neither value is "0" or "1", nothing changes.
        /// </summary>
        private void BOCTransferIsEnabled()
        {
            if (DefaultTradeTypeSelectedValue == "0" || (cmbCategories_transfer.SelectedValue).ToString() == "0")
            {
                rdo_BOCTransfer.Visible = false;
                rdo_BOCTransfer.ReadOnly = false;
                chcekTransferState();
              
            }
            else if (DefaultTradeTypeSelectedValue == "1" || (cmbCategories_transfer.SelectedValue).ToString() == "1")
            {
                rdo_BOCTransfer.ReadOnly = false;
                rdo_BOCTransfer.Visible = false;
                chcekTransferState();
            }

        }

        /// <summary>
        /// Opens FormAddBankCard for the futures user when the trade type or category value is "0",
        /// and otherwise for the stock HK user when either is "1". isLocalBank is true only when
        /// the selected MONEY_BOC_INMETHOD_Type item has the value "1". An empty user shows a
        /// message and returns before the dialog is shown.
        /// </summary>
        private void link_AddBankCard_Click(object sender, EventArgs e)
        {
            try
            {

                FormAddBankCard frmb = new FormAddBankCard();
                if (DefaultTradeTypeSelectedValue == "0" || cmbCategories_transfer.SelectedValue.ToString() == "0")
                {
                    frmb.currentUser = GlobalValues.CurrentUserFutures;
                    frmb.currentUserName = GlobalValues.CurrentFuturesUserName;
                    frmb.currentUserType = TradeType.Futures;
                    frmb.isLocalBank = ((ComboboxInfo)MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex]).value == "1";
                    if(string.IsNullOrEmpty(frmb.currentUser)){
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100208", null),GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                        return;
                    }

                }
                else if (DefaultTradeTypeSelectedValue == "1" || cmbCategories_transfer.SelectedValue.ToString() == "1")
                {
                    frmb.currentUser = GlobalValues.CurrentUserStockHK;
                    frmb.currentUserName = GlobalValues.CurrentStockUserName;
                    frmb.currentUserType = TradeType.StockHK;
                    frmb.isLocalBank = ((ComboboxInfo)MONEY_BOC_INMETHOD_Type.Items[MONEY_BOC_INMETHOD_Type.SelectedIndex]).value == "1";
                    if (string.IsNullOrEmpty(frmb.currentUser))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100724", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                        return;
                    }
                }
                
                // The dialog's requests are forwarded through InfoHandler.Invoke, which binds to
                // this form's delegate as it stands at this moment. The dialog is registered
                // before the modal ShowDialog and removed by its own AddKey once it closes.
                frmb.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler.Invoke);
                GlobalFunctions.AddForm(frmb);
                frmb.ShowDialog();
                GlobalFunctions.RemoveForm(frmb.AddKey);
            }
             catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }

        /// <summary>
        /// Requires a bank shown in cmb_Bank, then asks for OK/Cancel confirmation, and only OK
        /// sends the delete request. The selected item is passed with an as-cast, so an item that
        /// is not a BankInfo arrives as null. The log entry is written only after reqDelBankCard
        /// returns without throwing.
        /// </summary>
        private void linkRemoveBankCard_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_Bank.Text))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100720", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                return;
            }
            if (MessageBox.Show(GlobalFunctions.getTxtByKey( "Msg_Content_100200",null),GlobalFunctions.getTxtByKey("Msg_Title_200019", null), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
            {
                try
                {
                    reqDelBankCard(cmb_Bank.SelectedItem as CommonClassLib.BankInfo);
                    GlobalFunctions.logOperation("删除银行卡模板");
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }

            }
        }

        private void tabControl_MoneyApply_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires for the tab about to be entered, e.TabPage. This blocks entering the
            // account-transfer tab when no futures account is logged in.
            if (e.TabPage == tabPage_transferAccount && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
            {
                e.Cancel = true;
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100730", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
            }
        }

        /// <summary>
        /// Mirrors the money-list branch of tabControl_MoneyApply_SelectedIndexChanged. On reaching
        /// the stock HK sub-tab, the grid scrolls to its top and selects the first row, but only
        /// when GlobalValues.moneyApplyDataListStockHK is non-empty.
        /// </summary>
        private void tabControl_moneyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_moneyList.SelectedTab == tabPage_stockHK)
            {
                if (GlobalValues.moneyApplyDataListStockHK.Count > 0)
                {
                    dataGridView_moneyListStockHK.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView_moneyListStockHK.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Standard designer disposal. components is disposed only on an explicit dispose and only
        /// when it exists, while base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
