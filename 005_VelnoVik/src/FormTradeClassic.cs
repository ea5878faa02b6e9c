/*
 * A classic order-entry form that keeps one selected instrument, maps its market type to a trade
 * kind, and rebuilds its input panels when that kind changes. Setting StockInfo records the prior
 * selection, may swap in a referenced instrument, sets TradeType, fills the editors and
 * synchronises only when the selection differs. The FormTradeClsLogic instance created in the Load
 * handler does the work behind the property setters, key handling and menu switching. Global
 * events for selection changes, logins and the quick-order toggle are subscribed on load. Key
 * presses go either to quick-order handling or to B/S/K hotkeys and focus movement.
 */
using BaseLib;
using BaseLib.Bean;
using static BaseLib.InfoEvent;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
namespace VelnoVik
{ 
   public partial class FormTradeClassic : FormLayoutContentBase, FormInterface
    {
        #region 变量声明

        /// <summary>
        /// Handed to logic.FocusedChanged as the set of editors that Return and the configured
        /// receive keys move focus through.
        /// </summary>
        private List<Control> inputControlList = new List<Control>();
        /// <summary>
        /// Identifies this form kind; GetFromKey returns it and OnActivated copies it into
        /// GlobalValues.activedTradeFormKey.
        /// </summary>
        public const int FORM_KEY = 1060;
        /// <summary>
        /// 逻辑处理类
        /// </summary>
        private FormTradeClsLogic logic;
        /// <summary>
        /// Current instrument behind the StockInfo property; it can be a referenced instrument
        /// rather than the one the caller assigned (see the IsMain branch in the setter).
        /// </summary>
        private StockInfo stkInfo;
        /// <summary>
        /// Backing field of PreviousStockInfo, holding the instrument that was current before the
        /// latest StockInfo assignment.
        /// </summary>
        private StockInfo prvStkInfo;

        /// <summary>
        /// 交易窗体类型
        /// </summary>
        private ZDEnumCls.TradeKind frmMode = ZDEnumCls.TradeKind.StockOut;

        /// <summary>
        /// Defaults to -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 等待快捷下单结束标志
        /// </summary>
        private bool waitEndDoQuickFlag = false;

        /// <summary>
        /// 正在修改标志
        /// </summary>
        private bool isChanging = false;

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// 是否需要同步商品信息
        /// </summary>
        private Boolean needSynStockInfo = true;

        public event Action<object, int> OnChangeSize;
        #endregion

        #region 控件声明
        private System.ComponentModel.IContainer components;
        private Panel panel_trade;
        private Panel pnlTop;
        private Panel pnlItem;
        private Panel panel_quickorder;
        private Panel panel_quickorder_num;
        private ZDSpinEdit textBox_quickorder_rate;
        private Label lbl_Multiple;
        private ZDCheckEdit checkBox_quick_order_futures;
        private Panel pnlExchange;
        private ZDLookUpEdit cmbExchange;
        private Label lblExchange;
        private Panel pnlCmbExchange;
        private Panel pnlStockType;
        private Panel pnlCmbStockType;
        private ZDLookUpEdit cmbStockType;
        private Label lblStockType;
        private Panel pnlCommondity;
        private Panel pnlCmbCommondity;
        private ZDLookUpEdit cmbCommondity;
        private Label lblCommondity;
        private Panel pnlStockCd;
        private Panel pnlTxtStockCd;
        private Label lblStockCd;
        private ZDAutoMatchTextEdit txtStockCd;
        private Label lblStockNm;
        private Panel pnlContract;
        private Panel pnlCmbContract;
        private Label lblContract;
        private ZDLookUpEdit cmbContract;
        private Panel pnlDirect;
        private Panel pnlTxtDirect;
        private Label lblDirect;
        private ZDTextEdit txtDirect;
        private Panel pnlKaiping;
        private Panel pnlCmbKaiPing;
        private Label lblKaiping;
        private ZDLookUpEdit cmbKaiPing;
        private Panel pnlOrderTypePrice;
        private Panel pnlCmbOrderTypePrice;
        private Label lblOrderTypePrice;
        private ZDLookUpEdit cmbOrderTypePrice;
        private Panel pnlOrderType;
        private Panel pnlCmbOrderType;
        private Label lblOrderType;
        private ZDLookUpEdit cmbOrderType;
        private Panel pnlOrderPrice;
        private Panel pnlZDTxtOrderPrice;
        private Label lblOrderPrice;
        private ZDPriceSpinEdit ZDTxtOrderPrice;
        private Panel pnlOrderQuantity;
        private Panel pnlZDTxtOrderQuantity;
        private Label lblOrderQuantity;
        private ZDCheckEdit checkBox_FollowPrice;
        private Panel pnlTriggerPrice;
        private Panel pnlZDTxtTriggerPrice;
        private Label lblTriggerPrice;
        private ZDSpinEdit ZDTxtTriggerPrice;
        private Panel pnlValidate;
        private Panel pnlCmbValidate;
        private Label lblValidate;
        private ZDLookUpEdit cmbValidDate;
        private Panel pnlShowVol;
        private Panel pnlZDTxtShowVol;
        private Label lblShowVol;
        private ZDSpinEdit ZDTxtShowVol;
        private Panel pnlMinFilledVol;
        private Panel pnlZDTxtMinFilledVol;
        private Label lblMinFillVol;
        private ZDSpinEdit ZDTxtMinFilledVol;
        private Panel pnlMovePart;
        private ZDRadioGroup radioGroup_OrderMode;
        private XtraScrollableControl xtraScrollableControl1;
        private ZDSpinEdit ZDTxtOrderQuantity;
        private Panel pnlIOCType;
        private Panel pnlcmbIOCType;
        private Label label1;
        private ZDComboBoxEdit cmbIOCType;
        private Panel pnl_switch;
        private Label label_stockDesc;
        private ZDCheckEdit chk_IncompleteStockQty;
        private Label label_IncompleteStockQty;
        private Panel panel_IncompleteStockQty;
        private Label label_IncompleteStock_tip;
        private Panel panel_trade_btn;
        private ZDPriceButton zdButton_shortSell;
        private Label label_clearShortSell_maxVol;
        private ZDPriceButton zdButton_buy;
        private Label label_shortSell_maxVol;
        private Label lbl_SaleMaxVol;
        private ZDPriceButton zdButton_clearShortSell;
        private Label lbl_BuyMaxVol;
        private ZDPriceButton zdButton_sale;
        private Panel pnldatetime;
        private Panel panel5;
        private ZDDateEdit dateTimePickerTriggerTime;
        private Label lblTriggerTime;
        private Panel pnlcompareprice;
        private Label label3;
        private Panel pnlcomparetype;
        private Panel panel8;
        private ZDLookUpEdit cmbTriggerpPriceCompare;
        private Label label5;
        private Panel pnlTriggerPrice1;
        private Panel panel6;
        private ZDLookUpEdit cmbTriggerpPriceName;
        private Label lblTriggerpPrice;
        private Panel pnltjtype;
        private LinkLabel linkLbl_AdvancedSettings;
        private Panel panel2;
        private ZDLookUpEdit cmbOrderTypeConditions;
        private Label lblOrderTypeConditions;
        private Panel panel1;
        private ZDSpinEdit zdTextPrice;
        private ZDToggleSwitch btn_Fold;
        private ZDPriceButton zdButton_clear;
        #endregion

        #region 属性以及映射字段
        /// <summary>
        /// Current trade kind; the setter can return without changing anything, and it rebuilds the
        /// layout only on a real change.
        /// </summary>
        public ZDEnumCls.TradeKind TradeType
        {
            get
            {
                return this.frmMode;
            }
            set
            {
                try
                {
                    #region 主窗体交易界面处理
                    // On the default layout form, a kind is accepted only if an account for it
                    // exists and is logged in; otherwise the setter returns with frmMode, the
                    // quick-order checkbox and the order-mode radio all untouched.
                    if (BaseForm.IsDefaultLayoutForm)
                    {
                        //主界面添加的交易界面需要判断加载交易界面的交易类型是否已登录
                        AccountDataInfo logAccount = AccountManager.GetLoginInfo(value);
                        //不存在交易界面
                        if (logAccount == null)
                        {
                            return;
                        }
                        //交易界面是否已经登录
                        if (!logAccount.IsLoggedIn)
                        {
                            return;
                        }
                    }
                    #endregion
                    // These two refreshes run on every accepted set, even when the kind is
                    // unchanged, so reassigning the same kind still pulls in the global
                    // quick-order flag and the order-mode state.
                    checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
                    // logic is created in the Load handler, so before that this call throws; the
                    // catch below logs it and frmMode keeps its old value.
                    logic.SetSimplyModeStatus(radioGroup_OrderMode);
                    // The layout is rebuilt only when the kind actually differs, so repeated
                    // assignments of one kind do not redraw the panels.
                    if (this.frmMode != value)
                    {
                        this.frmMode = value;
                        RstFormLayoutByTradeType();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so a caller cannot tell whether the kind
                    // was applied.
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Selected instrument; assigning it drives the trade kind, the editor contents and
        /// synchronisation.
        /// </summary>
        public StockInfo StockInfo
        {
            get
            {
                return this.stkInfo;
            }

            set
            {
                try
                {
                    // A null assignment is ignored and the current instrument stays selected.
                    if (value == null)
                    {
                        return;
                    }
                    #region 主窗体交易界面处理
                    // Uses the same login gate as TradeType, keyed by the incoming instrument's
                    // own TradeType, so instruments of a kind that is not logged in are ignored.
                    if (BaseForm.IsDefaultLayoutForm)
                    {
                        //主界面添加的交易界面需要判断加载交易界面的交易类型是否已登录
                        AccountDataInfo logAccount = AccountManager.GetLoginInfo(value.TradeType);
                        //不存在交易界面
                        if (logAccount == null)
                        {
                            return;
                        }
                        //交易界面是否已经登录
                        if (!logAccount.IsLoggedIn)
                        {
                            return;
                        }
                    }
                    #endregion
                    // The old value is captured before the overwrite so that the comparison
                    // further down can tell a reselection from a real change.
                    PreviousStockInfo = stkInfo;
                    this.stkInfo = value;

                    if (this.stkInfo == null)
                    {
                        if (logic != null)
                        {
                            logic.StockInfo = this.stkInfo;
                        }
                        ClearOrderData(false);
                        return;
                    }
                    bool isSelectStkMain = false;
                    // An item flagged IsMain is replaced by its MainReferenceStockInfo. The flag
                    // is kept so that the global current selection is not set to the substituted
                    // item.
                    if (this.stkInfo.IsMain)
                    {
                        this.stkInfo = this.stkInfo.MainReferenceStockInfo;
                        isSelectStkMain = true;
                    }
                    // logic receives the substituted item, not the one the caller passed in.
                    if (logic != null)
                    {
                        logic.StockInfo = this.stkInfo;
                    }
                    // Market type maps to a kind: Spot to Spot, FuturesInner to Futures,
                    // FuturesOut to FutureOut, and anything else to StockOut. Assigning through
                    // TradeType applies its login gate and rebuilds the layout only on change.
                    if (this.stkInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        this.TradeType = ZDEnumCls.TradeKind.Spot;
                    }
                    else if (this.stkInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        this.TradeType = ZDEnumCls.TradeKind.Futures;
                    }
                    else if (this.stkInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        this.TradeType = ZDEnumCls.TradeKind.FutureOut;
                    }
                    else
                    {
                        this.TradeType = ZDEnumCls.TradeKind.StockOut;
                    }
                    // isChanging stays true while the editors are filled and synchronised. Both
                    // exits below reset it.
                    isChanging = true;
                    FillFormBySelStockInfo();
                    if (!isSelectStkMain)
                    {
                        // Only a directly chosen item becomes the global current selection. A
                        // substituted reference item does not.
                        GlobalValues.currSelectedStockInfo = this.stkInfo;
                    }
                    // The comparison uses the caller's argument, not the possibly substituted
                    // stkInfo. Example: assigning plain item A twice gives previous null then A,
                    // so the first call synchronises and the second returns here.
                    if (this.PreviousStockInfo == value)
                    {
                        this.isChanging = false;
                        return;
                    }
                    // Reached only when the assigned item differs from the previously held one.
                    SynchroStockInfo();
                    this.isChanging = false;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Set by the StockInfo setter to the instrument held before the latest assignment; null
        /// before the first one.
        /// </summary>
        public StockInfo PreviousStockInfo
        {
            get { return this.prvStkInfo; }
            set { this.prvStkInfo = value; }
        }

        /// <summary>
        /// Part of FormInterface; always returns FORM_KEY (1060).
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stores the caller's key in the public AddKey field; nothing else in this file reads it.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Raised by switchMenu1_MenuItemClick with InfoType.Common_SwitchSynchroForm when the
        /// switch menu changes the trade kind.
        /// </summary>
        public event InfoEventHander InfoHandler;

        /// <summary>
        /// 显示语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Off the UI thread, ChangeLanguageDelegate is posted with BeginInvoke and the
                // method returns without waiting. The language is applied directly only on the UI
                // thread.
                if (InvokeRequired)
                {
                    BeginInvoke(ChangeLanguageDelegate);
                    return;
                }

                GlobalFunctions.changeFormLanguage(this);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 显示皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                // The general trade colours go first; the lines after it override the colours of
                // specific labels and of the direction box.
                GlobalFunctions.ChangeTradeControlColor(this, UseCustomerStyle, IsTradeForm);
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                label_shortSell_maxVol.ForeColor = GlobalValues.saleForeColor;
                label_clearShortSell_maxVol.ForeColor = GlobalValues.buyForeColor;

             

                // The direction box takes the buy or sale colour from its current text. Any other
                // text keeps whatever colour it already had.
                if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    txtDirect.ForeColor = GlobalValues.buyForeColor;
                }
                else if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    txtDirect.ForeColor = GlobalValues.saleForeColor;
                }
                label_IncompleteStock_tip.ForeColor = GlobalValues.buyForeColor;
                label_IncompleteStockQty.ForeColor = GlobalValues.buyForeColor;
                // The scrollable area has to opt out of the default look and feel, or the assigned
                // trade grid skin name would not take effect.
                xtraScrollableControl1.LookAndFeel.UseDefaultLookAndFeel = false;
                xtraScrollableControl1.LookAndFeel.SkinName = GlobalValues.SystemColorConfig.TradeGridSkinName;
                linkLbl_AdvancedSettings.LinkColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        /// <summary>
        /// Designer setup, then the price buttons start without price text.
        /// </summary>
        public FormTradeClassic()
        {
            this.InitializeComponent();
            this.zdButton_buy.PriceText = "";
            this.zdButton_clearShortSell.PriceText = "";
            this.zdButton_sale.PriceText = "";
            this.zdButton_shortSell.PriceText = "";
            this.zdButton_clear.PriceText = "";
            // Changing the value in the price editor's lookup part runs the price change handler,
            // besides the editor's own events.
            this.ZDTxtOrderPrice.LookUpEdit.EditValueChanged += new EventHandler(this.ZDTxtOrderPrice_UserControlValueChanged);
            this.winlanguage = GlobalValues.currentLanguage;
            // Registers this instance as the global FormTradeClassic reference, replacing any
            // earlier one.
            GlobalValues.FormTradeClassic = this;
        }

        /// <summary>
        /// 解决语言切换闪屏问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its children
                // double-buffered, so the many relabelled controls do not flicker during a
                // language switch.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }

        /// <summary>
        /// Runs once when the form loads. logic has to be created first, because the calls after it
        /// and the TradeType setter depend on it.
        /// </summary>
        private void FormTradeClassic_Load(object sender, EventArgs e)
        {
            logic = new FormTradeClsLogic(DummyDoc.TriggerEvent, this);
            InitialData();
            // Each lookup names the display and value fields of its items and gets one popup
            // column for the display field, so the dropdown shows one readable column and stores
            // the value field.
            this.cmbStockType.DisplayMember = "key";
            this.cmbStockType.ValueMember = "value";
            this.cmbStockType.Properties.Columns.Add(new LookUpColumnInfo(this.cmbStockType.DisplayMember));
            // Only the stock-type lookup gets its data source here; cmbOrderTypePrice gets its
            // column setup but no list in this method.
            this.cmbStockType.DataSource = CommonValueManager.StockTypeList;

            this.cmbOrderTypePrice.ValueMember = "value";
            this.cmbOrderTypePrice.DisplayMember = "DisplayText";
            this.cmbOrderTypePrice.Properties.Columns.Add(new LookUpColumnInfo(this.cmbOrderTypePrice.DisplayMember));

            this.cmbExchange.DisplayMember = "code";
            this.cmbExchange.ValueMember = "code";
            this.cmbExchange.Properties.Columns.Add(new LookUpColumnInfo(this.cmbExchange.DisplayMember));
            this.cmbCommondity.DisplayMember = "CommodityFName";
            this.cmbCommondity.ValueMember = "FCommodityNo";
            this.cmbCommondity.Properties.Columns.Add(new LookUpColumnInfo(this.cmbCommondity.DisplayMember));
            this.cmbContract.DisplayMember = "code";
            this.cmbContract.ValueMember = "code";
            this.cmbContract.Properties.Columns.Add(new LookUpColumnInfo(this.cmbContract.DisplayMember));
            this.cmbOrderType.DisplayMember = "DisplayText";
            this.cmbOrderType.ValueMember = "value";
            this.cmbOrderType.Properties.Columns.Add(new LookUpColumnInfo(this.cmbOrderType.DisplayMember));
            this.cmbValidDate.DisplayMember = "DisplayText";
            this.cmbValidDate.ValueMember = "value";
            this.cmbValidDate.Properties.Columns.Add(new LookUpColumnInfo(this.cmbValidDate.DisplayMember));
            this.cmbKaiPing.ValueMember = "value";
            this.cmbKaiPing.DisplayMember = "DisplayText";
            this.cmbKaiPing.Properties.Columns.Add(new LookUpColumnInfo(this.cmbKaiPing.DisplayMember));

            this.cmbTriggerpPriceCompare.DisplayMember = "key";
            this.cmbTriggerpPriceCompare.ValueMember = "value";
            this.cmbTriggerpPriceCompare.Properties.Columns.Add(new LookUpColumnInfo(this.cmbTriggerpPriceCompare.DisplayMember));

            this.cmbTriggerpPriceName.DisplayMember = "key";
            this.cmbTriggerpPriceName.ValueMember = "value";
            this.cmbTriggerpPriceName.Properties.Columns.Add(new LookUpColumnInfo(this.cmbTriggerpPriceName.DisplayMember));

            this.cmbOrderTypeConditions.DisplayMember = "DisplayText";
            this.cmbOrderTypeConditions.ValueMember = "value";
            this.cmbOrderTypeConditions.Properties.Columns.Add(new LookUpColumnInfo(this.cmbOrderTypeConditions.DisplayMember));
            // Fills the trigger lookups and the conditions list once their display and value
            // members are set, and selects their first entries.
            this.cmbDatasource();
            this.lblOrderTypeConditions.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblOrderTypeConditions");
            this.lblTriggerpPrice.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblTriggerPrice1");
            this.lblTriggerTime.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblTriggerTime");
            this.linkLbl_AdvancedSettings.Text = GlobalFunctions.getTxtByKey("FormTradeModern_linkLbl_AdvancedSettings");
            // The trigger time starts at the moment the form loads.
            this.dateTimePickerTriggerTime.EditValue = DateTime.Now;

            // These subscriptions react to selection changes, logins and quick-order toggles from
            // anywhere in the application.
            this.BaseForm.handler.SelectedStockInfoChanged += new Action(Handler_SelectedStockInfoChanged);
            AccountManager.OnLoginSuccess += new EventHandler(AccountManager_OnLoginSuccess);

            GlobalEvents.ZDCommonEvent.OnQuickOrderChanged += new Action(GlobalEvents_ZDCommonEvent_OnQuickOrderChanged);

            // Called once directly so that the form picks up whatever instrument is already
            // selected, without waiting for the next change event.
            Handler_SelectedStockInfoChanged();
            this.KeyPreview = false;
            // isLoaded turns true only after setup and the initial selection sync are done.
            this.isLoaded = true;
            label1.Text = "";
            lblValidate.Text = "";
        }
        /// <summary>
        /// Re-evaluates the shown instrument when any account logs in.
        /// </summary>
        void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                // Uses an "as" cast, so a sender that is not an AccountDataInfo throws a
                // NullReferenceException, which the catch logs.
                TradeType tradeType = (sender as AccountDataInfo).TradeType;
                // The Shanghai and Shenzhen connect kinds are treated as one group, so logging
                // into one of them counts as covering its sibling.
                if (tradeType == BaseLib.TradeType.StockChinaSH)
                {
                    tradeType = BaseLib.TradeType.StockChinaK;
                }
                else if (tradeType == BaseLib.TradeType.StockChinaSZ)
                {
                    tradeType = BaseLib.TradeType.StockChinaK;
                }
                // When an instrument is shown and the logged-in kind does not contain its trade
                // type, the selection handler reruns. Without a selected instrument nothing
                // happens.
                if (StockInfo != null && !tradeType.Contains(StockInfo.TradeType))
                {
                    Handler_SelectedStockInfoChanged();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds fixed lists for the trigger lookups and sets popup widths.
        /// </summary>
        public void cmbDatasource()
        {
            BindingList<ComboboxInfo> list = new BindingList<ComboboxInfo>();
            ComboboxInfo cominfo = new ComboboxInfo();
            // Comparison choices: ">=" stores "1" and "<=" stores "2". The first entry is
            // selected.
            cominfo.key = ">=";
            cominfo.value = "1";
            list.Add(cominfo);
            cominfo = new ComboboxInfo();
            cominfo.key = "<=";
            cominfo.value = "2";
            list.Add(cominfo);
            this.cmbTriggerpPriceCompare.DataSource = list;
            this.cmbTriggerpPriceCompare.SelectedIndex = 0;


            // Three trigger methods with localised labels and stored values "1" to "3". The first
            // is selected.
            BindingList<ComboboxInfo> triggerMethodList = new BindingList<ComboboxInfo>();
            ComboboxInfo cominfo1 = new ComboboxInfo();
            cominfo1.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
            cominfo1.value = "1";
            triggerMethodList.Add(cominfo1);
            cominfo1 = new ComboboxInfo();
            cominfo1.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
            cominfo1.value = "2";
            triggerMethodList.Add(cominfo1);
            cominfo1 = new ComboboxInfo();
            cominfo1.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
            cominfo1.value = "3";
            triggerMethodList.Add(cominfo1);
            this.cmbTriggerpPriceName.DataSource = triggerMethodList;
            this.cmbTriggerpPriceName.SelectedIndex = 0;

            this.ZDTxtOrderPrice.LookUpEdit.Properties.PopupWidth = 110;
            this.cmbOrderTypePrice.Properties.PopupWidth = 180;
            this.cmbKaiPing.Properties.PopupWidth = 110;
            this.cmbContract.Properties.PopupWidth = 130;

            // The condition-type list comes from the multi-language table under its key, and its
            // first entry is selected.
            this.cmbOrderTypeConditions.DataSource = MultiLanguage.GetComboxList("comboBox_condition_trigger_type");
            this.cmbOrderTypeConditions.SelectedIndex = 0;
        }
        private void FormTradeClassic_SizeChanged(object sender, EventArgs e)
        {

            try
            {
                // The trade panel is at least 5 pixels wider than the button panel's right edge
                // and never narrower than the switch panel's. Example: button right edge 300 and
                // switch right edge 280 give 305.
                panel_trade.Width = Math.Max(panel_trade_btn.Right + 5, pnl_switch.Right);
                // Reapplies the fold state after resizing, passing null sender and args.
                btn_Fold_Toggled(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
                // The fold switch reads the saved setting; any stored value other than "0" turns
                // it on.
                btn_Fold.IsOn = GlobalFunctions.getIniValueFromDic("SystemParams", "FormTradeClassic_IsOn", GlobalValues.SelfSystemSetConfig) != "0";
                // Flipping twice leaves the stored value in place, but each flip changes IsOn, so
                // the toggle's change handling runs even if the stored value matched the current
                // state.
                btn_Fold.IsOn = !btn_Fold.IsOn;
                btn_Fold.IsOn = !btn_Fold.IsOn;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so Load handlers run before the layout is reset
            // for the current frmMode.
            base.OnLoad(e);
            this.RstFormLayoutByTradeType();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void FormTradeClassic_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The locate-quantity hotkey works in both modes and is checked before the mode
                // branch.
                if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.LocationNumberQuickKey))
                {
                    this.ZDTxtOrderQuantity.Focus();
                }


                // Quick-order mode: Tab and Return switch focus between the checkbox and the rate
                // box, K leaves the mode, and other keys may change the rate or place a quick
                // order.
                if (checkBox_quick_order_futures.Checked)
                {
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        if (this.checkBox_quick_order_futures.Focused)
                        {
                            this.textBox_quickorder_rate.Focus();
                        }
                        else if (this.textBox_quickorder_rate.Focused)
                        {
                            this.checkBox_quick_order_futures.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版K键操作");
                        this.checkBox_quick_order_futures.Checked = false;
                        this.SetQuickPnlByChk();
                    }
                    else if (logic.ChangeDefaultRateQuickKey(e, textBox_quickorder_rate))
                    {
                        return;
                    }
                    else
                    {
                        this.BaseForm.handler.IsSupportQuickKey = true;
                        if (this.StockInfo != null)
                        {
                            // Re-entry guard: a key that arrives while an earlier quick order is
                            // still being processed is dropped.
                            if (waitEndDoQuickFlag)
                            {
                                return;
                            }

                            // An empty rate defaults to "1" before the order uses it.
                            if (string.IsNullOrEmpty(this.textBox_quickorder_rate.Text))
                            {
                                this.textBox_quickorder_rate.Text = "1";
                            }
                            waitEndDoQuickFlag = true;
                            logic.KeyUpQuickOrder(e, textBox_quickorder_rate);
                            waitEndDoQuickFlag = false;
                        }
                    }
                }
                else if (!checkBox_quick_order_futures.Checked)
                {
                    if (e.KeyCode == Keys.B && !IsInput())
                    {
                        GlobalFunctions.logOperation("交易窗体B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !IsInput())
                    {
                        GlobalFunctions.logOperation("交易窗体S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && !IsInput())
                    {
                        GlobalFunctions.logOperation("交易窗体K键操作");
                        this.checkBox_quick_order_futures.Checked = true;
                        SetQuickPnlByChk();
                    }
                    else if (GlobalValues.FormTradeReceiveKeysList.Contains(e.KeyCode) || e.KeyCode == Keys.Return)
                    {
                        logic.FocusedChanged(e.KeyCode, inputControlList, this.txtDirect);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// Records this form as the active trade form whenever it is activated.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            GlobalValues.activedTradeFormKey = this.GetFromKey();
        }
        /// <summary>
        /// Arrow keys are consumed here when the matching global flag is set or when a Button has
        /// focus. All other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                    if (GlobalValues.Normal_UpDown_Equal_Tab_Flag)
                    {
                        return true;
                    }
                    else if (this.ActiveControl is Button)
                    {
                        return true;
                    }
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (GlobalValues.Normal_LeftRight_Equal_Tab_Flag)
                    {
                        return true;
                    }
                    else if (this.ActiveControl is Button)
                    {
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switches the trade kind from the menu code, then notifies listeners and synchronises.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            string cd = sender.ToString();
            // The menu sender's ToString text is the code that logic maps to a kind. The TradeType
            // setter's login gate still applies.
            this.TradeType = logic.ChangeSwitchMenuCdToEnumMode(cd);
            // With no InfoHandler subscribers the method stops here, so SynchroForm runs only when
            // listeners were notified.
            if (InfoHandler == null)
            {
                return;
            }

            InfoData data = new InfoData();
            data.Info = sender;
            data.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(data));
            this.SynchroForm();


        }

        /// <summary>
        /// Mirrors the checkbox into the global quick-order flag, which the TradeType setter reads
        /// back.
        /// </summary>
        private void checkBox_quick_order_futures_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalValues.IsOpenQuickOrder = this.checkBox_quick_order_futures.Checked;
                this.SetQuickPnlByChk();
                this.checkBox_quick_order_futures.Focus();
                // Disabling the input method keeps letter keys such as K and B from being captured
                // for text composition, so they reach the key handler.
                this.checkBox_quick_order_futures.ImeMode = System.Windows.Forms.ImeMode.Disable;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // 同步报价
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                SynFollowPrice();
                UpdateFollowPrice();              
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void rdoSimply_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The chosen order mode is stored on FormTradeClsLogic through the type name, not through
        /// this form's logic instance. The panels are reset first, then the validity and order-type
        /// lists are rebuilt for that mode.
        /// </summary>
        private void zdRadioGroup_orderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The radio value goes through its string form to an integer and is cast to
                // OrderMode.
                FormTradeClsLogic.OrderMode = (ZDEnumCls.OrderMode)this.radioGroup_OrderMode.SelectedValue.ToString().Int();
                RstPnlByTradeType();
                InitValidDate();
                InitOrderType();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
