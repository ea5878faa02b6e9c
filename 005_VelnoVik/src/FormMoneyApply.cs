/*
 * Configures a tabbed Windows Forms document window whose controls are declared here and created
 * by InitializeComponent. The constructor builds the controls, then sets input-method modes,
 * language, background, a tooltip and link images. When either of two global flags is set, it cuts
 * three category combo boxes down to the two entries keyed "cmbCategories_0" and
 * "cmbCategories_1". Write-only properties either select a tab or store a value for the trade-type
 * selection. Language and background refreshes are moved onto the UI thread, and the FormInterface
 * members return a fixed key and store an add key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using System.ComponentModel;
using System.Drawing;
using VelnoVik.Tractor;

namespace VelnoVik
{
    public partial class FormMoneyApply : DummyDoc, FormInterface
    {
        /// <summary>
        /// Built once, when the instance is created, from that day's date plus " 09:00". It is not
        /// recomputed if the form stays open past midnight.
        /// </summary>
        private string TransferStartTime = DateTime.Now.Date.ToString("yyyy-MM-dd") + " 09:00";
        /// <summary>
        /// Same construction-time date as the start time, with " 15:00" appended.
        /// </summary>
        private string TransferEndTime = DateTime.Now.Date.ToString("yyyy-MM-dd") + " 15:00";
        public string defaultOpenType = "";
        private List<CommonClassLib.BankInfo> clientBankList = new List<BankInfo>();
        /// <summary>
        /// -1 means no default tab has been set yet. Because the setter compares against this
        /// value, the first assignment of any other index always goes through.
        /// </summary>
        private int defaultTabpageIndex = -1;
        /// <summary>
        /// Holds "0" after TradeType is set to Futures and "1" after StockHA. It stays empty if the
        /// setter is never called.
        /// </summary>
        private string DefaultTradeTypeSelectedValue = "";
        private string tmpAccount = "";
        public int currOptionType=-1 ;
        /// <summary>
        /// Stays -1 until setAddKey stores the caller's value.
        /// </summary>
        public int AddKey = -1;
        #region 属性，其他
        /// <summary>
        /// Backing field for winBackImage. It starts as null, so the constructor's assignment
        /// repaints the background unless the global image is also null.
        /// </summary>
        private Image WinBackImage = null;
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// 默认选中TabPage的序号
        /// </summary>
        public int DefaultTabPageIndex
        {
            // Write-only setter. The index is stored before the range check, so an index beyond
            // the last tab is remembered but leaves the current selection alone.
            set
            {
                try
                {
                    // Assigning the index already stored does nothing, so the tab selection is not
                    // reapplied.
                    if (defaultTabpageIndex != value)
                    {
                        defaultTabpageIndex = value;
                        // For example, with three tab pages, a value of 2 selects the third tab
                        // and a value of 5 is only stored. Any exception thrown by the tab control
                        // is caught below and logged, and the stored field keeps the new value.
                        if (tabControl_MoneyApply.TabPages.Count > value)
                        {
                            tabControl_MoneyApply.SelectedIndex = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Write-only mapping from TradeType to a selection value. Futures gives "0" and StockHA
        /// gives "1". Any other TradeType falls to default and leaves the previously stored value
        /// unchanged.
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
                    default:
                        break;
                }
            }
        }

        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }
            // Assigning the same image reference skips the repaint. A different image, including
            // null, is stored and then applied through changeFormBackGround.
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// Public, initially empty list that callers can fill.
        /// </summary>
        public BindingList<BankInfo> bankList = new BindingList<BankInfo>();
        private bool isRefresh;
        /// <summary>
        /// Container the designer code uses for disposable components.
        /// </summary>
        private IContainer components = null;
        private TabPage tabPage_moneyList;
        private TabPage tabPage_transfer;
        private TableLayoutPanel tbPanel_Transfer;
        private Label lbl_Categories;
        private Label label_Account;
        private Label lbl_TransferType;
        private Label lbl_Currency;
        private Panel panel_btn_transfer;
        private TabPage tabPage_exchange;
        private TabPage tabPage_transferAccount;
        private Panel panel_List;
        private Panel panel_btn_moneyList;
        private DoubleBufferDataGridView dataGridView_Moneytlist;
        private TableLayoutPanel tbPanel_exchange;
        private Label lbl_buy_currencyAccount;
        private Label lbl_sell_currencyAccount;
        private Label lbl_buy_categories;
        private Label lbl_sell_categories;
        private Label label_exchangeMsg;
        private Label lbl_FundingLine;
        private Label lbl_sell_availablefunds;
        private Panel panel_btn_exchange;
        private Label lbl_Funding;
        private Label lbl_Uppercase;
        private Label lbl_Notes_Transfer;
        private Panel panel_Into_Money;
        private TableLayoutPanel tableLayoutPanel_Into;
        private Label lbl_Into_Bankname;
        private Label lbl_Into_Account;
        private Panel panel_Out_Money;
        private TableLayoutPanel tableLayoutPanel_Out;
        private Label lbl_Out_Bankname;
        private Label lbl_Out_Account;
        private Label lbl_CustomerName;
        private Label label_transferMsg;
        private TableLayoutPanel tableLayoutPanel_moneyList;
        private Label lbl_Uppercase_Exchange;
        private Label lbl_Notes_Exchange;
        private TableLayoutPanel tableLayoutPanel_transferA;
        private Label lbl_Account_intoTransferA;
        private Label lbl_Account_outTransferA;
        private Label lbl_type_intoTransferA;
        private Label lbl_type_outTransferA;
        private Label lbl_transferAMsg;
        private Label lbl_Into_zijin;
        private Label lbl_out_zijin;
        private Panel panel_btn_transferA;
        private Label lbl_Uppercase_transferA;
        private Label lbl_Notes_transferA;
        private TabPage tabPage_futures;
        private TabPage tabPage_stockHK;
        private DoubleBufferDataGridView dataGridView_moneyListStockHK;
        private TabControlEx tabControl_MoneyApply;
        private TabControlEx tabControl_moneyList;
        private ZDButton btn_refresh;
        private ZDComboBox cmbTransferType_Transfer;
        private ZDComboBox cmbCategories_transfer;
        private ZDComboBox cmb_Currency;
        private ZDTextBoxBack txt_Account;
        private ZDTextBoxBack txt_Funding;
        private ZDTextBoxBack txt_Uppercase;
        private ZDTextBoxBack txt_Into_Bankname;
        private ZDTextBoxBack txt_Into_Account;
        private ZDTextBoxBack txt_Out_Bankname;
        private ZDTextBoxBack txt_Out_Account;
        private ZDTextBoxBack txt_CustomerName;
        private ZDTextBoxBack txt_Notes_Transfer;
        private ZDButton btn_Application_Transfer_Out;
        private ZDComboBox cmbCategories_intoTransferA;
        private ZDComboBox cmb_Account_intoTransferA;
        private ZDTextBoxBack txt_Into_zijin;
        private ZDTextBoxBack txt_Uppercase_transferA;
        private ZDTextBoxBack txt_out_zijin;
        private ZDButton btn_Application_transferA;
        private ZDComboBox cmbCategories_outTransferA;
        private ZDComboBox cmb_Account_outTransferA;
        private ZDComboBox cmbCategories_buy;
        private ZDComboBox cmb_buy_currencyAccount;
        private ZDTextBoxTouMing txt_FundingLine;
        private ZDTextBoxTouMing txt_sell_availablefunds;
        private ZDTextBoxTouMing txt_Uppercase_Exchange;
        private ZDTextBoxTouMing txt_Notes_Exchange;
        private ZDComboBox cmbCategories_sell;
        private ZDButton btn_Application_Exchange;
        private ZDComboBox cmb_sell_currencyAccount;
        private Label lbl_type_outTransferAValue;
        private Label lbl_zijinUpper;
        private Label lbl_out_zijinValue;
        private ZDTextBoxBack txt_Notes_transferA;
        private TabPage tabPage_IntoGold;
        private TableLayoutPanel tbPanel_IntoGold;
        private Label label_inTransferMsg;
        private Label lbl_InCurrency;
        private ZDComboBox cmb_IntoGoldCurrency;
        private Label lbl_InFunding;
        private ZDTextBoxBack txt_IntoGold;
        private Label lbl_InNotes_Transfer;
        private ZDTextBoxBack txt_InNotes_Transfer;
        private ZDButton btn_Application_Transfer_In;
        private PanelWithCustomBorder panel_TransferType;
        private ZDRadioButton rdo_BOCTransfer;
        private ZDRadioButton rdo_Transfer;
        private Label lbl_Out_Funding;
        private Label lbl_Out_Uppercase;
        private ZDComboBox MONEY_BOC_INMETHOD_Type;
        private ZDComboBox cmb_Bank;
        private Label lbl_BankCard;
        private Label lbl_OutTransferType;
        private Label lbl_In_Uppercase;
        private PanelWithCustomBorder panel_BankCardEdit;
        private BlueLinkLabel link_AddBankCard;
        private BlueLinkLabel linkRemoveBankCard;
        private Label lbl_InCategories;
        private Label lbl_EffectiveDate;
        private Label lbl_EffectiveDateText;
        /// <summary>
        /// 资金划转构造方法
        /// </summary>
        public FormMoneyApply()
        {
            try
            {
                // Must run first, because every following statement dereferences controls that
                // InitializeComponent creates. Without it they would throw NullReferenceException.
                InitializeComponent();
                // Sets ImeMode on the inner textBox of each of the four note fields, not on the
                // wrapper control.
                txt_Notes_Transfer.textBox.ImeMode = ImeMode.NoControl;
                txt_InNotes_Transfer.textBox.ImeMode = ImeMode.NoControl;
                txt_Notes_transferA.textBox.ImeMode = ImeMode.NoControl;
                txt_Notes_Exchange.textBox.ImeMode = ImeMode.NoControl;
                // Copies the global language into the inherited winlanguage member before any
                // language refresh happens.
                winlanguage = GlobalValues.currentLanguage;

                // Goes through the property rather than the field, so a non-null global background
                // is applied to the form right away.
                winBackImage = GlobalValues.background;
                // Raises the category combo box above overlapping controls in the z-order so it is
                // not hidden.
                cmbCategories_transfer.BringToFront();

                //银行卡图标
                GlobalValues.ZDToolTip.SetDescribe(this.rdo_BOCTransfer, "Msg_Content_100727", true);
                this.link_AddBankCard.Image = BaseLib.Properties.GlobalResources.tractor_add;
                this.linkRemoveBankCard.Image = BaseLib.Properties.GlobalResources.tractor_remove;


                // Either global flag enables the trimming below. When both are false, all three
                // combo boxes keep the items the designer gave them.
                if (GlobalValues.CanUseStockHKAMFlag || GlobalValues.CanUseFuturesOutFlag)
                {
                    // Trims only when the list has exactly four items. It keeps, in their original
                    // order, only the entries keyed "cmbCategories_0" or "cmbCategories_1". For
                    // example, four items that include both of those keys leave a two-item list.
                    // Any other count skips this combo box entirely.
                    if (this.cmbCategories_transfer.Items.Count == 4)
                    {
                        ComboboxInfo item = new ComboboxInfo();
                        BindingList<ComboboxInfo> cmbCategories_transferList = new BindingList<ComboboxInfo>();
                        for (int i = 0; i < this.cmbCategories_transfer.Items.Count; i++)
                        {
                            // The condition uses a hard cast, so an item that is not a
                            // ComboboxInfo throws InvalidCastException. That is caught at the end
                            // of the constructor, which stops the remaining setup.
                            item = this.cmbCategories_transfer.Items[i] as ComboboxInfo;
                            if (((ComboboxInfo)this.cmbCategories_transfer.Items[i]).key == "cmbCategories_0" || ((ComboboxInfo)this.cmbCategories_transfer.Items[i]).key == "cmbCategories_1")
                            {
                                cmbCategories_transferList.Add(item);
                            }
                        }
                        // DataSource is cleared before Items.Clear because WinForms throws when
                        // the Items collection of a data-bound ComboBox is modified.
                        this.cmbCategories_transfer.DataSource = null;
                        this.cmbCategories_transfer.Items.Clear();
                        this.cmbCategories_transfer.DataSource = cmbCategories_transferList;
                        // Binding a new DataSource needs the display member set again so that
                        // entries show text rather than the type name.
                        GlobalFunctions.setComboboxListDisplayMember(this.cmbCategories_transfer);
                    }
                    // Same trimming applied to the buy-side category combo box. Its item count is
                    // checked on its own, independently of the first combo box.
                    if (this.cmbCategories_buy.Items.Count == 4)
                    {
                        ComboboxInfo item = new ComboboxInfo();
                        BindingList<ComboboxInfo> cmbCategories_buyList = new BindingList<ComboboxInfo>();
                        for (int i = 0; i < this.cmbCategories_buy.Items.Count; i++)
                        {
                            item = this.cmbCategories_buy.Items[i] as ComboboxInfo;
                            if (((ComboboxInfo)this.cmbCategories_buy.Items[i]).key == "cmbCategories_0" || ((ComboboxInfo)this.cmbCategories_buy.Items[i]).key == "cmbCategories_1")
                            {
                                cmbCategories_buyList.Add(item);
                            }
                        }
                        this.cmbCategories_buy.DataSource = null;
                        this.cmbCategories_buy.Items.Clear();
                        this.cmbCategories_buy.DataSource = cmbCategories_buyList;
                        GlobalFunctions.setComboboxListDisplayMember(this.cmbCategories_buy);

                    }
                    // Same trimming for the incoming-transfer category combo box, again checked
                    // only against its own count.
                    if (this.cmbCategories_intoTransferA.Items.Count == 4)
                    {
                        ComboboxInfo item = new ComboboxInfo();
                        BindingList<ComboboxInfo> cmbCategories_intoTransferAList = new BindingList<ComboboxInfo>();
                        for (int i = 0; i < this.cmbCategories_intoTransferA.Items.Count; i++)
                        {
                            item = this.cmbCategories_intoTransferA.Items[i] as ComboboxInfo;
                            if (((ComboboxInfo)this.cmbCategories_intoTransferA.Items[i]).key == "cmbCategories_0" || ((ComboboxInfo)this.cmbCategories_intoTransferA.Items[i]).key == "cmbCategories_1")
                            {
                                cmbCategories_intoTransferAList.Add(item);
                            }
                        }
                        this.cmbCategories_intoTransferA.DataSource = null;
                        this.cmbCategories_intoTransferA.Items.Clear();
                        this.cmbCategories_intoTransferA.DataSource = cmbCategories_intoTransferAList;
                        GlobalFunctions.setComboboxListDisplayMember(this.cmbCategories_intoTransferA);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is only logged. The form still opens, but
                // everything after the failing statement stays unconfigured.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 语言的改变
        #region ChangeLanguage委托
        /// <summary>
        /// When called from a non-UI thread, BeginInvoke queues the language delegate and returns
        /// without waiting. On the UI thread, the language is applied directly.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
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
        #endregion
        #endregion

        #region 重置窗体背景色
        /// <summary>
        ///重置窗体背景和字体色 
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Unlike the language refresh, Invoke blocks the calling thread until the UI thread
            // has applied the background.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        /// <summary>
        /// Ignores the InfoData it receives and returns immediately.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            return;
        }

        public int GetFromKey()
        {
            // Returns the constant key 1036 on every call.
            return 1036;
        }

        /// <summary>
        /// Stores the value in the public AddKey field, which otherwise keeps its initial -1.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
    }

}
