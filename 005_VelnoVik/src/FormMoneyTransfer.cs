/*
 * Drives a two-tab window. One tab lists deposit and withdrawal records for futures and Hong Kong
 * stock accounts, in grids bound to shared GlobalValues lists; the other builds a fund-transfer
 * request between those two account categories. The transfer tab works as a cascade: choosing the
 * into-category fills the out-category with the remaining category and lists the into-accounts;
 * choosing an into-account lists out-accounts with a matching currency; choosing an out-account
 * shows its withdrawable amount, capped by the base account. List refreshes and transfer requests
 * leave as InfoData through the InfoHandler event, and outcomes are shown through showOkMsg and
 * showErrMsg. Account and balance data come only from the shared ZiJin lists, which must be filled
 * before the cascade can offer anything.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls; using DevExpress.XtraGrid.Views.Base;
using GroupTradeLib;
using TelnoRio.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static System.Convert;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormMoneyTransfer : ZDBaseForm, FormInterface
    {
        #region 变量

        /// <summary>
        /// Identifier this form reports through GetFromKey. It is kept apart from AddKey, which is
        /// the per-instance key used on close.
        /// </summary>
        public const int FORM_KEY = 1067;

        /// <summary>
        /// Category value, "0" or "1", that Load preselects in the into-category lookup. It also
        /// picks the initial record tab. Left empty, no category is preselected and the Hong Kong
        /// stock record tab is shown.
        /// </summary>
        private string DefaultTradeTypeSelectedValue = "";

        /// <summary>
        /// Write-only. Maps the caller's trade type to a category value: Futures gives "0" and
        /// StockHA gives "1". Any other value leaves the previous choice in place. It only has an
        /// effect if set before Load, the one place the value is read.
        /// </summary>
        public TradeType TradeType
        {
            set
            {
                switch (value)
                {
                    case TradeType.Futures:
                        DefaultTradeTypeSelectedValue = "0";
                        break;
                    case TradeType.StockHA:
                        DefaultTradeTypeSelectedValue = "1";
                        break;
                }
            }
        }

        private bool isRefresh = false;

        /// <summary>
        /// When non-empty, switching to the transfer tab also rebuilds the out-account list from
        /// the current into-account.
        /// </summary>
        public string defaultOpenType = ""; //默认当前账户类型

        /// <summary>
        /// Account number parsed from the out-account lookup text: the part before the first colon.
        /// It is set by OutCurrency_SelectedIndexChanged each time a valid out-account text is
        /// present.
        /// </summary>
        private string tmpAccount = "";

        /// <summary>
        /// 调拨操作下单账户类型
        /// 0期货指令账户
        /// 1港股指令账户
        /// </summary>
        public int currOptionType = -1;

        /// <summary>
        /// Key handed in through setAddKey and passed to GlobalFunctions.RemoveForm when the form
        /// closes. It stays -1 until set.
        /// </summary>
        public int AddKey = -1;
        #endregion
        #region 窗口初始化
        /// <summary>
        /// Binds the four lookups after the designer has built them. The two category lookups take
        /// their value from "value", while the two account lookups take theirs from "currencyNo".
        /// So SelectedValue on an account lookup yields a currency code, and the account number
        /// must be read from the selected ZiJinInfo item. Each lookup shows a single DisplayText
        /// column.
        /// </summary>
        public FormMoneyTransfer()
        {
            try
            {
                InitializeComponent();

                cmbCategories_intoTransferA.DisplayMember = "DisplayText";
                cmbCategories_intoTransferA.ValueMember = "value";
                cmbCategories_intoTransferA.Properties.Columns.Add(
                    new LookUpColumnInfo(cmbCategories_intoTransferA.DisplayMember));

                cmbCategories_outTransferA.DisplayMember = "DisplayText";
                cmbCategories_outTransferA.ValueMember = "value";
                cmbCategories_outTransferA.Properties.Columns.Add(
                    new LookUpColumnInfo(cmbCategories_outTransferA.DisplayMember));

                // 调入
                cmb_Account_intoTransferA.DisplayMember = "DisplayText";
                cmb_Account_intoTransferA.ValueMember = "currencyNo";
                this.cmb_Account_intoTransferA.Properties.Columns.Add(
                    new LookUpColumnInfo(cmb_Account_intoTransferA.DisplayMember));

                cmb_Account_outTransferA.DisplayMember = "DisplayText";
                cmb_Account_outTransferA.ValueMember = "currencyNo";
                this.cmb_Account_outTransferA.Properties.Columns.Add(
                    new LookUpColumnInfo(cmb_Account_outTransferA.DisplayMember));

                txt_Notes_transferA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            }
            catch (Exception err)
            {
                // A setup failure is only logged. The form still opens with whatever binding
                // succeeded before the exception.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Runs the start-up order the cascade relies on. It binds the grids and requests fresh
        /// records, then clears the account lookups. It fills the out-category from the
        /// into-category and applies the default category. It then picks the record tab and finally
        /// switches to the transfer tab, which raises tabControl_MoneyApply_SelectedIndexChanged.
        /// </summary>
        private void FormMoneyApply_Load(object sender, EventArgs e)
        {
            try
            {
                // Under the English UI the label with the uppercase amount is hidden. The handlers
                // still write to it.
                if (GlobalValues.Language == CultureLanguage.亚洲英文)
                {
                    this.lbl_zijinUpper.Visible = false;
                }

                // Finishes initializing the lookup's repository settings, so that SelectedValue
                // and the data source can be used before the editor is first shown.
                cmbCategories_intoTransferA.Properties.ForceInitialize();
                panelControl1.BackColor = this.BackColor;
                this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_TransferTitle");
                initDataGridlist();
                initDataGridlistStockHK();
                // Both grids bind directly to the shared lists that btn_refresh_Click clears.
                // Whatever is put back into those lists is what the grids display.
                dataGridView_Moneytlist.DataSource = GlobalValues.moneyApplyDataList;
                dataGridView_moneyListStockHK.DataSource = GlobalValues.moneyApplyDataListStockHK;
                // Called with null arguments, since the handler reads neither. It clears both
                // record lists and sends the list requests.
                this.btn_refresh_Click(null, null);
                // Resets the flag that the refresh call just set, so start-up does not leave it
                // on.
                isRefresh = false;

                //清除资金调拨相关项目
                this.cmb_Account_intoTransferA.DataSource = null;
                this.cmb_Account_intoTransferA.Text = null;

                // Rebuilds the out-category from whatever list the into-category holds. If no list
                // is bound yet, it only clears the out-category.
                setCmbCategoriesoutTransferA();

                // When the out-category has rows, the first one is selected and its text is copied
                // to the visible label. The out-category lookup itself is hidden by the designer.
                if (this.cmbCategories_outTransferA.Count > 0)
                {
                    this.cmbCategories_outTransferA.SelectedIndex = 0;
                    this.lbl_type_outTransferAValue.Text = this.cmbCategories_outTransferA.Text;
                }

                this.cmb_Account_outTransferA.DataSource = null;
                this.cmb_Account_outTransferA.Text = null;

                // Preselects the into-category when a default was supplied through TradeType. This
                // happens before the category list may be replaced below.
                if (!GlobalFunctions.isNull(DefaultTradeTypeSelectedValue))
                {
                    cmbCategories_intoTransferA.SelectedValue = DefaultTradeTypeSelectedValue;
                }

                // Only "0" selects the futures record tab. A default of "1", or an empty one,
                // lands on the Hong Kong stock tab.
                if (DefaultTradeTypeSelectedValue == "0")
                {
                    tabControl_moneyList.SelectedTabPage = tabPage_futures;
                }
                else
                {
                    tabControl_moneyList.SelectedTabPage = tabPage_stockHK;
                }

                // The designer starts on the record tab, so this switch changes the page. That
                // raises the page-changed handler, which refreshes the out-account amount.
                tabControl_MoneyApply.SelectedTabPage = tabPage_transferAccount;

                // When either flag is set, the into-category list is replaced by the
                // "cmbCategories" entries whose value is "0" or "1". Otherwise the lookup keeps
                // whatever source it already had.
                if (GlobalValues.CanUseStockHKAMFlag || GlobalValues.CanUseFuturesOutFlag)//港股/期货指令账户出入金状态
                {
                    var data = MultiLanguage.GetComboxList("cmbCategories").ToList();
                    cmbCategories_intoTransferA.DataSource = data.Where(x => x.value == "0" || x.value == "1").ToList();
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Writes msg in red to the transfer tab's message label, but only while the transfer tab
        /// is selected. The pages are matched by their Text rather than by reference.
        /// </summary>
        public void showErrMsg(string msg)
        {
            try
            {
                if (tabControl_MoneyApply.SelectedTabPage.Text == tabPage_transferAccount.Text)
                {
                    lbl_transferAMsg.Text = msg;
                    lbl_transferAMsg.ForeColor = Color.Red;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Writes msg in green and clears the amount, its uppercase rendering and the notes, so the
        /// next request starts empty. Like showErrMsg, it does nothing unless the transfer tab is
        /// the selected page.
        /// </summary>
        public void showOkMsg(string msg)
        {
            try
            {
                if (tabControl_MoneyApply.SelectedTabPage.Text == tabPage_transferAccount.Text)
                {
                    this.lbl_transferAMsg.Text = msg;
                    this.lbl_transferAMsg.ForeColor = Color.Green;
                    txt_Into_zijin.Text = "";
                    lbl_zijinUpper.Text = "";
                    txt_Notes_transferA.Text = "";
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 初始化出入金数据表
        /// </summary>
        private void initDataGridlist()
        {
            try
            {
                dataGridView_Moneytlist.AllowDrop = false;

                this.dataGridView_Moneytlist.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                // Columns come from the display configuration named by
                // ColumnDisplayFile_MoneyApply. The Hong Kong grid reads a different file.
                this.gv_dataGridView_Moneytlist.InitColumns(GlobalValues.ColumnDisplayFile_MoneyApply);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Same setup as initDataGridlist for the Hong Kong stock grid, with its columns taken from
        /// ColumnDisplayFile_AccessMoney.
        /// </summary>
        private void initDataGridlistStockHK()
        {
            try
            {
                dataGridView_moneyListStockHK.AllowDrop = false;

                this.dataGridView_moneyListStockHK.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);

                this.gv_dataGridView_moneyListStockHK.InitColumns(GlobalValues.ColumnDisplayFile_AccessMoney);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Focuses the first futures record and does nothing on an empty list. Unlike
        /// ShowFirstDataStockHK, it leaves the scroll position alone.
        /// </summary>
        public void ShowFirstDataFutures()
        {
            try
            {
                if (GlobalValues.moneyApplyDataList.Count > 0)
                {
                    gv_dataGridView_Moneytlist.FocusedRowHandle = 0;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Scrolls the Hong Kong grid to the top and focuses its first row, but only when the list
        /// has records.
        /// </summary>
        public void ShowFirstDataStockHK()
        {
            try
            {
                if (GlobalValues.moneyApplyDataListStockHK.Count > 0)
                {
                    gv_dataGridView_moneyListStockHK.TopRowIndex = 0;
                    gv_dataGridView_moneyListStockHK.FocusedRowHandle = 0;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 出入金管理刷新按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体列表数据刷新按钮操作");

                isRefresh = true;
                // Both lists are cleared before the requests go out, so the grids show nothing
                // until new data is put back into them. The Hong Kong list is requested only when
                // CanUseStockHKAMFlag is set; without it, that grid stays empty after a refresh.
                GlobalValues.moneyApplyDataList.Clear();
                GlobalValues.moneyApplyDataListStockHK.Clear();
                requestMoneyDataList();
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    requestMoneyDataListStockHK();
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        #region 资金调拨情况
        private void transferItemsClear()
        {
        }

        /// <summary>
        /// Tells whether accountNo has money to give, searching the list of the selected
        /// out-category. "0" searches the futures accounts and then the INE accounts; "1" searches
        /// the Hong Kong stock accounts. The first matching non-base account decides, giving true
        /// when its transferable amount is above zero. Not finding the account, or any other
        /// category value, gives false.
        /// </summary>
        private bool getAvailableCurrencyCash(string accountNo)
        {
            bool hasCash = false;
            string OutTransAType = cmbCategories_outTransferA.SelectedValue;
            if (OutTransAType == "0")
            {
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    var baseAccount = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    bool flagFlag = GlobalFunctions.getCanTransferMoneyFutures(baseAccount) < 0;

                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zj = GlobalValues.ZiJinDataList[i];
                        // A match on the base account is passed over here rather than answered.
                        // The search then falls through to the INE list.
                        if (accountNo == zj.accountNo)
                        {
                            if (zj.accountNo != GlobalConstants.baseAccountNo)
                            {
                                if (GlobalFunctions.getCanTransferMoneyFutures(zj) <= 0)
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
                }

                // Reached when the futures list gave no answer. The INE list is searched next,
                // skipping the INE base account.
                if (GlobalValues.ZiJinDataINEList.Count > 0)
                {
                    var zjInfo = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => accountNo == p.accountNo && p.accountNo != GlobalConstants.baseAccountNoINE);
                    if (zjInfo != null)
                    {
                        if (GlobalFunctions.getCanTransferMoneyFutures(zjInfo) <= 0)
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
            else if (OutTransAType == "1")
            {
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    var baseAccount = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    bool flagFlag = GlobalFunctions.getCanTransferMoneyStockHK(baseAccount) < 0;
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zj = GlobalValues.ZiJinDataListStockHK[i];
                        // Hong Kong base account rows are skipped before matching, so the base
                        // account can never be reported as funded.
                        if (zj.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }

                        if (accountNo == zj.accountNo)
                        {
                            if (GlobalFunctions.getCanTransferMoneyStockHK(zj) <= 0)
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
            }

            return hasCash;
        }

        /// <summary>
        /// Decides whether an into-account in currencyNo gets listed. It looks on the other side
        /// for at least one non-base account that canTransfer accepts for that currency and that
        /// getAvailableCurrencyCash reports as funded. Into-category "0" searches Hong Kong stock
        /// accounts; "1" searches futures and then INE accounts. Example: into "0" with currencyNo
        /// "HKD-HKFE" is listed when some funded Hong Kong account holds "HKD".
        /// getAvailableCurrencyCash reads the out-category, so that category must already be set.
        /// </summary>
        private bool showTransferCurrency(string currencyNo, int transferType = 0)
        {
            bool canShow = false;
            var zijinType = cmbCategories_intoTransferA.SelectedValue;

            if (zijinType == "0")
            {
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    var baseAccount = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    bool flagFlag = GlobalFunctions.getCanTransferMoneyStockHK(baseAccount) < 0;
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zj = GlobalValues.ZiJinDataListStockHK[i];
                        if (zj.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }
                        if (canTransfer(currencyNo, zj) && getAvailableCurrencyCash(zj.accountNo))
                        {
                            return true;
                        }

                    }
                }
            }
            else if (zijinType == "1")
            {
                if (GlobalValues.ZiJinDataList.Count > 0)
                {
                    var baseAccount = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    bool flagFlag = GlobalFunctions.getCanTransferMoneyFutures(baseAccount) < 0;

                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zj = GlobalValues.ZiJinDataList[i];

                        if (canTransfer(currencyNo, zj) && getAvailableCurrencyCash(zj.accountNo))
                        {
                            return true;
                        }

                    }
                }

                if (GlobalValues.ZiJinDataINEList.Count > 0)
                {
                    var baseAccount = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    bool flagFlag = GlobalFunctions.getCanTransferMoneyFutures(baseAccount) < 0;

                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        var zj = GlobalValues.ZiJinDataINEList[i];

                        if (canTransfer(currencyNo, zj) && getAvailableCurrencyCash(zj.accountNo))
                        {
                            return true;
                        }

                    }
                }
            }

            // False when no counterpart qualifies or the into-category is neither "0" nor "1".
            return canShow;
        }

        /// <summary>
        /// 大写金额
        /// </summary>
        /// <param name="money">要转换的金额</param>
        /// <returns></returns>
        private string DaXie(string money)
        {
            return Regex.Replace(Regex.Replace(double.Parse(money).ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A"), @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))", "${b}${z}"), @".", m => "负圆空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万億兆京垓秭穰"[m.Value[0] - '-'].ToString());
        }
        #endregion

        #region [调入币种帐户类别]
        /// <summary>
        /// 调入币种帐户类别更改后改变调出币种帐户类别的帐户类别
        /// </summary>
        private void setCmbCategoriesoutTransferA()
        {
            try
            {
                // Clears the old out-category first, so it never survives a change of
                // into-category, even when the method returns early below.
                cmbCategories_outTransferA.DataSource = null;
                lbl_type_outTransferAValue.Text = "";

                List<ComboboxInfo> tmpList = null;
                IList<ComboboxInfo> intoCategories = cmbCategories_intoTransferA.DataSource as IList<ComboboxInfo>;
                if (intoCategories == null)
                {
                    return;
                }

                // The out-category offers every category except the one chosen as into, so both
                // sides can never be equal. With the list Load filters to "0" and "1", this leaves
                // exactly the other category.
                tmpList = intoCategories.Where(x => x.value != cmbCategories_intoTransferA.SelectedValue).ToList();

                cmbCategories_outTransferA.DataSource = tmpList;

                cmbCategories_outTransferA.Properties.ForceInitialize();

                if (tmpList.Count > 0)
                {
                    cmbCategories_outTransferA.SelectedIndex = 0;
                }

                // Copies the hidden lookup's text to the visible label. The label is empty when
                // tmpList is empty.
                this.lbl_type_outTransferAValue.Text = this.cmbCategories_outTransferA.Text;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 调入币种帐户类别切换执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_intoTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体调入资金账户类别切换操作");

                // Order matters here. The out-category is rebuilt before the into-accounts are
                // listed, because showTransferCurrency calls getAvailableCurrencyCash, which reads
                // the out-category selection.
                this.setCmbCategoriesoutTransferA();

                // Clears the into-accounts and the shown amount, so nothing from the old category
                // remains, even when no category is selected and the method returns.
                cmb_Account_intoTransferA.DataSource = null;
                cmb_Account_intoTransferA.EditValue = null;
                this.lbl_out_zijinValue.Text = "";
                if (cmbCategories_intoTransferA.SelectedIndex == -1)
                {
                    return;
                }
                string selectType = this.cmbCategories_intoTransferA.SelectedValue;

                List<ZiJinInfo> zijinList = new List<ZiJinInfo>();
                // Category "0" lists non-base futures and INE accounts; category "1" lists
                // non-base Hong Kong stock accounts. Each is kept only if showTransferCurrency
                // finds a funded account with a compatible currency on the other side.
                if (selectType == "0")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        ZiJinInfo zij = GlobalValues.ZiJinDataList[i];
                        if (zij.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }
                        if (showTransferCurrency(zij.currencyNo))
                        {
                            zijinList.Add(zij);
                        }
                    }

                    for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                    {
                        ZiJinInfo zij = GlobalValues.ZiJinDataINEList[i];
                        if (zij.accountNo == GlobalConstants.baseAccountNoINE)
                        {
                            continue;
                        }
                        if (showTransferCurrency(zij.currencyNo))
                        {
                            zijinList.Add(zij);
                        }
                    }
                }
                else if (selectType == "1")
                {
                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo zij = GlobalValues.ZiJinDataListStockHK[i];
                        if (zij.accountNo == GlobalConstants.baseAccountNo)
                        {
                            continue;
                        }
                        if (showTransferCurrency(zij.currencyNo))
                        {
                            zijinList.Add(zij);
                        }
                    }
                }

                cmb_Account_intoTransferA.DataSource = zijinList;
                cmb_Account_intoTransferA.Properties.ForceInitialize();
                // Selects the first into-account right away. An empty list leaves the into side,
                // and with it the out side, unselected.
                if (zijinList.Count > 0)
                {
                    cmb_Account_intoTransferA.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }

        }

        /// <summary>
        /// Lists the out-accounts for the chosen into-account. These are the accounts in the
        /// selected out-category whose currency canTransfer accepts for the into-account's currency
        /// and that getAvailableCurrencyCash reports as funded. Nothing is listed when no
        /// out-category is selected.
        /// </summary>
        private void cmb_Account_intoTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体调入币种帐户切换操作");

                this.lbl_out_zijinValue.Text = "";
                this.cmb_Account_outTransferA.DataSource = null;
                cmb_Account_outTransferA.EditValue = null;

                // This is a currency code, not an account number, because the account lookups use
                // currencyNo as their value member.
                string currencyNo = cmb_Account_intoTransferA.SelectedValue;
                string outAccNoType = cmbCategories_outTransferA.SelectedValue;
                List<ZiJinInfo> zijinList = new List<ZiJinInfo>();
                if (this.cmbCategories_outTransferA.SelectedIndex >= 0)
                {
                    if (outAccNoType == "0")
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo zij = GlobalValues.ZiJinDataList[i];
                            if (zij.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (canTransfer(currencyNo, zij))
                            {
                                if (getAvailableCurrencyCash(zij.accountNo))
                                {
                                    zijinList.Add(zij);
                                }
                            }
                        }

                        // The INE loop has no explicit base-account skip; canTransfer already
                        // refuses both base account numbers.
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                        {
                            ZiJinInfo zij = GlobalValues.ZiJinDataINEList[i];
                            if (canTransfer(currencyNo, zij))
                            {
                                if (getAvailableCurrencyCash(zij.accountNo))
                                {
                                    zijinList.Add(zij);
                                }
                            }
                        }
                    }
                    else if (outAccNoType == "1")
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            ZiJinInfo zij = GlobalValues.ZiJinDataListStockHK[i];
                            if (zij.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (canTransfer(currencyNo, zij))
                            {
                                if (getAvailableCurrencyCash(zij.accountNo))
                                {
                                    zijinList.Add(zij);
                                }
                            }
                        }
                    }

                    // The list is bound even when empty, which leaves no out-account selected and
                    // the amount label blank.
                    this.cmb_Account_outTransferA.DataSource = zijinList;
                    this.cmb_Account_outTransferA.Properties.ForceInitialize();
                    if (zijinList.Count > 0)
                    {
                        this.cmb_Account_outTransferA.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }

        }

        /// <summary>
        /// 调出币种帐户类别切换执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategories_outTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体调出资金账户类别切换操作");

                // A new out-category invalidates the listed out-accounts and the shown amount.
                // This handler does not rebuild them; the into-account handler does.
                cmb_Account_outTransferA.DataSource = null;
                cmb_Account_outTransferA.Text = null;

                this.lbl_out_zijinValue.Text = "";
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 调出币种帐户可选
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="zijin"></param>
        /// <returns></returns>
        private bool canTransfer(string tmp, ZiJinInfo zijin)
        {
            // Currency rule: the codes are equal, or both belong to the same family (HKD/HKD-HKFE,
            // USD/USD-HKFE/NY-USD, or RMB/RMB-HKFE/NY-RMB). Even on a match, the account is
            // refused if it is either base account. Example: tmp "USD-HKFE" against an account in
            // "NY-USD" passes; against "HKD" it fails.
            if (tmp == zijin.currencyNo || ((tmp == "HKD" || tmp == "HKD-HKFE") &&
                (zijin.currencyNo == "HKD" || zijin.currencyNo == "HKD-HKFE") || ((tmp == "USD" || tmp == "USD-HKFE" || tmp == "NY-USD") &&
                (zijin.currencyNo == "USD" || zijin.currencyNo == "USD-HKFE" || zijin.currencyNo == "NY-USD") || ((
                tmp == "RMB" || tmp == "RMB-HKFE" || tmp == "NY-RMB") &&
                (zijin.currencyNo == "RMB" || zijin.currencyNo == "RMB-HKFE" || zijin.currencyNo == "NY-RMB")))))
            {
                if (zijin.accountNo != GlobalConstants.baseAccountNo && zijin.accountNo != GlobalConstants.baseAccountNoINE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 调出币种帐户切换执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Account_outTransferA_SelectedIndexChanged(object sender, EventArgs e)
        {
            OutCurrency_SelectedIndexChanged();
        }

        /// <summary>
        /// Shows how much the selected out-account can give. The account number is the text before
        /// the first colon of the lookup's display text. The amount is that account's transferable
        /// balance, floored at zero. If that balance, converted to base, exceeds the base account's
        /// transferable balance, the base balance converted back with currencyRate is shown
        /// instead. It is also called directly when the transfer tab is shown.
        /// </summary>
        public void OutCurrency_SelectedIndexChanged()
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体调出币种帐户切换操作");

                this.lbl_out_zijinValue.Text = "";

                var colonIndex = this.cmb_Account_outTransferA.Text.IndexOf(':');
                // With no colon, or a colon in first position, no account can be parsed and the
                // label stays empty.
                if (colonIndex <= 0)
                {
                    return;
                }
                tmpAccount = this.cmb_Account_outTransferA.Text.Substring(0, colonIndex);
                string outAccNoType = cmbCategories_outTransferA.SelectedValue;
                if (outAccNoType == "0")
                {

                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        var baseAccount = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        // The base account's own transferable balance is the cap. A negative value
                        // counts as zero, which limits any funded out-account to zero.
                        decimal baseBalance = GlobalFunctions.getCanTransferMoneyFutures(baseAccount);
                        if(baseBalance < 0)
                        {
                            baseBalance = 0;
                        }

                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo zj = GlobalValues.ZiJinDataList[i];
                            if (tmpAccount == zj.accountNo)
                            {
                                if (zj.accountNo != GlobalConstants.baseAccountNo)
                                {
                                    string amountText = "";
                                    decimal balance = GlobalFunctions.getCanTransferMoneyFutures(zj);
                                    if(balance < 0)
                                    {
                                        balance = 0;
                                    }

                                    // Example: balance 1000, currencyRate 0.5, base cap 300. If
                                    // the converted balance exceeds 300, the label shows 300 / 0.5
                                    // = 600 in the account's own currency.
                                    if (GlobalFunctions.transferMoneyToBase(balance.ToString(), zj.currencyRate) > baseBalance)
                                    {
                                        // 转换为指令账户的金额
                                        amountText = GlobalFunctions.getFormatMoney((baseBalance / zj.currencyRate).ToString());
                                    }
                                    else
                                    {
                                        amountText = GlobalFunctions.getFormatMoney(balance.ToString());
                                    }
                                    lbl_out_zijinValue.Text = GlobalFunctions.getTextFomatting(amountText);
                                    return;
                                }
                            }
                        }

                        // Reached only when no futures account matched, and only inside the
                        // futures non-empty check. The INE accounts are capped by the INE base
                        // account rather than the futures one.
                        var baseAccountINE = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNoINE);
                        baseBalance = GlobalFunctions.getCanTransferMoneyFutures(baseAccountINE);
                        if (baseBalance < 0)
                        {
                            baseBalance = 0;
                        }

                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                        {
                            var zj = GlobalValues.ZiJinDataINEList[i];
                            if (tmpAccount == zj.accountNo)
                            {
                                if (zj.accountNo != GlobalConstants.baseAccountNoINE)
                                {
                                    string amountText = "";
                                    decimal balance = GlobalFunctions.getCanTransferMoneyFutures(zj);
                                    if (balance < 0)
                                    {
                                        balance = 0;
                                    }

                                    if (GlobalFunctions.transferMoneyToBase(balance.ToString(), zj.currencyRate) > baseBalance)
                                    {
                                        // 转换为指令账户的金额
                                        amountText = GlobalFunctions.getFormatMoney((baseBalance / zj.currencyRate).ToString());
                                    }
                                    else
                                    {
                                        amountText = GlobalFunctions.getFormatMoney(balance.ToString());
                                    }
                                    lbl_out_zijinValue.Text = GlobalFunctions.getTextFomatting(amountText);
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (outAccNoType == "1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        // For Hong Kong accounts, the cap is the Hong Kong base account's balance,
                        // floored at zero in the same way.
                        var baseAccount = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        decimal baseBalance = GlobalFunctions.getCanTransferMoneyStockHK(baseAccount);
                        if (baseBalance < 0)
                        {
                            baseBalance = 0;
                        }

                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            ZiJinInfo zj = GlobalValues.ZiJinDataListStockHK[i];
                            if (zj.accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            if (tmpAccount == zj.accountNo)
                            {
                                string amountText = "";
                                decimal balance = GlobalFunctions.getCanTransferMoneyStockHK(zj);
                                if (balance < 0)
                                {
                                    balance = 0;
                                }

                                // 转换为指令账户的金额
                                if (GlobalFunctions.transferMoneyToBase(balance.ToString(), zj.currencyRate) > baseBalance)
                                {
                                    amountText = GlobalFunctions.getFormatMoney((baseBalance / zj.currencyRate).ToString());
                                }
                                else
                                {
                                    amountText = GlobalFunctions.getFormatMoney(balance.ToString());
                                }
                                lbl_out_zijinValue.Text = GlobalFunctions.getTextFomatting(amountText);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        /// <summary>
        /// 点击调拨申请按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Application_transferA_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("出入金管理窗体资金调拨申请按钮操作");

                isRefresh = true;

                // The request is built only when checkTransferAData passes. On failure, that
                // method has already shown the reason and focused the control.
                if (checkTransferAData())
                {
                    var net = new NetInfo();
                    net.code = CommandCode.TransferMoney;
                    net.clientNo = GlobalValues.CurrentUser;

                    requestTransferMoney requestT = new requestTransferMoney();
                    // The out-category key picks the transfer type: "cmbCategories_0" gives
                    // transferType "1" and currOptionType 0; "cmbCategories_1" gives "2" and 1.
                    // Any other key leaves both unchanged.
                    if ((cmbCategories_outTransferA.SelectedItem as ComboboxInfo).key == "cmbCategories_0")
                    {
                        requestT.transferType = "1";
                        this.currOptionType = 0;
                    }
                    else if ((cmbCategories_outTransferA.SelectedItem as ComboboxInfo).key == "cmbCategories_1")
                    {
                        requestT.transferType = "2";
                        this.currOptionType = 1;
                    }
                    requestT.outType = cmbCategories_outTransferA.SelectedValue;
                    // The account number comes from the selected ZiJinInfo item, and the currency
                    // code from SelectedValue. The null-conditional yields a null account number
                    // if the item is not a ZiJinInfo.
                    requestT.outAccountNo = (cmb_Account_outTransferA.SelectedItem as ZiJinInfo)?.accountNo;
                    requestT.outCurrencyNo = cmb_Account_outTransferA.SelectedValue;
                    requestT.outMoney = GlobalFunctions.PaseDecimal(txt_Into_zijin.Text);

                    // The user id for each side is looked up from that side's category value.
                    requestT.outUserId = GlobalFunctions.GetUserIdByUserType(requestT.outType);

                    requestT.inType = cmbCategories_intoTransferA.SelectedValue;
                    requestT.inAccountNo = (cmb_Account_intoTransferA.SelectedItem as ZiJinInfo)?.accountNo;
                    requestT.inCurrencyNo = cmb_Account_intoTransferA.SelectedValue;

                    requestT.inUserId = GlobalFunctions.GetUserIdByUserType(requestT.inType);

                    requestT.memo = txt_Notes_transferA.Text;

                    // The request is handed to the owner through InfoHandler. This form does not
                    // send it itself.
                    net.infoT = requestT.MyToString();
                    InfoData info = new InfoData();
                    info.Info = net;
                    info.InfoType = InfoType.TransferMoney_Send_RequestInfo;

                    // InfoHandler needs a subscriber. With none, the call throws and the catch
                    // only logs it, so the click has no visible result.
                    InfoHandler(this, new InfoEvent(info));

                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 调出币种充足性检查
        /// </summary>
        /// <returns></returns>
        private bool checkTransferAData()
        {
            // The checks run in order and stop at the first failure. Each failure shows a message,
            // focuses the control concerned and returns false. The order is: into-category,
            // into-account, out-category, out-account, empty amount, non-numeric amount, amount
            // not above zero, and amount above the withdrawable value shown in lbl_out_zijinValue.
            string errMsg = "";
            try
            {
                //因为资金账户只能选择对应的账户，所以判断未选中的情况就行了
                //1.调入账户类型未选择
                if (string.IsNullOrEmpty(this.cmbCategories_intoTransferA.Text))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100369");
                    showErrMsg(errMsg);
                    this.cmbCategories_intoTransferA.Focus();
                    return false;
                }

                //2.调入币种帐户类别未选择
                if (string.IsNullOrEmpty(this.cmb_Account_intoTransferA.Text))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100368");
                    showErrMsg(errMsg);
                    this.cmb_Account_intoTransferA.Focus();

                    return false;
                }

                //3.调出账户类型未选择
                if (string.IsNullOrEmpty(this.cmbCategories_outTransferA.Text))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100367");
                    showErrMsg(errMsg);
                    this.cmbCategories_outTransferA.Focus();
                    return false;
                }

                //4.调出币种账户类别未选择
                if (string.IsNullOrEmpty(this.cmb_Account_outTransferA.Text))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100366");
                    showErrMsg(errMsg);
                    this.cmb_Account_outTransferA.Focus();
                    return false;
                }

                //5.调入金额
                decimal tmpDouble = 0;
                if (string.IsNullOrEmpty(this.txt_Into_zijin.Text))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100365");
                    showErrMsg(errMsg);
                    this.txt_Into_zijin.Focus();
                    return false;
                }

                // Display formatting is stripped before each parse, so text reformatted by the
                // Leave handler is still read as a number.
                if (!decimal.TryParse(GlobalFunctions.getTextUnFomatting(txt_Into_zijin.Text.Trim()), out tmpDouble))
                {
                    showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                    this.txt_Into_zijin.Focus();
                    return false;
                }

                //5.调入金额大于0
                if (Double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_Into_zijin.Text)) <= 0)
                {
                    errMsg = "金额必须是大于0的数字!";
                    showErrMsg(errMsg);
                    this.txt_Into_zijin.Focus();
                    return false;
                }

                //6.调入金额大于调出账户可取资金
                if (Double.Parse(GlobalFunctions.getTextUnFomatting(this.txt_Into_zijin.Text)) > Double.Parse(GlobalFunctions.getTextUnFomatting(this.lbl_out_zijinValue.Text)))
                {
                    errMsg = GlobalFunctions.getTxtByKey("Msg_Content_100364");
                    showErrMsg(errMsg);
                    this.txt_Into_zijin.Focus();
                    return false;
                }
                return true;

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// On leaving the amount box, it clears the message, reformats a parseable amount for
        /// display and writes the amount in uppercase form. Empty or unparseable text only clears
        /// the uppercase label. If formatting throws, the error message is shown and focus returns
        /// to the box.
        /// </summary>
        private void txt_Into_zijin_Leave(object sender, EventArgs e)
        {
            try
            {
                lbl_transferAMsg.Text = "";

                decimal tmpDouble = 0;
                if (!string.IsNullOrEmpty(txt_Into_zijin.Text) && decimal.TryParse(txt_Into_zijin.Text, out tmpDouble))
                {
                    var temp = GlobalFunctions.getFormatMoney(txt_Into_zijin.Text);
                    txt_Into_zijin.Text = GlobalFunctions.getTextFomatting(temp);
                    lbl_zijinUpper.Text = GlobalFunctions.MoneyToDaXie(temp);
                }
                else
                {
                    lbl_zijinUpper.Text = "";
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100363"));
                txt_Into_zijin.Focus();
            }
        }

        /// <summary>
        /// Removes the display formatting when the box is entered, so the user edits the plain
        /// number. Text that does not parse as decimal is left as typed.
        /// </summary>
        private void txt_Into_zijin_Enter(object sender, EventArgs e)
        {
            try
            {
                decimal tmpDouble = 0;
                if (txt_Into_zijin.Text.Trim() != "" && decimal.TryParse(txt_Into_zijin.Text, out tmpDouble))
                {
                    string temp = txt_Into_zijin.Text;
                    this.txt_Into_zijin.Text = GlobalFunctions.getTextUnFomatting(temp);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 请求出入金数据
        /// </summary>
        public void requestMoneyDataList()
        {
            try
            {
                // Without a futures user, nothing is requested. The request carries
                // FormTradeFutures.userType as its Info.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    return;
                }
                InfoData info = new InfoData();
                info.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                info.Info = FormTradeFutures.userType;
                InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Same request for the Hong Kong stock list, guarded by CurrentUserStockHK and carrying
        /// FormTradeStockHK.userType. Both requests use the same InfoType, so only the payload
        /// tells them apart.
        /// </summary>
        public void requestMoneyDataListStockHK()
        {
            try
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    return;
                }

                InfoData info = new InfoData();
                info.InfoType = InfoType.TransferMoney_Send_DataListInfo;
                info.Info = FormTradeStockHK.userType;
                InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Every outbound request from this form goes through this event: the record-list requests
        /// and the transfer request.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stores the key that FormMoneyApply_FormClosing later passes to RemoveForm.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// Return in the amount box moves focus to the notes. Together with the notes handler
        /// below, this gives a keyboard path from amount to notes to the apply button.
        /// </summary>
        private void txt_Into_zijin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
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
        /// Return in the notes box moves focus to the apply button rather than inserting a new line
        /// into the memo.
        /// </summary>
        private void txt_Notes_transferA_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btn_Application_transferA.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体关闭执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMoneyApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unregisters this form under the key given by setAddKey. If setAddKey was never
                // called, -1 is passed.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Entering the transfer tab recomputes the out-account amount, so balances that changed in
        /// the meantime are shown. When defaultOpenType is set, it also rebuilds the out-accounts.
        /// Entering the record tab while the Hong Kong page is up scrolls that grid to its first
        /// row.
        /// </summary>
        private void tabControl_MoneyApply_SelectedIndexChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (this.tabControl_MoneyApply.SelectedTabPage == this.tabPage_transferAccount)
                {
                    this.OutCurrency_SelectedIndexChanged();

                    if (!string.IsNullOrEmpty(defaultOpenType))
                    {
                        cmb_Account_intoTransferA_SelectedIndexChanged(null, null);
                    }
                }
                else if (this.tabControl_MoneyApply.SelectedTabPage == this.tabPage_moneyList &&
                        (this.tabControl_moneyList.SelectedTabPage == this.tabPage_stockHK &&
                        GlobalValues.moneyApplyDataListStockHK.Count > 0))
                {
                    this.gv_dataGridView_moneyListStockHK.TopRowIndex = 0;
                    this.gv_dataGridView_moneyListStockHK.FocusedRowHandle = 0;
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Selecting fires before the page changes, so SelectedTabPage is still the page being
        /// left. The switch is cancelled, with a message box, when leaving the transfer tab while
        /// no futures user is set.
        /// </summary>
        private void tabControl_MoneyApply_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            if (this.tabControl_MoneyApply.SelectedTabPage == this.tabPage_transferAccount)
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    e.Cancel = true;
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100730"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
        }

        /// <summary>
        /// Focuses the first Hong Kong record when that page is shown and has rows. The futures
        /// page gets no such reset here.
        /// </summary>
        private void tabControl_moneyList_SelectedIndexChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.tabControl_moneyList.SelectedTabPage == this.tabPage_stockHK && GlobalValues.moneyApplyDataListStockHK.Count > 0)
            {
                this.gv_dataGridView_moneyListStockHK.TopRowIndex = 0;
                this.gv_dataGridView_moneyListStockHK.FocusedRowHandle = 0;
            }
        }
    }
}
