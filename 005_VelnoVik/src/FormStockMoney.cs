/*
 * Drives fund-transfer requests between futures, Hong Kong stock and bank-card accounts. Callers
 * set DefaultTabPageIndex, TradeType and defaultOpenType before the form loads, because the Load
 * handler reads them to decide several things: the window title, which transfer categories stay in
 * the combo, how the currency and account pickers are filled from the GlobalValues fund lists,
 * which tab pages remain and which record page is shown. After loading, a one-second timer re-runs
 * the selection handler of the visible record page. showErrMsg and showOkMsg report results on
 * whichever tab is selected. addClientBankCard adds cards to bankList from any thread, and
 * bankList is bound to the bank combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonClassLib;
using BaseLib.TelnoRio;
using BaseLib;
using BaseLib.Properties;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;
using TelnoRio.Common;
using VelnoVik.Tractor;

namespace VelnoVik
{
    public partial class FormStockMoney : ZDBaseForm, FormInterface    
    {
        /// <summary>
        /// Both times carry the date from when the form instance was created, in "yyyy-MM-dd HH:mm"
        /// form; they are not refreshed if the form stays open past midnight.
        /// </summary>
        private string TransferStartTime = DateTime.Now.Date.ToString("yyyy-MM-dd") + " 09:00";
        private string TransferEndTime = DateTime.Now.Date.ToString("yyyy-MM-dd") + " 15:00";
        /// <summary>
        /// When left empty, Load sets the window title from defaultTabpageIndex and the trade type.
        /// </summary>
        public string defaultOpenType = "";
        /// <summary>
        /// Every card passed to addClientBankCard is appended here, in arrival order, alongside the
        /// front insertion into bankList.
        /// </summary>
        private List<BankInfo> clientBankList = new List<BankInfo>();
        /// <summary>
        /// -1 means no index has been set. Load acts on the values 0, 1, 3 and 7 and leaves the
        /// tabs as designed for any other value.
        /// </summary>
        private int defaultTabpageIndex = -1;
        /// <summary>
        /// "0" selects futures and "1" selects stock. It is also written to
        /// cmbCategories_transfer.SelectedValue, so it must match a combo item value. An empty
        /// value leaves the combo selection alone.
        /// </summary>
        private string DefaultTradeTypeSelectedValue = "";


        /// <summary>
        /// Scratch text built for each fund row in Load as "account:currency" before it is added to
        /// cmb_Currency.
        /// </summary>
        private string tmpAccount = "";

        public int currOptionType = -1;
        /// <summary>
        /// Stored by setAddKey.
        /// </summary>
        public int AddKey = -1;

        private bool isRefresh;
        private System.ComponentModel.IContainer components;
        private ZDComboBox cmbTransferType_Transfer;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private ZDComboBox cmbCategories_transfer;
        private Label lbl_transfer_record;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label4;
        private Label label_OutMoney;
        private ZDLookUpEdit cmb_Currency_New;
        private ZDSimpleButton btn_Out_Money;
        private ZDSimpleButton btn_JoinMoney;
        private Label lbl_Money;
        private Label lbl_lbl_Currency;
        private Label label_Name;
        private Label lbl_Futures_User;
        private ZDMemoEdit zdTextBoxBack1;
        private ZDTextEdit txtMoney;
        private Label label8;
        private Label label6;
        private Label lbl_request_transfer;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel3;
        private Label lbl_transfer_record_stock;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label10;
        private Label lbl_stock_bigMoney;
        private ZDLookUpEdit cmb_stock_biType;
        private ZDSimpleButton btn_Out_Money_stock;
        private ZDSimpleButton btn_JoinMoney_stock;
        private Label lbl_Money_stock;
        private Label lbl_Stock_Currency;
        private Label lbl_stock_name;
        private Label lbl_Stock_User;
        private ZDMemoEdit txt_stockNotes_Transfer;
        private ZDTextEdit txt_stock_Money;
        private Label label16;
        private Label lbl_stock_money;
        private Label lbl_stock_transfer;
        private TabPage tabPage_moneyList;
        private TabControlEx tabControl_MoneyApply;
        private TabPage tabPage_transfer;
        private TableLayoutPanel tbPanel_Transfer;
        private Label lbl_Funding;
        private Panel panel_Into_Money;
        private TableLayoutPanel tableLayoutPanel_Into;
        private Label lbl_Into_Bankname;
        private Label lbl_Into_Account;
        private ZDTextBoxBack txt_Into_Bankname;
        private ZDTextBoxBack txt_Into_Account;
        private Label lbl_Categories;
        private Label label_Account;
        private Label lbl_Currency;
        private Label lbl_Uppercase;
        private Label lbl_Notes_Transfer;
        private Panel panel_Out_Money;
        private TableLayoutPanel tableLayoutPanel_Out;
        private Label lbl_Out_Bankname;
        private Label lbl_Out_Account;
        private Label lbl_CustomerName;
        private ZDTextBoxBack txt_Out_Bankname;
        private ZDTextBoxBack txt_Out_Account;
        private ZDTextBoxBack txt_CustomerName;
        private Panel panel_btn_transfer;
        private BaseLib.ZDButton btn_Application_Transfer_Out;
        private Label label_transferMsg;
        private ZDComboBox cmb_Currency;
        private ZDTextBoxBack txt_Funding;
        private ZDTextBoxBack txt_Notes_Transfer;
        private Label lbl_TransferType;
        private PanelWithCustomBorder panel_TransferType;
        private ZDRadioButton rdo_BOCTransfer;
        private ZDRadioButton rdo_Transfer;
        private Label lbl_Out_Funding;
        private ZDTextBoxBack txt_Uppercase;
        private Label lbl_Out_Uppercase;
        private ZDComboBox MONEY_BOC_INMETHOD_Type;
        private Label lbl_BankCard;
        private Label lbl_OutTransferType;
        private ZDComboBox cmb_Bank;
        private ZDTextBoxBack txt_Account;
        private PanelWithCustomBorder panel_BankCardEdit;
        private BlueLinkLabel linkRemoveBankCard;
        private BlueLinkLabel link_AddBankCard;
        private Label lbl_EffectiveDate;
        private Label lbl_EffectiveDateText;
        private DevExpress.XtraBars.Navigation.NavigationFrame tabControl_moneyList;
        private DevExpress.XtraBars.Navigation.NavigationPage tabPage_futures;
        private DevExpress.XtraBars.Navigation.NavigationPage tabPage_stockHK;
        private ZDGridControl dataGridView_Moneytlist;
        private ZDGridView gv_dataGridView_Moneytlist;
        private ZDGridControl dataGridView_moneyListStockHK;
        private ZDGridView gv_dataGridView_moneyListStockHK;

        /// <summary>
        /// Acts only when the value changes. The tab is switched only if that many pages already
        /// exist, so an out-of-range index is still stored for Load to use but selects nothing.
        /// Exceptions are logged, not thrown.
        /// </summary>
        public int DefaultTabPageIndex
        {
            set
            {
                try
                {
                    if (defaultTabpageIndex != value)
                    {
                        defaultTabpageIndex = value;
                        if (tabControl_MoneyApply.TabPages.Count > value)
                        {
                            tabControl_MoneyApply.SelectedIndex = value;
                        }
                    }
                }
                catch (Exception err)
                {
                    GlobalFunctions.logException(err);
                }
            }
        }

        /// <summary>
        /// Futures maps to "0" and StockHA maps to "1". Any other TradeType leaves the previously
        /// stored value unchanged.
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

        /// <summary>
        /// Bound to cmb_Bank in Load. addClientBankCard inserts new cards at index 0, so the newest
        /// card is listed first.
        /// </summary>
        public BindingList<BankInfo> bankList = new BindingList<BankInfo>();
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        public void SendInfoToFrom(InfoData obj)
        {
        }

        public int GetFromKey()
        {
            return 1068;
        }
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        /// <summary>
        /// Builds the designer controls and then swaps their texts for the current language. A
        /// failure is only logged, so the form object still exists with whatever controls were
        /// created.
        /// </summary>
        public FormStockMoney()
        {
            try
            {
                InitializeComponent();
                GlobalFunctions.ChangeFormLanguage(this);//刷新指定窗口下的控件 提取中文文本文件
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// The order of steps matters. Bindings and handlers are set up before data is loaded, the
        /// pickers are filled before permission filtering, and tab pages are removed last, after
        /// the default selections are applied.
        /// </summary>
        private void FormStockMoney_Load(object sender, EventArgs e)
        {
            try
            {
                //繁体不显示"现金"
                if (GlobalValues.Language == CultureLanguage.zh_tw)
                {
                    label_OutMoney.Visible = false;
                }

                ((TextBox)txt_Notes_Transfer.textBox).ImeMode = ImeMode.NoControl;

                cmbCategories_transfer.BringToFront();

                GlobalValues.ZDToolTip.SetDescribe(rdo_BOCTransfer, "Msg_Content_100727", true);

                link_AddBankCard.Image = GlobalResources.tractor_add;
                linkRemoveBankCard.Image = GlobalResources.tractor_remove;
                // When either permission flag is set and the combo holds exactly four entries, it
                // is rebuilt with only the keys cmbCategories_0 and cmbCategories_1. For example,
                // four entries become two. With any other count the combo is left as it is.
                if (GlobalValues.CanUseStockHKAMFlag || GlobalValues.CanUseFuturesOutFlag)  //帐号有证券账号权限（此处平台端有BUG这里暂时处理下）
                {
                    if (cmbCategories_transfer.Items.Count == 4)
                    {
                        ComboboxInfo info = new ComboboxInfo();

                        BindingList<ComboboxInfo> listInfo = new BindingList<ComboboxInfo>();
                        for (int i = 0; i < cmbCategories_transfer.Items.Count; i++)
                        {
                            info = cmbCategories_transfer.Items[i] as ComboboxInfo;
                            if (((ComboboxInfo)cmbCategories_transfer.Items[i]).key == "cmbCategories_0" || ((ComboboxInfo)cmbCategories_transfer.Items[i]).key == "cmbCategories_1")
                            {
                                listInfo.Add(info);
                            }
                        }
                        // DataSource must be cleared first: WinForms does not allow modifying
                        // Items while the combo is data-bound.
                        cmbCategories_transfer.DataSource = null;
                        cmbCategories_transfer.Items.Clear();
                        cmbCategories_transfer.DataSource = listInfo;
                        GlobalFunctions.setComboboxListDisplayMember(cmbCategories_transfer);
                    }
                }

                //初始化 文字头提示
                label_OutMoney.Text = "";
                // The amount-text labels start empty until an amount is entered.
                lbl_stock_bigMoney.Text = "";
                label6.Text = "";
                lbl_stock_money.Text = "";

                // The BOC radio button is put into a known visible, enabled and editable state
                // before BOCTransferIsEnabled runs further down.
                rdo_BOCTransfer.Visible = true;
                rdo_BOCTransfer.Enabled = true;
                rdo_BOCTransfer.ReadOnly = false;
                rdo_Transfer.CheckedChanged += new System.EventHandler(this.transfer_CheckedChanged); //添加此属性是因为第一次加载页面的时候不会启用选中事件
                rdo_BOCTransfer.CheckedChanged += new System.EventHandler(this.transfer_CheckedChanged);

                lbl_Out_Uppercase.Text = "";
                lbl_EffectiveDateText.Text = DateTime.Now.Date.ToString("yyyy-MM-dd");
                // The title is chosen only when no open type was given. Index 1 or 7 picks the
                // futures title when the trade type is "0" and the stock title otherwise,
                // including an empty trade type. Index 3 picks the transfer title. Any other index
                // keeps the designer title.
                if (string.IsNullOrEmpty(defaultOpenType))
                {
                    if (defaultTabpageIndex == 1 || defaultTabpageIndex == 7)
                    {
                        if (DefaultTradeTypeSelectedValue == "0")
                        {
                            this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_FuturesTitle");
                        }
                        else
                        {
                            this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_StockTitle");
                        }
                    }
                    else if (defaultTabpageIndex == 3)
                    {
                        this.Text = GlobalFunctions.getTxtByKey("FormMoneyApply_TransferTitle");
                    }
                }
                BOCTransferIsEnabled();

                // The combo is bound to bankList before reqBankInfo is called, so cards that
                // arrive later through addClientBankCard appear in it.
                cmb_Bank.DataSource = bankList;
                cmb_Bank.DisplayMember = "cardNo";

                //查询已绑定的银行卡
                reqBankInfo();

                //划款——入金
                #region
                label_Name.Text = GlobalValues.CurrentUserFutures;
                lbl_stock_name.Text = GlobalValues.CurrentUserStockHK;

                lbl_request_transfer.Text = GlobalFunctions.getTxtByKey("tbPanel_IntoGold_btn_Application_Transfer_In");
                lbl_transfer_record.Text = GlobalFunctions.getTxtByKey("panel1_lbl_transfer_record");

                lbl_Futures_User.Text = GlobalFunctions.getTxtByKey("tbPanel_Deposit_lbl_futuresaccount_Deposit");
                label4.Text = GlobalFunctions.getTxtByKey("tbPanel_Transfer_label_Account");
                lbl_lbl_Currency.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel2_lbl_lbl_Currency");
                lbl_Money.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel2_lbl_Money");
                label8.Text = GlobalFunctions.getTxtByKey("tbPanel_Transfer_lbl_Notes_Transfer");

                btn_JoinMoney.Text = GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_IntoGold");
                btn_Out_Money.Text = GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_transfer");
                #endregion

                //划款——港股入金
                #region
                lbl_stock_transfer.Text = GlobalFunctions.getTxtByKey("tbPanel_IntoGold_btn_Application_Transfer_In");
                lbl_transfer_record_stock.Text = GlobalFunctions.getTxtByKey("panel1_lbl_transfer_record");

                lbl_Stock_User.Text = GlobalFunctions.getTxtByKey("Panel_futures_label_stockaccount_to");
                label10.Text = GlobalFunctions.getTxtByKey("tbPanel_Transfer_label_Account");
                lbl_Stock_Currency.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel2_lbl_lbl_Currency");
                lbl_Money_stock.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel2_lbl_Money");
                label16.Text = GlobalFunctions.getTxtByKey("tbPanel_Transfer_lbl_Notes_Transfer");


                btn_JoinMoney_stock.Text = GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_IntoGold");
                btn_Out_Money_stock.Text = GlobalFunctions.getTxtByKey("tabControl_MoneyApply_tabPage_transfer");
                #endregion


                //划款记录--数据展示
                initDataGridlist();
                initDataGridlistStockHK();
                //绑定数据
                dataGridView_Moneytlist.DataSource = GlobalValues.moneyApplyDataList;
                dataGridView_moneyListStockHK.DataSource = GlobalValues.moneyApplyDataListStockHK;

                btn_refresh_Click(null, null);

                isRefresh = false;

                // Applies the current radio button state once by hand, because the CheckedChanged
                // handlers were only attached above.
                transfer_CheckedChanged(null, null);
                // These lists collect the fund rows that later become the data sources of the two
                // lookup pickers. They stay empty if no branch below adds to them.
                BindingList<ZiJinInfo> tmpInfoFutures = new BindingList<ZiJinInfo>();
                BindingList<ZiJinInfo> tmpInfoStock = new BindingList<ZiJinInfo>();

                // With an empty category combo, the currency pickers keep their designer state and
                // the lookups later receive empty lists.
                if (cmbCategories_transfer.Items.Count > 0)
                {
                    cmb_Currency.DataSource = null;
                    cmb_Currency.Items.Clear();

                    cmb_Currency_New.DataSource = null;
                    cmb_stock_biType.DataSource = null;

                    // Futures rows come from ZiJinDataList and then ZiJinDataINEList. Each row
                    // starts as "account:currencyNo". Outside en-US, a currency entry with a
                    // matching code swaps the code for its currency name; for example, account A1
                    // with code USD stays "A1:USD" in en-US. The base account is skipped. A row
                    // goes into cmb_Currency only when getAvailableCurrencyCash is true, but it
                    // always goes into tmpInfoFutures.
                    if (DefaultTradeTypeSelectedValue == "0")
                    {
                        //期货划款
                        for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo bi in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + bi.currencyName;
                                    }
                                }
                            }
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                if (getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    cmb_Currency.Items.Add(tmpAccount);
                                }
                                tmpInfoFutures.Add(zijin);
                            }
                        }

                        // Same handling as the loop above, applied to the second futures fund list
                        // and collected into the same picker and lookup list.
                        for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];
                            tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            foreach (CurrencyInfo bi in GlobalValues.CurrencyList)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + bi.currencyName;
                                    }
                                }
                            }
                            if (zijin.accountNo != GlobalConstants.baseAccountNo)
                            {
                                if (getAvailableCurrencyCash(zijin.accountNo))
                                {
                                    cmb_Currency.Items.Add(tmpAccount);
                                }
                                tmpInfoFutures.Add(zijin);
                            }
                        }
                    }
                    else if(DefaultTradeTypeSelectedValue == "1")
                    {
                        //港股划款
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            tmpAccount = "";
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                            if (zijin.accountNo == GlobalConstants.baseAccountNo) continue;
                            foreach (CurrencyInfo bi in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + bi.currencyName;
                                    }
                                }
                            }

                            if (tmpAccount == "")
                            {
                                tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                            }
                            if (getAvailableCurrencyCash(zijin.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }

                            tmpInfoStock.Add(zijin);
                        }
                    }
                    else if(((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_2")
                    {
                        //SHA划款
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN[i];
                            foreach (CurrencyInfo bi in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + bi.currencyName;
                                    }
                                }
                            }
                            if (getAvailableCurrencyCash(zijin.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }
                        }
                    }
                    else if (((ComboboxInfo)cmbCategories_transfer.Items[cmbCategories_transfer.SelectedIndex]).key == "cmbCategories_3")
                    {
                        //SZA划款
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockAM.Count; i++)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataListStockAM[i];
                            foreach (CurrencyInfo bi in GlobalValues.CurrencyListStockHK)
                            {
                                if (GlobalValues.currentLanguage == "en-US")
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + zijin.currencyNo;
                                    }
                                }
                                else
                                {
                                    if (bi.currencyNo == zijin.currencyNo)
                                    {
                                        tmpAccount = zijin.accountNo + ":" + bi.currencyName;
                                    }
                                }
                            }
                            if (getAvailableCurrencyCash(zijin.accountNo))
                            {
                                cmb_Currency.Items.Add(tmpAccount);
                            }
                        }
                    }
                    else
                    {
                        // Any other category key clears the transfer inputs through
                        // transferItemsClear.
                        transferItemsClear();
                    }

                    // The first entry is selected only when a picker has entries, which avoids
                    // setting an index on an empty control.
                    if (cmb_Currency.Items.Count > 0)
                    {
                        cmb_Currency.SelectedIndex = 0;
                    }
                    if (cmb_Currency_New.Count > 0)
                    {
                        cmb_Currency_New.SelectedIndex = 0;
                    }
                    if (cmb_stock_biType.Count > 0)
                    {
                        cmb_stock_biType.SelectedIndex = 0;
                    }
                }

                // When canUseZijinDiaoBo is false and only one permission flag is set, the record
                // page of the other side is removed. Category entries are then filtered by value,
                // keeping only "0" for futures or "1" for stock. If the combo's DataSource is not
                // a BindingList of ComboboxInfo, its entries stay as they are.
                if (!GlobalFunctions.canUseZijinDiaoBo())
                {
                    if (GlobalValues.CanUseFuturesOutFlag == true && GlobalValues.CanUseStockHKAMFlag == false)
                    {
                        tabControl_moneyList.Pages.Remove(tabPage_stockHK);
                        BindingList<ComboboxInfo> tmp = cmbCategories_transfer.DataSource as BindingList<ComboboxInfo>;
                        if (tmp != null)
                        {
                            // The loop walks backwards so that RemoveAt does not shift indexes
                            // that have not been visited yet.
                            for (int i = tmp.Count - 1; i >= 0; i--)
                            {
                                if (tmp[i].value != "0")
                                {
                                    tmp.RemoveAt(i);
                                }
                            }

                            cmbCategories_transfer.DataSource = tmp;
                        }
                    }
                    else if (GlobalValues.CanUseFuturesOutFlag == false && GlobalValues.CanUseStockHKAMFlag == true)
                    {
                        tabControl_moneyList.Pages.Remove(tabPage_futures);
                        BindingList<ComboboxInfo> tmp = cmbCategories_transfer.DataSource as BindingList<ComboboxInfo>;
                        if (tmp != null)
                        {
                            for (int i = tmp.Count - 1; i >= 0; i--)
                            {
                                if (tmp[i].value != "1")
                                {
                                    tmp.RemoveAt(i);
                                }
                            }

                            cmbCategories_transfer.DataSource = tmp;
                        }
                    }
                }

                // The default category is applied after the filtering above, so the chosen value
                // must still exist in the combo.
                if (!GlobalFunctions.isNull(DefaultTradeTypeSelectedValue))
                {
                    cmbCategories_transfer.SelectedValue = DefaultTradeTypeSelectedValue;
                }

                // The futures record page is shown only for trade type "0". Any other value,
                // including an empty one, shows the stock page.
                if (DefaultTradeTypeSelectedValue == "0")
                {
                    tabControl_moneyList.SelectedPage = tabPage_futures;
                }
                else
                {
                    tabControl_moneyList.SelectedPage = tabPage_stockHK;
                }

                // Index 1 selects the transfer tab. Index 3 removes the transfer tab. Index 0
                // removes it and selects the record tab. Other indexes leave the tabs unchanged.
                if (defaultTabpageIndex == 1)
                {
                    tabControl_MoneyApply.SelectedTab = tabPage_transfer;
                }
                else if (defaultTabpageIndex == 3)
                {
                    tabControl_MoneyApply.TabPages.Remove(tabPage_transfer);
                }
                else if (defaultTabpageIndex == 0)
                {
                    tabControl_MoneyApply.TabPages.Remove(tabPage_transfer);
                    tabControl_MoneyApply.SelectedTab = tabPage_moneyList;
                }

                //增加customerNo
                cmb_Currency_New.DisplayMember = "currencyNo";
                cmb_Currency_New.ValueMember = "accountNo";

                cmb_Currency_New.Properties.ShowHeader = true;
                cmb_Currency_New.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("accountNo",
                    ZDExtensionMethods.ResourceValue("Box_AddMember_label1")));
                cmb_Currency_New.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("currencyNo",
                    ZDExtensionMethods.ResourceValue("tableLayoutPanel2_lbl_lbl_Currency1")));
                cmb_Currency_New.Properties.PopupWidth = 150;
                // The data source is set after the columns, and the first row is selected even
                // when the list is empty.
                cmb_Currency_New.DataSource = tmpInfoFutures;
                cmb_Currency_New.SelectedIndex = 0;

                //增加customerNo
                cmb_stock_biType.DisplayMember = "currencyNo";
                cmb_stock_biType.ValueMember = "accountNo";

                cmb_stock_biType.Properties.ShowHeader = true;
                cmb_stock_biType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("accountNo",
                    ZDExtensionMethods.ResourceValue("Box_AddMember_label1")));
                cmb_stock_biType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("currencyNo",
                    ZDExtensionMethods.ResourceValue("tableLayoutPanel2_lbl_lbl_Currency1")));
                cmb_stock_biType.Properties.PopupWidth = 150;
                cmb_stock_biType.DataSource = tmpInfoStock;
                cmb_stock_biType.SelectedIndex = 0;


                // The timer is enabled with a 1000 ms interval and ticks timer1_Tick once per
                // second. It is disposed when the form closes so that ticks stop.
                System.Windows.Forms.Timer Timer1 = new System.Windows.Forms.Timer();//显示时间的定时器
                Timer1.Interval = 1000; Timer1.Enabled = true; Timer1.Tick += new System.EventHandler(timer1_Tick);
                Timer1.Start();
                this.FormClosed += (s, args) => Timer1.Dispose();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Each tick re-runs the selection-changed handler of whichever record page is visible,
        /// passing the timer as sender. If neither page is selected, nothing happens.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (tabControl_moneyList.SelectedPage == tabPage_futures)
                {
                    cmb_Currency_New_SelectedIndexChanged(sender, e);
                }
                else if (tabControl_moneyList.SelectedPage == tabPage_stockHK)
                {
                    cmb_stock_biType_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// The selected tab is found by comparing tab texts. The transfer tab shows the message in
        /// red on its label, and the record tab shows a message box. Any other tab shows nothing,
        /// and errors such as a missing selected tab are logged.
        /// </summary>
        public void showErrMsg(string msg)
        {
            try
            {
                if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transfer.Text)
                {
                    label_transferMsg.Text = msg;
                    label_transferMsg.ForeColor = Color.Red;
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_moneyList.Text)
                {
                    MessageBox.Show(msg);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// On the transfer tab, the message is shown in green and the amount, amount-text and note
        /// inputs are cleared. On the record tab, a message box is shown first and then only the
        /// inputs of the visible record page are cleared.
        /// </summary>
        public void showOkMsg(string msg)
        {
            try
            {
                if (tabControl_MoneyApply.SelectedTab.Text == tabPage_transfer.Text)
                {
                    label_transferMsg.Text = msg;
                    label_transferMsg.ForeColor = Color.Green;

                    txt_Funding.Text = "";
                    txt_Uppercase.Text = "";
                    lbl_Out_Uppercase.Text = "";
                    txt_Notes_Transfer.Text = "";
                }
                else if (tabControl_MoneyApply.SelectedTab.Text == tabPage_moneyList.Text)
                {
                    MessageBox.Show(msg);
                    if (tabControl_moneyList.SelectedPage == tabPage_futures)
                    {
                        txtMoney.Text = "";
                        label_OutMoney.Text = "";
                        zdTextBoxBack1.Text = "";
                    }
                    if (tabControl_moneyList.SelectedPage == tabPage_stockHK)
                    {
                        txt_stock_Money.Text = "";
                        lbl_stock_bigMoney.Text = "";
                        txt_stockNotes_Transfer.Text = "";
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Invoke runs the update on the UI thread and blocks the caller until it finishes; this is
        /// needed because bankList is bound to cmb_Bank. A null card is ignored. A card is inserted
        /// at the front of bankList and appended to clientBankList. An Invoke failure, for example
        /// before the window handle exists, is logged.
        /// </summary>
        public void addClientBankCard(BankInfo obj)
        {
            try
            {
                this.Invoke(new Action(() => {
                    if (obj != null)
                    {
                        this.bankList.Insert(0, obj);
                        this.clientBankList.Add(obj);
                    }
                }));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
    }
}
