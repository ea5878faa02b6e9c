/*
 * Drives a Hong Kong stock goods form with three tabs: a list of pickup and deposit applications,
 * a pickup entry tab and a deposit entry tab. On load, the grid is bound to the shared
 * GlobalValues.depositGoodsDataListStockHK list and a refresh is raised through InfoHandler. Both
 * account combos are filled with "account:currency" strings, which later code splits on the first
 * colon. Each apply button validates its tab, inserts a provisional row at the head of the shared
 * list, then raises InfoHandler with a serialized GoodsApplyInfo. The reply comes back through
 * SendInfoToFrom, which updates that row or clears the inputs and may send a notice mail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Linq;
using BaseLib.bean;


namespace VelnoVik
{
    public partial class FormDepositGoods : DummyDoc, FormInterface
    {
        /// <summary>
        /// Contract found by checkDepositData for the typed deposit code;
        /// btn_Application_Deposit_Click reads it, so validation must run before the request is
        /// built.
        /// </summary>
        private ContractStockHK InstockInfo;

        private Image WinBackImage;
        /// <summary>
        /// Background image for the form; assigning a new image repaints the form.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // Skips the repaint when the same image is assigned again, so repeated assignments
                // cost nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // The image may be set from a non-UI thread, so the repaint is marshalled with a
            // blocking Invoke; on the UI thread it runs directly.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
					BaseLib.GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                BaseLib.GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// Raised by requestDataList and requestData to pass list and apply requests outward;
        /// replies arrive through SendInfoToFrom.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change without waiting, unlike the blocking
                // Invoke used for the background.
                if (this.InvokeRequired)
                    this.BeginInvoke(this.ChangeLanguageDelegate);
                else
                    GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles replies for this form; only DepositGoods_Send_RequestInfo is acted on, and all
        /// work is marshalled to the UI thread with Invoke because it touches controls and the
        /// grid-bound list.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.DepositGoods_Send_RequestInfo)
                {
                    NetInfo net = obj.Info as NetInfo;
                    this.Invoke(new Action(() =>
                    {
                        // A reply counts as a failure only when errorCode is non-empty and not
                        // SUCCESS; an empty errorCode is handled as a success.
                        if (net.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(net.errorCode))
                        {
                            MessageBox.Show("申请失败！", "");
                            // The apply buttons insert their provisional row at index 0, so the
                            // head row is treated as the request that failed; it is restamped only
                            // while its status still equals the ShenQing constant.
                            if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                            {
                                DepositGoodsDisplayInfo info = GlobalValues.depositGoodsDataListStockHK[0];
                                // The status from code "S" and the current date and time replace
                                // the head row's status and empty applyDateTime.
                                info.status = GlobalFunctions.getApplyStatusByCodeStockHK("S");
                                info.applyDateTime = GlobalFunctions.getCurrentDate("yyyy-MM-dd") + " " + GlobalFunctions.getCurrentTime();
                            }
                        }
                        else
                        {
                            GoodsApplyResponseInfo gaInfo = new GoodsApplyResponseInfo();
                            // Parses the reply payload so its seqNo can pick the matching row in
                            // the shared list.
                            gaInfo.MyReadString(net.infoT);
                            DepositGoodsDisplayInfo info = GlobalValues.depositGoodsDataListStockHK.FirstOrDefault(p => p.seqNo == gaInfo.seqNo);
                            if (info != null)
                            {
                                // Inputs are cleared, the success message shown and the list tab
                                // selected only when the matched row is still at the ShenQing
                                // status; otherwise the reply changes nothing visible.
                                if (info.status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                                {
                                    clearDepositData();
                                    clearPickUpData();
                                    MessageBox.Show("申请成功！", "");
                                    // Index 0 is the list tab, so the user sees the updated
                                    // application list after a successful submit.
                                    tabControl_GoodsManage.SelectedIndex = 0;
                                    // The notice mail is optional and goes to a single configured
                                    // address; the body is built from the matched row, not from
                                    // the reply.
                                    if (GlobalValues.MoneyApplyMailFlag)
                                    {
                                        string body = "";
                                        // Type "O" is what the pickup button sends and "I" what
                                        // the deposit button sends; any other type sends no mail.
                                        if (gaInfo.type == "O")
                                        {
                                            body = body + "客户编号:" + info.clientNo + "\r\n";
                                            body = body + "资金账号:" + info.accountNo + "\r\n";
                                            body = body + "提货证券:" + info.code + "\r\n";
                                            body = body + "提货数量:" + info.quantity + "\r\n";
                                            body = body + "支付方式:" + info.payWay + "\r\n";
                                            body = body + "结算金额:" + info.settleMoney + "\r\n";
                                            body = body + "对手资料:" + info.opponentInfo + "\r\n";
                                            body = body + "    备注:" + info.memo + "\r\n";
                                            GlobalFunctions.sendMail(GlobalValues.MoneyApplyMailAddress, "提货通知单", body);
                                        }
                                        else if (gaInfo.type == "I")
                                        {
                                            body = body + "客户编号:" + info.clientNo + "\r\n";
                                            body = body + "资金账号:" + info.accountNo + "\r\n";
                                            body = body + "存货证券:" + info.code + "\r\n";
                                            body = body + "存货数量:" + info.quantity + "\r\n";
                                            body = body + "支付方式:" + info.payWay + "\r\n";
                                            body = body + "结算金额:" + info.settleMoney + "\r\n";
                                            body = body + "对手资料:" + info.opponentInfo + "\r\n";
                                            body = body + "    备注:" + info.memo + "\r\n";
                                            GlobalFunctions.sendMail(GlobalValues.MoneyApplyMailAddress, "存货通知单", body);
                                        }
                                    }
                                }
                            }                            
                        }
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public int GetFromKey()
        {
            // Returns a fixed key that does not depend on AddKey.
            return 1038;
        }

        public void setAddKey(int addKey)
        {
            // Stores the key the caller registered this form under; FormDepositGoods_FormClosing
            // passes it to RemoveForm.
            this.AddKey = addKey;
        }

        /// <summary>
        /// Backing list for the pickup stock combo, rebuilt by initcmbStock from both markets'
        /// holdings.
        /// </summary>
        private List<BaseLib.Bean.HoldInfoDispStockHK> holdStockInfo = new List<BaseLib.Bean.HoldInfoDispStockHK>();
        /// <summary>
        /// Backing list for the hidden cmb_hold_Stock combo, copied from the full market info list
        /// by initcmbHoldStock.
        /// </summary>
        private List<StockInfo> holdListInfo = new List<StockInfo>();

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        public FormDepositGoods()
        {
            try
            {               
                // Controls must exist before the language and background are applied, because both
                // walk the form's controls.
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, so a differing global image triggers
                // changeFormBackGround.
                this.winBackImage = GlobalValues.background;                
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void FormDepositGoods_Load(object sender, EventArgs e)
        {
            try
            {
                zdTextBox_Code.textBox.AutoPopupWidth = true;
                this.BackColor = GlobalValues.MainBackColor;
                this.tabControl_GoodsManage.ResetColor();
                // Columns are set up before DataSource is assigned, and AutoGenerateColumns is
                // turned off there, so binding adds no extra columns.
                initDataGridlist();
                // The list is global and shared with the reply handler, so it is created once and
                // reused by later openings of the form.
                if (GlobalValues.depositGoodsDataListStockHK == null)
                {
                    GlobalValues.depositGoodsDataListStockHK = new BindingList<DepositGoodsDisplayInfo>();
                }
                dataGridView_GoodsList.DataSource = GlobalValues.depositGoodsDataListStockHK;
                // Clears the shared list and asks for a fresh copy, so stale rows from an earlier
                // opening are not kept.
                requestDataList();

                if (GlobalValues.ZiJinDataListStockHK != null && GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    // DataSource is detached before Items.Clear because WinForms does not allow
                    // editing Items of a bound combo.
                    cmbaccountNo_pickup.DataSource = null;
                    cmbaccountNo_pickup.Items.Clear();

                    cmbaccountNo_Deposit.DataSource = null;
                    cmbaccountNo_Deposit.Items.Clear();

                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        BaseLib.Bean.ZiJinInfo info = GlobalValues.ZiJinDataListStockHK[i];
                        // The base account entry is skipped, so it never appears in either account
                        // combo.
                        if (info.accountNo == GlobalConstants.baseAccountNo) continue;

                        // The "account:currency" format is relied on by initcmbStock, both apply
                        // buttons and checkDepositData, which split it on the first colon.
                        string disp = info.accountNo + ":" + info.currencyNo;

                        cmbaccountNo_pickup.Items.Add(disp);
                        cmbaccountNo_Deposit.Items.Add(disp);
                    }

                    // Selecting index 0 raises cmbaccountNo_pickup_SelectedIndexChanged, which
                    // already fills the pickup stock combo once.
                    cmbaccountNo_pickup.SelectedIndex = 0;
                    cmbaccountNo_Deposit.SelectedIndex = 0;
                }

                // Called again here so the stock combos are set up even when no account list was
                // loaded above.
                this.initcmbStock();
                this.initcmbHoldStock();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows a validation message in red on whichever entry tab is selected, matched by tab
        /// text; when the list tab is selected nothing is shown.
        /// </summary>
        public void showErrMsg(string msg)
        {
            try
            {
                if (tabControl_GoodsManage.SelectedTab.Text == tabPage_pickup.Text)
                {
                    label_pickupMsg.Text = msg;
                    label_pickupMsg.ForeColor = Color.Red;
                }
                else if (tabControl_GoodsManage.SelectedTab.Text == tabPage_Deposit.Text)
                {
                    label_DepositMsg.Text = msg;
                    label_DepositMsg.ForeColor = Color.Red;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void requestDataList()
        {
            try
            {
                // Clearing first means the reply must repopulate the grid-bound list; until it
                // arrives the grid is empty.
                GlobalValues.depositGoodsDataListStockHK.Clear();
                InfoData data = new InfoData();
                data.InfoType = InfoType.DepositGoods_Send_DataListInfo;
                // The request carries only the user type as payload.
                data.Info = FormTradeStockHK.userType;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void requestData(NetInfo info, GoodsApplyInfo gaInfo)
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.DepositGoods_Send_RequestInfo;
                // Only the NetInfo, whose infoT already holds the serialized GoodsApplyInfo, is
                // sent; gaInfo is not forwarded.
                data.Info = info;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //初始化表格
        private void initDataGridlist()
        {
            try
            {
                dataGridView_GoodsList.BorderStyle = BorderStyle.None;
                dataGridView_GoodsList.ReadOnly = true;
                dataGridView_GoodsList.AllowDrop = false;
                dataGridView_GoodsList.Margin = new Padding(0, 0, 0, 0);
                // Column layout comes from the configured display file for this grid.
                dataGridView_GoodsList.InitColumns(GlobalValues.ColumnDisplayFile_DepositGoods, false);
                dataGridView_GoodsList.AutoGenerateColumns = false;
                dataGridView_GoodsList.setSearchListStyle(GlobalValues.DrabetorGe);
                // Virtual mode is turned on after the columns and style are in place.
                dataGridView_GoodsList.VirtualMode = true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体刷新按钮操作");
                // Refresh is the same path as the first load: clear the shared list and request it
                // again.
                this.requestDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 提货

        #region cmbStock
        //当交易账户变化时  查找相应的持仓证券
        private void cmbaccountNo_pickup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体提货交易帐号选择操作");
                // Changing the pickup account rebuilds the stock list, because holdings are
                // filtered by the account's currency.
                initcmbStock();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initcmbStock()
        {
            try
            {
                // Clears the available quantity first so a value from the previous account is not
                // left showing.
                txt_holdNum_pickup.Text = "";
                if (cmbaccountNo_pickup != null && cmbaccountNo_pickup.SelectedIndex >= 0)
                {
                    string accountNo = cmbaccountNo_pickup.Text.Substring(0, cmbaccountNo_pickup.Text.IndexOf(":"));
                    // Everything after the first colon is the currency; for "A1:HKD" this gives
                    // "HKD".
                    string currencyCode = cmbaccountNo_pickup.Text.Substring(cmbaccountNo_pickup.Text.IndexOf(":") + 1);
                    cmbpickupStock.DataSource = null;
                    cmbpickupStock.Items.Clear();
                    holdStockInfo.Clear();

                    // The position lists of both markets are filtered by currency, and the row
                    // whose code equals baseChiCangTotal is dropped from each.
                    var stockNASD = TradeDataManager.StockNASD.ChiCangDataList
                                                            .Where(x => x.currencyNo == currencyCode && x.FCommodityNo != GlobalConstants.baseChiCangTotal)
                                                            .ToList();
                    var stockHKEX = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.currencyNo == currencyCode && x.FCommodityNo != GlobalConstants.baseChiCangTotal).ToList();
                    // HKEX positions come first in the combo, then NASD positions.
                    holdStockInfo = stockHKEX.Cast<BaseLib.Bean.HoldInfoDispStockHK>().ToList();
                    holdStockInfo.AddRange(stockNASD);

                    // Binding raises the combo's selection change, which recomputes the available
                    // quantity for the first entry.
                    cmbpickupStock.DataSource = holdStockInfo;
                    cmbpickupStock.DisplayMember = "FCommodityNo";
                    cmbpickupStock.ValueMember = "FCommodityNo";

                    cmbpickupStock.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //当证券发生变化时 查找交易账户相应币种对应的证券 计算可提接口
        private void cmbpickupStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体提货证券选择操作");
                int dsStockNum = 0;          //当天买入总数
                int drStockNum = 0;          //当天卖出总数
                int holdStockNum = 0;       //交易持仓 - 当日买入 - 当日卖出
                // The selected item is a bound holding object; it is null when nothing is
                // selected, which clears the available quantity.
                BaseLib.Bean.HoldInfoDispStockHK holdInfo = cmbpickupStock.SelectedItem as BaseLib.Bean.HoldInfoDispStockHK;
                if (holdInfo != null)
                {
                    // Sums over every position in both markets with the same code, without the
                    // currency filter used to build the combo.
                    var holds = TradeDataManager.StockNASD.ChiCangDataList.ToList();
                    holds.AddRange(TradeDataManager.StockHKEX.ChiCangDataList);
                    for (int i = holds.Count - 1; i >= 0; i--)
                    {
                        BaseLib.Bean.HoldInfoDispStockHK info = holds[i];
                        if (info.FCommodityNo == holdInfo.FCommodityNo)
                        {
                            dsStockNum += GlobalFunctions.PaseInt(info.FCanTradeVol);
                            drStockNum += GlobalFunctions.PaseInt(info.FUnsettleVol);
                        }
                    }
                    // Available = summed FCanTradeVol minus summed FUnsettleVol; holdStockNum
                    // stays 0 here. For example 1000 and 200 give 800, and a negative result is
                    // shown as 0.
                    int useHoldNum = dsStockNum - drStockNum - holdStockNum;
                    txt_holdNum_pickup.Text = GlobalFunctions.getTextFomatting((useHoldNum > 0 ? useHoldNum : 0).ToString());
                }
                else
                {
                    txt_holdNum_pickup.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        //提货申请
        private void btn_Application_pickup_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体提货申请按钮操作");
                // Clears the previous message so only the result of this attempt is shown.
                label_pickupMsg.Text = "";
                if (checkpickupData())
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.GoodsApply;
                    // The message header carries the user type, while the payload below carries
                    // the current user.
                    info.clientNo = FormTradeStockHK.userType;

                    GoodsApplyInfo gaInfo = new GoodsApplyInfo();
                    gaInfo.clientNo = GlobalValues.CurrentUserStockHK;

                    // The part before the first colon of the combo text is the account number.
                    string accountNo = cmbaccountNo_pickup.Text.Substring(0, cmbaccountNo_pickup.Text.IndexOf(":"));
                    gaInfo.accountNo = accountNo;
                    gaInfo.memo = txt_memo_pickup.Text;
                    gaInfo.type = "O";
                    // The selected holding's code, not the combo text, is sent as the stock code.
                    gaInfo.code = (cmbpickupStock.SelectedItem as BaseLib.Bean.HoldInfoDispStockHK).FCommodityNo;
                    gaInfo.opponentInfo = txt_adversaryinfo_pickup.Text;
                    gaInfo.payWay = comboBox_payWay_pickup.SelectedValue.ToString();
                    // The quantity is sent without display formatting; the amount is normalised to
                    // two decimals by getFormatMoney.
                    gaInfo.quantity = GlobalFunctions.getTextUnFomatting(txt_pickup_Num.Text);
                    gaInfo.settleMoney = txt_amount_pickup.Text;
                    gaInfo.settleMoney = GlobalFunctions.getFormatMoney(gaInfo.settleMoney, 2);
                    info.infoT = gaInfo.MyToString();

                    // A display row is built from the same values so the application appears in
                    // the list right away, before any reply.
                    DepositGoodsDisplayInfo dInfo = new DepositGoodsDisplayInfo();
                    dInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK("F");
                    dInfo.clientNo = gaInfo.clientNo;
                    dInfo.accountNo = gaInfo.accountNo;
                    dInfo.memo = gaInfo.memo;
                    // seqNo and applyDateTime start empty; the failure branch of SendInfoToFrom
                    // fills applyDateTime, and the success branch looks rows up by seqNo.
                    dInfo.seqNo = "";
                    dInfo.type = GlobalFunctions.getDepositGoodsTypeByCodeStockHK(gaInfo.type);
                    dInfo.accountNo = gaInfo.accountNo;
                    dInfo.applyDateTime = "";
                    dInfo.code = gaInfo.code;
                    dInfo.name = (cmbpickupStock.SelectedItem as BaseLib.Bean.HoldInfoDispStockHK).FCommodityName;
                    dInfo.opponentInfo = gaInfo.opponentInfo;
                    dInfo.payWay = GlobalFunctions.getDepositGoodsPayWayByCodeStockHK(gaInfo.payWay);
                    dInfo.quantity = gaInfo.quantity;
                    dInfo.settleMoney = gaInfo.settleMoney;
                    dInfo.settleMoney = GlobalFunctions.getFormatMoney(gaInfo.settleMoney, 2);
                    // Inserted at index 0, which is the row the failure branch of SendInfoToFrom
                    // inspects.
                    GlobalValues.depositGoodsDataListStockHK.Insert(0, dInfo);

                    requestData(info, gaInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Checks run in field order and stop at the first failure, showing its message and
        /// focusing that field; an exception is logged and reported as invalid.
        /// </summary>
        private bool checkpickupData()
        {
            string errorMsg = "";
            try
            {
                if (string.IsNullOrEmpty(cmbaccountNo_pickup.Text))
                {
                    errorMsg = "交易账号不能为空！";
                    this.showErrMsg(errorMsg);
                    this.cmbaccountNo_pickup.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmbpickupStock.Text))
                {
                    errorMsg = "提货证券不能为空！";
                    this.showErrMsg(errorMsg);
                    this.cmbpickupStock.Focus();
                    return false;
                }

                decimal outNum = 0;
                if (string.IsNullOrEmpty(txt_pickup_Num.Text))
                {
                    errorMsg = "提货数量不能为空！";
                    this.showErrMsg(errorMsg);
                    this.txt_pickup_Num.Focus();
                    return false;
                }
                // Both quantities are unformatted before parsing, since the Leave handlers put
                // display formatting into the text boxes.
                string qStockQuantity = GlobalFunctions.getTextUnFomatting(txt_pickup_Num.Text);
                string usableQuantity = GlobalFunctions.getTextUnFomatting(txt_holdNum_pickup.Text.Trim());
                if (!decimal.TryParse(qStockQuantity, out outNum))
                {
                    errorMsg = "提货数量必须是大于0的整数!";
                    this.showErrMsg(errorMsg);
                    this.txt_pickup_Num.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(qStockQuantity) <= 0)
                {
                    errorMsg = "提货数量必须是大于0的整数!";
                    this.showErrMsg(errorMsg);
                    this.txt_pickup_Num.Focus();
                    return false;
                }
                // The request is rejected when it exceeds the available quantity; for example,
                // with 800 available, 900 fails and 800 passes.
                if (GlobalFunctions.PaseInt(qStockQuantity) > Double.Parse(usableQuantity))
                {
                    errorMsg = "提货数量超出可提数量，不能提取！";
                    this.showErrMsg(errorMsg);
                    this.txt_pickup_Num.Focus();
                    return false;
                }               
                // Settlement amount is optional; it is checked only when filled in.
                if (!string.IsNullOrEmpty(txt_amount_pickup.Text) && !GlobalFunctions.IsDecimal(txt_amount_pickup.Text))
                {
                    errorMsg = "结算金额必须是数字！";
                    this.showErrMsg(errorMsg);
                    this.txt_amount_pickup.Focus();
                    return false;
                }
                // Counterparty info and memo are optional and are checked with RegexValidate only
                // when non-empty.
                if (!string.IsNullOrEmpty(txt_adversaryinfo_pickup.Text) && !GlobalFunctions.RegexValidate(txt_adversaryinfo_pickup.Text))
                {
                    errorMsg = "对手资料不能包含特殊字符！";
                    this.showErrMsg(errorMsg);
                    this.txt_adversaryinfo_pickup.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(txt_memo_pickup.Text) && !GlobalFunctions.RegexValidate(txt_memo_pickup.Text))
                {
                    errorMsg = "备注不能包含特殊字符！";
                    this.showErrMsg(errorMsg);
                    this.txt_memo_pickup.Focus();
                    return false;
                }
			   
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }
        #endregion

        #region 存货

        #region cmbStock
        //当交易账户变化时  查找相应的持仓证券
        private void cmbaccountNo_Deposit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only logs; the deposit stock comes from the typed code, so an account change
                // rebuilds nothing.
                GlobalFunctions.logOperation("提存货窗体存货交易帐号选择操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initcmbHoldStock()
        {
            try
            {
                // Runs only when a deposit account is selected and the market info list is
                // non-empty.
                if (cmbaccountNo_Deposit != null && cmbaccountNo_Deposit.SelectedIndex >= 0 && GlobalValues.AllMarketInfoListStockHK != null && GlobalValues.AllMarketInfoListStockHK.Count > 0)
                {
                    cmb_hold_Stock.DataSource = null;
                    cmb_hold_Stock.Items.Clear();
                    holdListInfo.Clear();

                    for (int i = 0; i < GlobalValues.AllMarketInfoListStockHK.Count; i++)
                    {
                        // Copies every market entry into the backing list of the hidden
                        // cmb_hold_Stock combo.
                        holdListInfo.Add(GlobalValues.AllMarketInfoListStockHK[i]);
                    }

                    cmb_hold_Stock.DataSource = holdListInfo;
                    cmb_hold_Stock.DisplayMember = "code";
                    cmb_hold_Stock.ValueMember = "code";

                    cmb_hold_Stock.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void cmb_hold_Stock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only logs; cmb_hold_Stock is hidden by the layout, so its selection is not used
                // when submitting.
                GlobalFunctions.logOperation("提存货窗体存货证券选择操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        //存货申请
        private void btn_Application_Deposit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体存货申请按钮操作");
                // Same flow as the pickup submit, but the stock and its name come from the
                // contract found during validation.
                label_DepositMsg.Text = "";
                if (checkDepositData())
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.GoodsApply;
                    info.clientNo = FormTradeStockHK.userType;

                    GoodsApplyInfo gaInfo = new GoodsApplyInfo();
                    gaInfo.clientNo = GlobalValues.CurrentUserStockHK;

                    string accountNo = cmbaccountNo_Deposit.Text.Substring(0, cmbaccountNo_Deposit.Text.IndexOf(":"));
                    gaInfo.accountNo = accountNo;
                    gaInfo.memo = txt_memo_Deposit.Text;
                    gaInfo.type = "I";
                    // Reads InstockInfo, which checkDepositData set just before.
                    gaInfo.code = InstockInfo.FCommodityNo;
                    gaInfo.opponentInfo = txt_adversaryinfo_Deposit.Text;
                    gaInfo.payWay = comboBox_payWay_deposit.SelectedValue.ToString();
                    gaInfo.quantity = GlobalFunctions.getTextUnFomatting(txt_StockQuantity.Text);
                    gaInfo.settleMoney = txt_amount_Deposit.Text;
                    gaInfo.settleMoney = GlobalFunctions.getFormatMoney(gaInfo.settleMoney, 2);
                    info.infoT = gaInfo.MyToString();

                    DepositGoodsDisplayInfo dInfo = new DepositGoodsDisplayInfo();
                    dInfo.status = GlobalFunctions.getApplyStatusByCodeStockHK("F");
                    dInfo.clientNo = gaInfo.clientNo;
                    dInfo.accountNo = gaInfo.accountNo;
                    dInfo.memo = gaInfo.memo;
                    dInfo.seqNo = "";
                    dInfo.type = GlobalFunctions.getDepositGoodsTypeByCodeStockHK(gaInfo.type);
                    dInfo.accountNo = gaInfo.accountNo;
                    dInfo.applyDateTime = "";
                    dInfo.code = gaInfo.code;
                    // The display name is looked up by code rather than taken from a selected
                    // item.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(gaInfo.code);
                    dInfo.name = stockInfo.name;
                    dInfo.opponentInfo = gaInfo.opponentInfo;
                    dInfo.payWay = GlobalFunctions.getDepositGoodsPayWayByCodeStockHK(gaInfo.payWay);
                    dInfo.quantity = gaInfo.quantity;
                    dInfo.settleMoney = GlobalFunctions.getFormatMoney(gaInfo.settleMoney, 2);
                    // Placed at the head of the list for the same reason as the pickup row.
                    GlobalValues.depositGoodsDataListStockHK.Insert(0, dInfo);

                    requestData(info, gaInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        public void clearDepositData()
        {
            try
            {
                label_DepositMsg.Text = "";
                txt_adversaryinfo_Deposit.Text = "";
                txt_amount_Deposit.Text = "";
                txt_memo_Deposit.Text = "";
                txt_StockQuantity.Text = "";
                zdTextBox_Code.Text = "";
                // Resets the pay way to its first entry.
                comboBox_payWay_deposit.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void clearPickUpData()
        {
            try
            {
                label_pickupMsg.Text = "";
                comboBox_payWay_pickup.SelectedIndex = 0;
                txt_amount_pickup.Text = "";
                txt_adversaryinfo_pickup.Text = "";
                txt_pickup_Num.Text = "";
                txt_memo_pickup.Text = "";
                // Called with null arguments to recompute the available quantity after inputs are
                // cleared; the handler does not read its arguments.
                cmbpickupStock_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same first-failure-stops pattern as checkpickupData; it also sets InstockInfo as a side
        /// effect.
        /// </summary>
        private bool checkDepositData()
        {
            string errorMsg = "";
            try
            {
                if (string.IsNullOrEmpty(cmbaccountNo_Deposit.Text))
                {
                    errorMsg = "交易账号不能为空！";
                    this.showErrMsg(errorMsg);
                    this.cmbaccountNo_Deposit.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    errorMsg = "存货证券不能为空！";
                    this.showErrMsg(errorMsg);
                    this.zdTextBox_Code.Focus();
                    return false;
                }
				else
                {
                    // The typed code must exactly match an FCommodityNo in the contract list.
                    this.InstockInfo = GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text);
                    if (this.InstockInfo == null)
                    {
                        errorMsg = "您输入的证券代码不存在！";
                        this.showErrMsg(errorMsg);
                        this.zdTextBox_Code.Focus();
                        return false;
                    }
                }
				
				string accountNo = cmbaccountNo_Deposit.Text.Substring(0, cmbaccountNo_Deposit.Text.IndexOf(":"));
                string currencyCode = cmbaccountNo_Deposit.Text.Substring(cmbaccountNo_Deposit.Text.IndexOf(":") + 1);
                // The account currency must equal the contract currency; for example, an "A1:HKD"
                // account with a USD contract is rejected.
                if (currencyCode != this.InstockInfo.FCurrencyNo)
                {
                    errorMsg = "交易账号的币种与存货证券的币种不一致！";
                    this.showErrMsg(errorMsg);
                    this.cmbaccountNo_Deposit.Focus();
                    return false;
                }
                decimal outNum = 0;
                if (string.IsNullOrEmpty(txt_StockQuantity.Text))
                {
                    errorMsg = "存货数量不能为空！";
                    this.showErrMsg(errorMsg);
                    this.txt_StockQuantity.Focus();
                    return false;
                }
                // Quantity is parsed straight from the text and is not compared with any holding.
                if (!decimal.TryParse(txt_StockQuantity.Text.Trim(), out outNum))
                {
                    errorMsg = "存货数量必须是大于0的整数!";
                    this.showErrMsg(errorMsg);
                    this.txt_StockQuantity.Focus();
                    return false;
                }               
                if (!string.IsNullOrEmpty(txt_amount_Deposit.Text) && !GlobalFunctions.IsDecimal(txt_amount_Deposit.Text))
                {
                    errorMsg = "结算金额必须是数字！";
                    this.showErrMsg(errorMsg);
                    this.txt_amount_Deposit.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(txt_adversaryinfo_Deposit.Text) && !GlobalFunctions.RegexValidate(txt_adversaryinfo_Deposit.Text))
                {
                    errorMsg = "对手资料不能包含特殊字符！";
                    this.showErrMsg(errorMsg);
                    this.txt_adversaryinfo_Deposit.Focus();
                    return false;
                }

                if (!string.IsNullOrEmpty(txt_memo_Deposit.Text) && !GlobalFunctions.RegexValidate(txt_memo_Deposit.Text))
                {
                    errorMsg = "备注不能包含特殊字符！";
                    this.showErrMsg(errorMsg);
                    this.txt_memo_Deposit.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }

        private void FormDepositGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("提存货窗体关闭操作");
                // Unregisters this form using the key given to setAddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 金额 1隔3分割

        /// <summary>
        /// On leaving, a parseable amount is rounded to two decimals and then given display
        /// formatting.
        /// </summary>
        private void txt_amount_pickup_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_amount_pickup.Text.Trim() != "" && decimal.TryParse(txt_amount_pickup.Text, out outDecimal))
                {
                    string strTempy = GlobalFunctions.getFormatMoney(txt_amount_pickup.Text,2);
                    txt_amount_pickup.Text = GlobalFunctions.getTextFomatting(strTempy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On entering, display formatting is stripped so the user edits the plain number; the
        /// parse check passes on formatted text because decimal.TryParse accepts group separators
        /// by default.
        /// </summary>
        private void txt_amount_pickup_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_amount_pickup.Text.Trim() != "" && decimal.TryParse(txt_amount_pickup.Text, out outDecimal))
                {
                    string strTempy = txt_amount_pickup.Text;
                    txt_amount_pickup.Text = GlobalFunctions.getTextUnFomatting(strTempy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same format-on-leave behaviour as the pickup amount.
        /// </summary>
        private void txt_amount_Deposit_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_amount_Deposit.Text.Trim() != "" && decimal.TryParse(txt_amount_Deposit.Text, out outDecimal))
                {
                    string strTempy = GlobalFunctions.getFormatMoney(txt_amount_Deposit.Text,2);
                    txt_amount_Deposit.Text = GlobalFunctions.getTextFomatting(strTempy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same strip-on-enter behaviour as the pickup amount.
        /// </summary>
        private void txt_amount_Deposit_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_amount_Deposit.Text.Trim() != "" && decimal.TryParse(txt_amount_Deposit.Text, out outDecimal))
                {
                    string strTempy = txt_amount_Deposit.Text;
                    txt_amount_Deposit.Text = GlobalFunctions.getTextUnFomatting(strTempy);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Quantities are only formatted, not rounded.
        /// </summary>
        private void txt_pickup_Num_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_pickup_Num.Text.Trim() != "" && decimal.TryParse(txt_pickup_Num.Text, out outDecimal))
                {
                    txt_pickup_Num.Text = GlobalFunctions.getTextFomatting(txt_pickup_Num.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Strips formatting for editing; checkpickupData unformats the value again, so it works
        /// whichever way focus left the box.
        /// </summary>
        private void txt_pickup_Num_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_pickup_Num.Text.Trim() != "" && decimal.TryParse(txt_pickup_Num.Text, out outDecimal))
                {
                    txt_pickup_Num.Text = GlobalFunctions.getTextUnFomatting(txt_pickup_Num.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The deposit quantity gets the same display formatting on leaving.
        /// </summary>
        private void txt_StockQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_StockQuantity.Text.Trim() != "" && decimal.TryParse(txt_StockQuantity.Text, out outDecimal))
                {
                    txt_StockQuantity.Text = GlobalFunctions.getTextFomatting(txt_StockQuantity.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Strips formatting on entering the deposit quantity.
        /// </summary>
        private void txt_StockQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal outDecimal = 0;
                if (txt_StockQuantity.Text.Trim() != "" && decimal.TryParse(txt_StockQuantity.Text, out outDecimal))
                {
                    txt_StockQuantity.Text = GlobalFunctions.getTextUnFomatting(txt_StockQuantity.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region Input 输入服务器可搜索的证券代码

        //查询类型改变
        private void comboBox_StockType_Deposit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 selects search type 1 and any other index selects type 2; the code is
                // cleared and focus returned so the next search uses the new type.
                zdTextBox_Code.textBox.type = comboBox_StockType_Deposit.SelectedIndex == 0 ? 1 : 2;
                zdTextBox_Code.Text = "";
                zdTextBox_Code.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //输入自动搜索处理
        private void zdTextBox_Code_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            // Keeps only the text before the first ASCII or full-width colon, so "ABC:name"
            // becomes "ABC"; that code is what checkDepositData looks up.
            string inputCode = zdTextBox_Code.Text.Trim();
            if (inputCode.IndexOf(":") != -1)
            {
                inputCode = inputCode.Substring(0, inputCode.IndexOf(":"));
            }
            if (inputCode.IndexOf("：") != -1)
            {
                inputCode = inputCode.Substring(0, inputCode.IndexOf("："));
            }
            zdTextBox_Code.Text = inputCode;
        }

        #endregion
    }
}
