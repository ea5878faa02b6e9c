/*
 * Shows the client's deposit and withdrawal applications for the Hong Kong stock account and
 * submits new withdrawal ("O") or deposit ("I") applications. On load the grid is bound to a
 * global application list and a list request is raised. The futures-account rows are collapsed,
 * and both currency-account combo boxes are filled with "account:currency" strings built from the
 * global fund list. A submit validates the tab's inputs, serialises a MoneyApplyInfo into
 * NetInfo.infoT and raises InfoHandler. The reply arrives through SendInfoToFrom, which may send a
 * notification mail. The amount boxes swap between display formatting on Leave and plain digits on
 * Enter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormAccessMoney : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Stays -1 until setAddKey stores the key under which this instance was registered;
        /// FormClosing hands it to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;

        public FormAccessMoney()
        {
            try
            {
                // Controls must exist before anything below touches them. A failure here is only
                // logged, so the form can still open partly built.
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter. The backing field starts null, so any
                // non-null background triggers changeFormBackGround, while a null one changes
                // nothing.
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求用户资金信息
        /// </summary>
        public void requestMoneyDataList()
        {
            try
            {
                // Builds the list request for the current HK user type; the form itself does
                // nothing more with the reply to this request.
                InfoData info = new InfoData();
                info.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                info.Info = FormTradeStockHK.userType;
                // The form never sends over the network itself; whoever subscribes to InfoHandler
                // does. With no subscriber the event is null, the call throws
                // NullReferenceException, and the catch only logs it, so nothing is sent.
                InfoHandler(this, new BaseLib.InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 入出金通知单发送请求
        /// </summary>
        /// <param MoneyApply="info"></param>
        public void requestMoneyInfo(NetInfo info, MoneyApplyInfo maInfo)
        {
            try
            {
                // Only the NetInfo goes out. The MoneyApplyInfo has already been serialised into
                // info.infoT by the caller, so maInfo is not read here.
                InfoData temp = new InfoData();
                temp.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                temp.Info = info;
                InfoHandler(this, new BaseLib.InfoEvent(temp));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormAccessMoney_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs once when the form first loads: styles the grid, binds it, requests the
                // list, hides the futures-account rows, then fills the account combos.
                BackColor = GlobalValues.MainBackColor;
                tabControl_MoneyManage.ResetColor();
                // Columns come from the display file and AutoGenerateColumns is switched off
                // before DataSource is assigned on the next line. In the reverse order the grid
                // would generate its own columns from the bound list.
                initDataGridlist();
                dataGridView_Moneytlist.DataSource = GlobalValues.moneyApplyDataListStockHK;
                //向服务器发出请求提存款申请
                requestMoneyDataList();

                //资金账号设置为透明
                lbl_futuresaccount_drawMoney.Visible = false;
                txt_futuresaccount_drawMoney.Visible = false;
                // Row 5 of the withdrawal table holds the futures-account label and box. Hiding
                // them alone would leave a 24-pixel gap, so the row height is also set to 0.
                tbPanel_drawMoney.RowStyles[5].Height = 0;

                lbl_futuresaccount_Deposit.Visible = false;
                txt_futuresaccount_Deposit.Visible = false;
                // For the deposit table the futures-account controls sit in row 4, so that row is
                // the one collapsed.
                tbPanel_Deposit.RowStyles[4].Height = 0;

                // With no fund data both combos keep their designer state of no selection, and the
                // submit checks then report an empty currency account.
                if (GlobalValues.ZiJinDataListStockHK != null && GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    // DataSource is cleared before Items.Clear, because Items cannot be edited
                    // while a data source is bound.
                    cmbaccountcurrencyNo_drawMoney.DataSource = null;
                    cmbaccountcurrencyNo_drawMoney.Items.Clear();
                    cmbaccountcurrencyNo_Deposit.DataSource = null;
                    cmbaccountcurrencyNo_Deposit.Items.Clear();

                    for (int index = 0; index < GlobalValues.ZiJinDataListStockHK.Count; index++)
                    {
                        BaseLib.Bean.ZiJinInfo info = GlobalValues.ZiJinDataListStockHK[index];
                        // Base-account entries are left out of both combos. The lookup in
                        // AccountCurrencyNo_SelectedIndexChanged applies the same exclusion.
                        if (info.accountNo != GlobalConstants.baseAccountNo)
                        {
                            // Account "A1" with currency "HKD" gives the item "A1:HKD". Every
                            // later split cuts at the first colon of such an item.
                            String sAccount = info.accountNo + ":" + info.currencyNo;
                            cmbaccountcurrencyNo_drawMoney.Items.Add(sAccount);
                            cmbaccountcurrencyNo_Deposit.Items.Add(sAccount);
                        }
                    }




                    cmbaccountcurrencyNo_Deposit.DisplayMember = "";
                    cmbaccountcurrencyNo_drawMoney.SelectedIndex = 0;
                    // Both tabs start on the first account. Afterwards the two selections are
                    // independent of each other.
                    cmbaccountcurrencyNo_Deposit.SelectedIndex = 0;

                    // Called directly so that txt_CanUseMoney is filled for the first account as
                    // soon as the form opens.
                    cmbaccountcurrencyNo_drawMoney_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 共通错误信息提示方法
        /// </summary>
        /// <param MoneyApply="msg"></param>
        public void showErrMsg(string msg)
        {
            try
            {
                // Routing compares tab captions, so the message goes to whichever of the two
                // application tabs is selected. While the list tab is selected the message is
                // dropped.
                if (tabControl_MoneyManage.SelectedTab.Text == tabPage_drawMoney.Text)
                {
                    label_drawMoneyMsg.Text = msg;
                    label_drawMoneyMsg.ForeColor = Color.Red;
                }
                else if (tabControl_MoneyManage.SelectedTab.Text == tabPage_Deposit.Text)
                {
                    label_DepositMsg.Text = msg;
                    label_DepositMsg.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始第一个页面委托列表
        /// </summary>
        private void initDataGridlist()
        {
            try
            {
                // Sets the grid to read-only display. InitColumns builds its columns from
                // ColumnDisplayFile_AccessMoney.
                this.dataGridView_Moneytlist.BorderStyle = System.Windows.Forms.BorderStyle.None;

                this.dataGridView_Moneytlist.ReadOnly = true;
                this.dataGridView_Moneytlist.AllowDrop = false;
                this.dataGridView_Moneytlist.Margin = new Padding(0, 0, 0, 0);

                this.dataGridView_Moneytlist.InitColumns(GlobalValues.ColumnDisplayFile_AccessMoney, false);
                this.dataGridView_Moneytlist.AutoGenerateColumns = false;
                this.dataGridView_Moneytlist.setSearchListStyle(GlobalValues.DrabetorGe);
                // VirtualMode is switched on after the columns and the list style are applied.
                this.dataGridView_Moneytlist.VirtualMode = true;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #region 共通实现
        private Image WinBackImage = null;
        /// <summary>
        /// The setter repaints only when the image reference changes, so assigning the same image
        /// again does nothing.
        /// </summary>
        public Image winBackImage { get { return WinBackImage; } set { if (WinBackImage != value) { this.WinBackImage = value; changeFormBackGround(); } } }

        public virtual void changeFormBackGround()
        {
            // GlobalFunctions.changeFormBackGround must run on the UI thread. Invoke blocks the
            // caller until it has run there.
            if (this.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Off the UI thread, language switching is queued with BeginInvoke and the
                    // caller does not wait. This differs from the blocking Invoke used for the
                    // background.
                    BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Only replies to an application request are handled here. Every other InfoType,
                // including the list reply, falls through untouched.
                if (obj.InfoType == InfoType.TransferMoney_Send_RequestInfo)
                {
                    // If Info is not a NetInfo, netInfo is null and the lambda throws. Invoke
                    // rethrows that on this thread, and the outer catch logs it.
                    NetInfo netInfo = obj.Info as NetInfo;

                    this.Invoke(new Action(() =>
                    {
                        // An empty or null error code counts as success, just like
                        // ErrorCode.SUCCESS. A failed reply produces no message and no mail.
                        if (netInfo.errorCode == ErrorCode.SUCCESS || string.IsNullOrEmpty(netInfo.errorCode))
                        {
                            MoneyApplyResponseInfo maInfo = new MoneyApplyResponseInfo();
                            // Parses the text the server returned into the response fields used
                            // for the mail body.
                            maInfo.MyReadString(netInfo.infoT);

                            // The mail names the funds account the application was made on, which
                            // the reply carries back in inAccountNo as the two submit handlers set it.
                            if (GlobalValues.MoneyApplyMailFlag)
                            {
                                string mailCentent = "";
                                // "O" and "I" are the type codes the two submit handlers set for
                                // withdrawal and deposit; any other code sends no mail.
                                if (maInfo.type == "O")
                                {
                                    mailCentent += "客户编号:" + maInfo.clientNo + "\r\n";
                                    mailCentent += "资金账号:" + maInfo.inAccountNo + "\r\n";
                                    mailCentent += "提款金额:" + maInfo.money + "\r\n";
                                    mailCentent += "    币种:" + maInfo.currencyNo + "\r\n";
                                    mailCentent += "    备注:" + maInfo.memo + "\r\n";
                                    GlobalFunctions.sendMail(GlobalValues.MoneyApplyMailAddress, "提款通知单", mailCentent);
                                }
                                else if (maInfo.type == "I")
                                {
                                    mailCentent += "客户编号:" + maInfo.clientNo + "\r\n";
                                    mailCentent += "资金账号:" + maInfo.inAccountNo + "\r\n";
                                    mailCentent += "存款金额:" + maInfo.money + "\r\n";
                                    mailCentent += "    币种:" + maInfo.currencyNo + "\r\n";
                                    mailCentent += "    备注:" + maInfo.memo + "\r\n";
                                    GlobalFunctions.sendMail(GlobalValues.MoneyApplyMailAddress, "存款通知单", mailCentent);
                                }
                            }
                        }
                    }));

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A fixed value shared by every instance of this form, unlike AddKey, which is set per
        /// instance.
        /// </summary>
        public int GetFromKey()
        {
            return 1037;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Every outgoing request from this form is raised through this event; the subscriber
        /// decides how it is sent.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        #endregion

        #region 刷新按钮

        /// <summary>
        /// 刷新按钮事件
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {

                // Refresh only re-sends the list request. The grid stays bound to
                // GlobalValues.moneyApplyDataListStockHK.
                GlobalFunctions.logOperation("提存款窗体刷新按钮操作");
                requestMoneyDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region Tab页 提款

        private List<BaseLib.Bean.ZiJinInfo> ziJinDataListDrawMoney = new List<BaseLib.Bean.ZiJinInfo>();
        /// <summary>
        /// 用户编号:币种 刷新用户资金信息
        /// </summary>
        private void cmbaccountcurrencyNo_drawMoney_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The work is in a public method so Load and the tab-change handler can run it without
            // event arguments.
            AccountCurrencyNo_SelectedIndexChanged();
        }

        public void AccountCurrencyNo_SelectedIndexChanged()
        {
            try
            {
                // Recomputes the transferable amount for the selected withdrawal account. Load,
                // the combo event and selecting the withdrawal tab all call it.
                GlobalFunctions.logOperation("提存款窗体提款 币种账户选择操作");
                if (!string.IsNullOrEmpty(cmbaccountcurrencyNo_drawMoney.Text))
                {
                    // "A1:HKD" splits into accountSel "A1" and currencySel "HKD". Text without a
                    // colon would make Substring throw with length -1, but items built in Load
                    // always contain one.
                    string accountSel = cmbaccountcurrencyNo_drawMoney.Text.Substring(0, cmbaccountcurrencyNo_drawMoney.Text.IndexOf(":"));
                    string currencySel = cmbaccountcurrencyNo_drawMoney.Text.Substring(cmbaccountcurrencyNo_drawMoney.Text.IndexOf(":") + 1);

                    ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == accountSel
                        && p.currencyNo == currencySel
                        && p.accountNo != GlobalConstants.baseAccountNo);

                    // When no matching fund entry exists, txt_CanUseMoney keeps its previous text.
                    // checkdrawMoneyData then compares the amount against that old value.
                    if (ziJinInfo != null)
                    {
                        string canUseMoney = GlobalFunctions.getCanTransferMoneyStockHK(ziJinInfo).ToString();
                        // This formatted text is the upper limit that checkdrawMoneyData parses
                        // with double.Parse.
                        txt_CanUseMoney.Text = GlobalFunctions.getTextFomatting(canUseMoney);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空提款界面输入信息
        /// </summary>
        public void clearPickUpData()
        {
            try
            {
                // Clears the message and the typed inputs only. The selected account and the
                // available amount stay as they are.
                label_drawMoneyMsg.Text = "";
                txt_Money_drawMoney.Text = "";
                txt_DrawMoney_Uppercase.Text = "";
                txt_Notes_drawMoney.Text = "";
                txt_futuresaccount_drawMoney.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Application_drawMoney_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存款窗体提款申请按钮操作");
                // Clears any earlier error first, so a successful submit leaves no stale message.
                label_drawMoneyMsg.Text = "";

                if (checkdrawMoneyData())
                {

                    // Split the same way as in AccountCurrencyNo_SelectedIndexChanged.
                    // checkdrawMoneyData has already ensured the text is not empty.
                    string accountSel = cmbaccountcurrencyNo_drawMoney.Text.Substring(0, cmbaccountcurrencyNo_drawMoney.Text.IndexOf(":"));
                    string currencyNo = cmbaccountcurrencyNo_drawMoney.Text.Substring(cmbaccountcurrencyNo_drawMoney.Text.IndexOf(":") + 1);

                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.MoneyApply;
                    // The envelope carries the user type, while the application body carries the
                    // current HK user as its client number.
                    netInfo.clientNo = FormTradeStockHK.userType;

                    MoneyApplyInfo maInfo = new MoneyApplyInfo();

                    maInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    maInfo.currencyNo = currencyNo;
                    maInfo.inMethod = "C";//折合币种入金
                    maInfo.memo = txt_Notes_drawMoney.Text;
                    // Grouping commas are removed before parsing, so the display text "1,234.50"
                    // is submitted as 1234.50.
                    maInfo.money = GlobalFunctions.PaseDecimal(txt_Money_drawMoney.Text.Replace(",", ""));
                    maInfo.moneyUsing = "A";//资金使用方式 A银行
                    maInfo.type = "O";//出金
                    // The selected funds account is sent as inAccountNo. SendInfoToFrom reads it
                    // back from the reply for the mail.
                    maInfo.inAccountNo = accountSel;

                    // The application travels as text in infoT. The reply is read back with
                    // MoneyApplyResponseInfo.MyReadString.
                    netInfo.infoT = maInfo.MyToString();

                    requestMoneyInfo(netInfo, maInfo);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 清空数据
        /// <summary>
        /// 清空所有数据
        /// </summary>
        public void clearAllData()
        {
            try
            {
                // Resets both application tabs and then shows the list tab. That selection change
                // fires the tab handler, which acts only for the withdrawal tab.
                clearPickUpData();
                clearDepositData();
                tabControl_MoneyManage.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 提款数据检查

        private bool checkdrawMoneyData()
        {
            // Checks run in a fixed order. The first failure shows its message on the current tab,
            // focuses the offending control and returns false.
            string result = "";
            try
            {
                if (string.IsNullOrEmpty(cmbaccountcurrencyNo_drawMoney.Text))
                {
                    result = "币种账号不能为空！";
                    showErrMsg(result);
                    cmbaccountcurrencyNo_drawMoney.Focus();
                    return false;
                }

                decimal valueMoney;
                if (string.IsNullOrEmpty(txt_Money_drawMoney.Text))
                {
                    result = "提款金额不能为空！";
                    showErrMsg(result);
                    txt_Money_drawMoney.Focus();
                    return false;
                }
                else if (!decimal.TryParse(txt_Money_drawMoney.Text.Trim(), out valueMoney))
                {
                    result = "提款金额必须是大于0的数字!";
                    showErrMsg(result);
                    txt_Money_drawMoney.Focus();
                    return false;
                }
                else if (double.Parse(txt_Money_drawMoney.Text) <= double.Parse("0"))
                {
                    result = "提款金额必须是大于0的数字!";
                    showErrMsg(result);
                    txt_Money_drawMoney.Focus();
                    return false;
                }
                else if (double.Parse(txt_Money_drawMoney.Text) > double.Parse(txt_CanUseMoney.Text))
                {
                    result = "提款金额超出账户可取资金！";
                    showErrMsg(result);
                    txt_Money_drawMoney.Focus();
                    return false;
                }

                // An empty memo is allowed. A non-empty memo must pass
                // GlobalFunctions.RegexValidate.
                if (!string.IsNullOrEmpty(txt_Notes_drawMoney.Text))
                {
                    //检查是否包含非法字符
                    if (!GlobalFunctions.RegexValidate(txt_Notes_drawMoney.Text))
                    {
                        result = "备注不能包含特殊字符！";
                        showErrMsg(result);
                        txt_Notes_drawMoney.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region Tab页 存款
        private List<BaseLib.Bean.ZiJinInfo> ziJinDataListDeposit = new List<BaseLib.Bean.ZiJinInfo>();

        private void cmbaccountcurrencyNo_Deposit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 清空存款界面输入信息
        /// </summary>
        public void clearDepositData()
        {
            try
            {
                // The deposit counterpart of clearPickUpData: the message and inputs are cleared,
                // the account selection is kept.
                label_DepositMsg.Text = "";
                txt_Money_Deposit.Text = "";
                txt_Deposit_Uppercase.Text = "";
                txt_Notes_Deposit.Text = "";
                txt_futuresaccount_Deposit.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Application_Deposit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存款窗体存款申请按钮操作");
                // Mirrors the withdrawal submit but sets type "I". Because checkDepositData
                // applies no upper limit, no available amount is read.
                label_DepositMsg.Text = "";

                if (checkDepositData())
                {
                    string accountSel = cmbaccountcurrencyNo_Deposit.Text.Substring(0, cmbaccountcurrencyNo_Deposit.Text.IndexOf(":"));
                    string currencyNo = cmbaccountcurrencyNo_Deposit.Text.Substring(cmbaccountcurrencyNo_Deposit.Text.IndexOf(":") + 1);

                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.MoneyApply;
                    netInfo.clientNo = FormTradeStockHK.userType;

                    MoneyApplyInfo maInfo = new MoneyApplyInfo();
                    maInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    maInfo.currencyNo = currencyNo;
                    maInfo.inMethod = "C";//折合币种入金
                    maInfo.memo = txt_Notes_Deposit.Text;
                    maInfo.money = GlobalFunctions.PaseDecimal(txt_Money_Deposit.Text.Replace(",", ""));
                    maInfo.moneyUsing = "A";//资金使用方式 A银行
                    maInfo.type = "I";//入金
                    maInfo.inAccountNo = accountSel;

                    netInfo.infoT = maInfo.MyToString();

                    requestMoneyInfo(netInfo, maInfo);

                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        private bool checkDepositData()
        {
            // Same order and messages as checkdrawMoneyData, minus the comparison against an
            // available amount.
            string result = "";
            try
            {
                if (string.IsNullOrEmpty(cmbaccountcurrencyNo_Deposit.Text))
                {
                    result = "币种账号不能为空！";
                    showErrMsg(result);
                    cmbaccountcurrencyNo_Deposit.Focus();
                    return false;
                }

                decimal valueMoney;
                if (string.IsNullOrEmpty(txt_Money_Deposit.Text))
                {
                    result = "存款金额不能为空！";
                    showErrMsg(result);
                    txt_Money_Deposit.Focus();
                    return false;
                }
                else if (!decimal.TryParse(txt_Money_Deposit.Text.Trim(), out valueMoney))
                {
                    result = "存款金额必须是大于0的数字!";
                    showErrMsg(result);
                    txt_Money_Deposit.Focus();
                    return false;
                }
                else if (double.Parse(txt_Money_Deposit.Text) <= double.Parse("0"))
                {
                    result = "存款金额必须是大于0的数字!";
                    showErrMsg(result);
                    txt_Money_Deposit.Focus();
                    return false;
                }

                if (!string.IsNullOrEmpty(txt_Notes_Deposit.Text))
                {
                    //检查是否包含非法字符
                    if (!GlobalFunctions.RegexValidate(txt_Notes_Deposit.Text))
                    {
                        result = "备注不能包含特殊字符！";
                        showErrMsg(result);
                        txt_Notes_Deposit.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 窗体关闭事件
        private void FormAccessMoney_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is never cancelled. The form only unregisters itself under the key it
                // received through setAddKey.
                GlobalFunctions.logOperation("提存款窗体关闭操作");
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        private void txt_Money_drawMoney_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal dVal;
                // Only parseable, non-blank text is reformatted. Anything else is left as typed
                // for the submit check to report, and its uppercase text is cleared.
                if (txt_Money_drawMoney.Text.Trim() != "" && decimal.TryParse(txt_Money_drawMoney.Text, out dVal))
                {
                    string tempVal = GlobalFunctions.getFormatMoney(txt_Money_drawMoney.Text, 2);
                    txt_Money_drawMoney.Text = GlobalFunctions.getTextFomatting(tempVal);
                    // The uppercase text is built from the getFormatMoney result, not from the
                    // display-formatted text written to the amount box.
                    txt_DrawMoney_Uppercase.Text = GlobalFunctions.MoneyToDaXie(tempVal);
                }
                else
                {
                    txt_DrawMoney_Uppercase.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Money_drawMoney_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal dVal;
                // Undoes the Leave formatting so the user edits plain digits. Unparseable text is
                // left alone.
                if (txt_Money_drawMoney.Text.Trim() != "" && decimal.TryParse(txt_Money_drawMoney.Text, out dVal))
                {
                    String tempVal = txt_Money_drawMoney.Text;
                    txt_Money_drawMoney.Text = GlobalFunctions.getTextUnFomatting(tempVal);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Money_Deposit_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal dVal;
                // Same Leave handling as for the withdrawal amount, writing into the deposit
                // uppercase box.
                if (txt_Money_Deposit.Text.Trim() != "" && decimal.TryParse(txt_Money_Deposit.Text, out dVal))
                {

                    string tempVal = GlobalFunctions.getFormatMoney(txt_Money_Deposit.Text, 2);
                    txt_Money_Deposit.Text = GlobalFunctions.getTextFomatting(tempVal);
                    txt_Deposit_Uppercase.Text = GlobalFunctions.MoneyToDaXie(tempVal);

                }
                else
                {
                    txt_Deposit_Uppercase.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_Money_Deposit_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal dVal;
                // Same Enter handling as for the withdrawal amount, so each deposit edit starts
                // from unformatted text.
                if (txt_Money_Deposit.Text.Trim() != "" && decimal.TryParse(txt_Money_Deposit.Text, out dVal))
                {
                    String tempVal = txt_Money_Deposit.Text;

                    txt_Money_Deposit.Text = GlobalFunctions.getTextUnFomatting(tempVal);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void tabControl_MoneyManage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each time the withdrawal tab is shown, the available amount is recomputed from
                // the current global fund data for the selected account.
                if (tabControl_MoneyManage.SelectedTab == tabPage_drawMoney)
                {


                    AccountCurrencyNo_SelectedIndexChanged();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
