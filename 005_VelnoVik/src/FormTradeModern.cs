/*
 * Drives an order-entry form whose layout follows the instrument's market. Assigning StockInfo
 * resolves a main contract to its reference contract and maps the market type to a TradeType. The
 * TradeType setter re-lays out the form, and then the instrument is passed on to the
 * FormTradeClsLogic instance. That logic object is created in the Load handler, so the setters
 * check it for null until then. Load also binds the lookup editors and subscribes to selection,
 * login and quick-order events, which OnFormClosed unsubscribes. Key-ups either place quick orders
 * through the logic or act as B/S/K shortcuts and focus moves, depending on the quick-order
 * checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.Bean;
using BaseLib.DraraVio;
using BaseLib.TelnoRio.Controls;
using ZalveVia.Trading.CTP;
using VelnoVik;
using System.Drawing.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace VelnoVik
{
    public partial class FormTradeModern : FormLayoutContentBase, FormInterface ,ILocationToQuantityControl
    {
        /// <summary>
        /// Ordered list of editors handed to logic.FocusedChanged so that Return and the configured
        /// keys can step focus from one input to the next.
        /// </summary>
        private List<Control> inputControlList = new List<Control>();

        /// <summary>
        /// Null until FormTradeModern_Load runs, so any setter that may fire earlier must test it
        /// before use.
        /// </summary>
        private FormTradeClsLogic logic;
        /// <summary>
        /// Holds the resolved instrument: a main contract is stored as its MainReferenceStockInfo,
        /// not as the object that was assigned.
        /// </summary>
        private StockInfo stkInfo;
        /// <summary>
        /// Receives the previous resolved instrument at the start of each accepted StockInfo
        /// assignment.
        /// </summary>
        private StockInfo prvStkInfo;
        /// <summary>
        /// Re-entry guard for quick orders: raised just before logic.KeyUpQuickOrder and lowered
        /// after it, so a key-up arriving meanwhile returns without ordering.
        /// </summary>
        private bool waitEndDoQuickFlag = false;

        /// <summary>
        /// Starts as StockOut and changes only through the TradeType setter when the new kind
        /// differs.
        /// </summary>
        private ZDEnumCls.TradeKind frmMode = ZDEnumCls.TradeKind.StockOut;

        /// <summary>
        /// True while the StockInfo setter refills and synchronizes the form, lowered again on both
        /// normal exits of that setter.
        /// </summary>
        private bool isChanging = false;

        /// <summary>
        /// Set only at the very end of the Load handler, after the first selected-instrument
        /// refresh.
        /// </summary>
        private bool isLoaded = false; // 当前窗体是否加载完成

        /// <summary>
        /// Returned by GetFromKey and written to GlobalValues.activedTradeFormKey whenever this
        /// form is activated.
        /// </summary>
        public const int FORM_KEY = 1061;

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;

        private bool needSynStockInfo = true;

        /// <summary>
        /// Raised by switchMenu1_MenuItemClick with InfoType.Common_SwitchSynchroForm and the
        /// clicked menu item as Info.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        #region 属性
        /// <summary>
        /// Setting a kind always refreshes the quick-order checkbox and the simple-mode radio
        /// state, but the layout is rebuilt only when the kind actually changes.
        /// </summary>
        public ZDEnumCls.TradeKind TradeType
        {
            get
            {
                return frmMode;
            }
            set
            {
                try
                {
                    // On the default layout form a kind whose account is missing or not logged in
                    // is rejected outright, leaving frmMode and the checkbox untouched.
                    if (base.BaseForm.IsDefaultLayoutForm)
                    {
                        AccountDataInfo accountInfo = AccountManager.GetLoginInfo(value);
                        if (accountInfo == null)
                        {
                            return;
                        }
                        if (!accountInfo.IsLoggedIn)
                        {
                            return;
                        }
                    }
                    // Changing Checked raises checkBox_quick_order_futures_CheckedChanged, which
                    // writes the same value back to GlobalValues.IsOpenQuickOrder and reapplies
                    // the quick panel and focus.
                    checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
                    if (logic != null)
                    {
                        logic.SetSimplyModeStatus(radioGroup_OrderMode);
                    }
                    // Assigning the current kind again stops here, so RstFormLayoutByTradeType
                    // runs only on a real change.
                    if (frmMode != value)
                    {
                        frmMode = value;
                        RstFormLayoutByTradeType();
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Getter returns the resolved instrument, which for a main contract is its reference
        /// contract rather than the object that was set.
        /// </summary>
        public StockInfo StockInfo
        {
            get
            {
                return stkInfo;
            }
            set
            {
                try
                {
                    // A null assignment is ignored and the current instrument is kept.
                    if (value == null)
                    {
                        return;
                    }
                    // The default layout form accepts only instruments whose trade type has a
                    // logged-in account; any other form, when locked, keeps its instrument but
                    // still accepts the first one while stkInfo is null.
                    if (base.BaseForm.IsDefaultLayoutForm)
                    {
                        AccountDataInfo accountInfo = AccountManager.GetLoginInfo(value.TradeType);
                        if (accountInfo == null)
                        {
                            return;
                        }
                        if (!accountInfo.IsLoggedIn)
                        {
                            return;
                        }
                    }
                    else if (IsLocked && stkInfo != null)
                    {
                        return;
                    }
                    // The old resolved instrument is saved before overwriting, because the
                    // reference comparison further down needs it.
                    PreviousStockInfo = stkInfo;
                    stkInfo = value;
                    // currentStockInfo keeps the object exactly as passed, before the
                    // main-contract substitution below.
                    currentStockInfo = value;

                    bool isMain = false;
                    // A main contract is swapped for its reference contract, which is what the
                    // logic and the form fields then use; isMain also stops it from becoming the
                    // global selection.
                    if (stkInfo.IsMain)
                    {
                        stkInfo = stkInfo.MainReferenceStockInfo;
                        isMain = true;
                    }
                    if (logic != null)
                    {
                        logic.StockInfo = stkInfo;
                    }
                    // Market type picks the trade kind: Spot gives Spot, FuturesInner gives
                    // FutureIn, FuturesOut gives FutureOut, and any other value falls back to
                    // StockOut; each assignment runs the TradeType setter with its own login
                    // check.
                    if (stkInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        TradeType = ZDEnumCls.TradeKind.Spot;
                    }
                    else if (stkInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        TradeType = ZDEnumCls.TradeKind.FutureIn;
                    }
                    else if (stkInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        TradeType = ZDEnumCls.TradeKind.FutureOut;
                    }
                    else
                    {
                        TradeType = ZDEnumCls.TradeKind.StockOut;
                    }
                    // Raised before filling so that change handlers can tell the fields are being
                    // set by code during the fill and the sync.
                    isChanging = true;
                    FillFormBySelStockInfo();
                    if (!isMain)
                    {
                        // Only a non-main instrument becomes GlobalValues.currSelectedStockInfo.
                        GlobalValues.currSelectedStockInfo = stkInfo;
                    }
                    // Reassigning the very object already held refills the form but skips
                    // SynchroStockInfo; for a main contract the held object is its reference, not
                    // value, so the sync runs again.
                    if (ReferenceEquals(PreviousStockInfo, value))
                    {
                        isChanging = false;
                        return;
                    }
                    SynchroStockInfo();
                    isChanging = false;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Exposes the instrument replaced by the last accepted StockInfo assignment.
        /// </summary>
        public StockInfo PreviousStockInfo
        {
            get
            {
                return prvStkInfo;
            }
            set
            {
                prvStkInfo = value;
            }
        }
        #endregion

        #region 接口方法
        /// <summary>
        /// Used by OnActivated to record this form as the active trade form.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Calls from another thread are queued onto the UI thread with BeginInvoke, which returns
        /// without waiting for the language change.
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

        /// <summary>
        /// Reapplies theme colours: buy-side labels get the buy colour and sell-side labels the
        /// sale colour. txtDirect is recoloured only when its text equals one of the buy or sale
        /// constants; any other text keeps its current colour.
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                GlobalFunctions.ChangeTradeControlColor(this, base.UseCustomerStyle, base.IsTradeForm);
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                label_shortSell_maxVol.ForeColor = GlobalValues.saleForeColor;
                label_clearShortSell_maxVol.ForeColor = GlobalValues.buyForeColor;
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

        #region 构造函数
        /// <summary>
        /// Hooks the price editor's inner lookup change event, then stores this instance in
        /// GlobalValues.FormTradeModern, so the most recently constructed form is the one held
        /// globally.
        /// </summary>
        public FormTradeModern()
        {
            InitializeComponent();
            zdButton_clear.PriceText = "";

            ZDTxtOrderPrice.LookUpEdit.EditValueChanged += ZDTxtOrderPrice_UserControlValueChanged;
            base.winlanguage = GlobalValues.currentLanguage;
            GlobalValues.FormTradeModern = this;
        }

        /// <summary>
        /// 重写创建参数，开启双缓冲效果
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style, under which Windows paints the
                // form and all child windows bottom-to-top in one offscreen pass. This reduces
                // flicker when the many panels here are shown or hidden.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        #endregion

        #region 界面初始化方法
        /// <summary>
        /// Must run after Load has set DisplayMember to "key" and ValueMember to "value" on these
        /// lookups, so the text is shown while the codes "1"/"2" or "1"/"2"/"3" are stored. Each
        /// lookup starts on its first entry.
        /// </summary>
        public void cmbDatasource()//初次合约对价格条件初始化
        {
            BindingList<ComboboxInfo> TriggerpPriceCompareList = new BindingList<ComboboxInfo>();
            ComboboxInfo ge = new ComboboxInfo();
            ge.key = ">=";
            ge.value = "1";
            TriggerpPriceCompareList.Add(ge);
            ComboboxInfo le = new ComboboxInfo();
            le.key = "<=";
            le.value = "2";
            TriggerpPriceCompareList.Add(le);
            cmbTriggerpPriceCompare.DataSource = TriggerpPriceCompareList;
            cmbTriggerpPriceCompare.SelectedIndex = 0;

            BindingList<ComboboxInfo> TriggerpPriceNameList = new BindingList<ComboboxInfo>();
            ComboboxInfo latest = new ComboboxInfo();
            latest.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1", null);
            latest.value = "1";
            TriggerpPriceNameList.Add(latest);//最新价格

            ComboboxInfo bid = new ComboboxInfo();
            bid.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2", null);
            bid.value = "2";
            TriggerpPriceNameList.Add(bid);//买一

            ComboboxInfo ask = new ComboboxInfo();
            ask.key = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3", null);
            ask.value = "3";
            TriggerpPriceNameList.Add(ask);//卖一
            cmbTriggerpPriceName.DataSource = TriggerpPriceNameList;
            cmbTriggerpPriceName.SelectedIndex = 0;


            cmbOrderTypeConditions.DataSource = MultiLanguage.GetComboxList("comboBox_condition_trigger_type");
            cmbOrderTypeConditions.SelectedIndex = 0;
        }

        private void FormTradeModern_Load(object sender, EventArgs e)
        {
            // Created first because InitialData and the selection refresh at the end of this
            // handler work through the logic object.
            logic = new FormTradeClsLogic(DummyDoc.TriggerEvent, this);
            InitialData();
            cmbStockType.DisplayMember = "key";
            cmbStockType.ValueMember = "value";
            // For each lookup the display column is added before the data source is assigned, so
            // the popup shows only that field.
            cmbStockType.Properties.Columns.Add(new LookUpColumnInfo(cmbStockType.DisplayMember));
            cmbStockType.DataSource = CommonValueManager.StockTypeList;

            cmbOrderTypePrice.ValueMember = "value";
            cmbOrderTypePrice.DisplayMember = "DisplayText";
            cmbOrderTypePrice.Properties.Columns.Add(new LookUpColumnInfo(cmbOrderTypePrice.DisplayMember));

            cmbExchange.DisplayMember = "code";
            cmbExchange.ValueMember = "code";
            // A zero height in PopupFormMinSize leaves the height free and forces only a 100-pixel
            // minimum width for the popup.
            cmbExchange.Properties.PopupFormMinSize = new Size(100, 0);
            cmbExchange.Properties.Columns.Add(new LookUpColumnInfo(cmbExchange.DisplayMember));

            cmbCommondity.DisplayMember = "CommodityFName";
            cmbCommondity.ValueMember = "FCommodityNo";
            cmbCommondity.Properties.Columns.Add(new LookUpColumnInfo(cmbCommondity.DisplayMember));

            cmbContract.DisplayMember = "code";
            cmbContract.ValueMember = "code";
            cmbContract.Properties.PopupFormMinSize = new Size(100, 0);
            cmbContract.Properties.Columns.Add(new LookUpColumnInfo(cmbContract.DisplayMember));

            cmbOrderType.DisplayMember = "DisplayText";
            cmbOrderType.ValueMember = "value";
            cmbOrderType.Properties.Columns.Add(new LookUpColumnInfo(cmbOrderType.DisplayMember));

            cmbValidDate.DisplayMember = "DisplayText";
            cmbValidDate.ValueMember = "value";
            cmbValidDate.Properties.Columns.Add(new LookUpColumnInfo(cmbValidDate.DisplayMember));

            cmbKaiPing.ValueMember = "value";
            cmbKaiPing.DisplayMember = "DisplayText";
            cmbKaiPing.Properties.Columns.Add(new LookUpColumnInfo(cmbKaiPing.DisplayMember));

            cmbTriggerpPriceCompare.DisplayMember = "key";
            cmbTriggerpPriceCompare.ValueMember = "value";
            cmbTriggerpPriceCompare.Properties.Columns.Add(new LookUpColumnInfo(cmbTriggerpPriceCompare.DisplayMember));

            cmbTriggerpPriceName.DisplayMember = "key";
            cmbTriggerpPriceName.ValueMember = "value";
            cmbTriggerpPriceName.Properties.Columns.Add(new LookUpColumnInfo(cmbTriggerpPriceName.DisplayMember));

            cmbOrderTypeConditions.DisplayMember = "DisplayText";
            cmbOrderTypeConditions.ValueMember = "value";
            cmbOrderTypeConditions.Properties.Columns.Add(new LookUpColumnInfo(cmbOrderTypeConditions.DisplayMember));
            //跟价
            checkBox_FollowPrice.Text = GlobalFunctions.getTxtByKey("pnlOrderPrice_checkBox_FollowPrice", null);

            // With KeyPreview off, the form does not see key events before the focused child
            // control does.
            this.KeyPreview = false;

            lblOrderTypeConditions.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblOrderTypeConditions", null);
            lblTriggerpPrice.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblTriggerPrice1", null);
            lblTriggerTime.Text = GlobalFunctions.getTxtByKey("FormTradeModern_lblTriggerTime", null);
            linkLbl_AdvancedSettings.Text = GlobalFunctions.getTxtByKey("FormTradeModern_linkLbl_AdvancedSettings", null);

            // The trigger-time picker starts at the current local time.
            dateTimePickerTriggerTime.EditValue = DateTime.Now;
            cmbDatasource();

            // These three subscriptions are removed again in OnFormClosed; keep both lists in step
            // when adding another.
            base.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
            AccountManager.OnLoginSuccess += AccountManager_OnLoginSuccess;
            GlobalEvents.ZDCommonEvent.OnQuickOrderChanged += GlobalEvents_ZDCommonEvent_OnQuickOrderChanged;
           
            // Called once directly so that the instrument already selected before this form opened
            // is loaded without waiting for a change event.
            Handler_SelectedStockInfoChanged();
            isLoaded = true;
        }


        private void FormTradeModern_SizeChanged(object sender, EventArgs e)
        {
            // Height is the bottom of the quick-order panel, plus the switch bar if visible, plus
            // a 20-pixel margin; e.g. panel at Y=300 with height 40 and a visible 30-pixel switch
            // bar gives 390.
            this.panel_trade.Height = this.panel_quickorder.Height + this.panel_quickorder.Location.Y +  (this.pnl_switch.Visible ? this.pnl_switch.Height : 0) + 20;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RstFormLayoutByTradeType();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so Load handlers finish before the layout
            // is reset here; OnShown repeats the reset once the form is displayed.
            base.OnLoad(e);
            RstFormLayoutByTradeType();

        }


        private void FormTradeModern_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The location shortcut moves focus to the quantity box in both quick and normal
                // mode.
                if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.LocationNumberQuickKey))
                {
                    this.ZDTxtOrderQuantity.Focus();
                }



                if (checkBox_quick_order_futures.Checked)
                {
                    // In quick mode Tab and Return only swap focus between the checkbox and the
                    // multiplier box.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        if (checkBox_quick_order_futures.Focused)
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
                        checkBox_quick_order_futures.Checked = false;
                        SetQuickPnlByChk();
                    }
                    else if (this.logic.ChangeDefaultRateQuickKey(e, this.textBox_quickorder_rate)){
                    }
                    else
                    {
                        base.BaseForm.handler.IsSupportQuickKey = true;
                        if (this.StockInfo != null)
                        {
                            if (this.waitEndDoQuickFlag)
                            {
                                return;
                            }
                            // An empty multiplier defaults to "1" before the quick order is sent.
                            if (string.IsNullOrEmpty(this.textBox_quickorder_rate.Text))
                            {
                                this.textBox_quickorder_rate.Text = "1";
                            }
                            waitEndDoQuickFlag = true;
                            logic.KeyUpQuickOrder(e, this.textBox_quickorder_rate);
                            waitEndDoQuickFlag = false;
                        }
                    }

                }
                else if (!checkBox_quick_order_futures.Checked)
                {
                    // The B, S and K shortcuts fire only when IsInput returns false, so typing
                    // those letters into an input does not place or switch orders.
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
                        checkBox_quick_order_futures.Checked = true;
                        SetQuickPnlByChk();
                    }
                    else if (GlobalValues.FormTradeReceiveKeysList.Contains(e.KeyCode) || e.KeyCode == Keys.Return)
                    {
                        //输入框切换
                        logic.FocusedChanged(e.KeyCode, inputControlList, txtDirect);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Implements the location-to-quantity request in the same way as the location shortcut
        /// key.
        /// </summary>
        public void ToLocation()
        {
            this.ZDTxtOrderQuantity.Focus();
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            GlobalValues.activedTradeFormKey = GetFromKey();
        }

        /// <summary>
        /// 重写底层框架的方法，按设置屏蔽窗体的上下左右按键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier bits, so only plain arrow keys match these cases. Returning
            // true swallows the key when the global arrow-as-Tab flags are set or a Button is
            // active; otherwise the default handling runs.
            switch (keyData)
            {
                case Keys.Up:

                case Keys.Down:
                    if (GlobalValues.Normal_UpDown_Equal_Tab_Flag)
                    {
                        return true;
                    }
                    if (this.ActiveControl is Button)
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
                    if (this.ActiveControl is Button)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Unsubscribes the three handlers added in Load; otherwise the publishers would go on
        /// calling into a closed form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                base.OnFormClosed(e);
                base.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                AccountManager.OnLoginSuccess -= AccountManager_OnLoginSuccess;
                GlobalEvents.ZDCommonEvent.OnQuickOrderChanged -= GlobalEvents_ZDCommonEvent_OnQuickOrderChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region UserControl事件响应方法
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // The clicked item's ToString text is the menu code that the logic maps to a trade
            // kind.
            string newCode = sender.ToString();
            this.TradeType = logic.ChangeSwitchMenuCdToEnumMode(newCode);
            // With no InfoHandler subscriber the method returns here, so SynchroForm is skipped as
            // well.
            if (InfoHandler == null)
            {
                return;
            }
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(infoData));
            //改变switch窗体样式
            SynchroForm();
        }

        private void checkBox_quick_order_futures_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox state is stored globally first, which the TradeType setter later
                // reads back into this checkbox.
                GlobalValues.IsOpenQuickOrder = checkBox_quick_order_futures.Checked;
                this.SetQuickPnlByChk();
                this.checkBox_quick_order_futures.Focus();
                checkBox_quick_order_futures.ImeMode = ImeMode.Disable;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变跟随价格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Persists the follow-price choice as "1" or "0" under the common section of the
                // self parameter settings before the follow price is synchronized and updated.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", (checkBox_FollowPrice.Checked ? "1" : "0"), GlobalValues.SelfParamSetConfig, true);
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
            // The selected radio value is parsed as text to an int and cast to OrderMode; the
            // field is static, so every FormTradeClsLogic user sees the new mode.
            FormTradeClsLogic.OrderMode = (ZDEnumCls.OrderMode)radioGroup_OrderMode.SelectedValue.ToString().Int();
            RstPnlByTradeType();
            // Valid-date and order-type choices are rebuilt after the panels, in this order,
            // because both depend on the mode just set.
            InitValidDate();
            InitOrderType();
        }
        #endregion

        #region 控件
        private IContainer components;
        private Panel panel_trade;
        private Panel pnlItem;
        private Panel pnl_switch;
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
        /// <summary>
        /// Its text is compared with the buy and sale constants to choose its colour, and it is
        /// passed to FocusedChanged during focus moves.
        /// </summary>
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
        /// <summary>
        /// Its inner LookUpEdit change event is wired to ZDTxtOrderPrice_UserControlValueChanged in
        /// the constructor.
        /// </summary>
        private ZDPriceSpinEdit ZDTxtOrderPrice;
        private Panel pnlOrderQuantity;
        private Panel pnlZDTxtOrderQuantity;
        /// <summary>
        /// Focus target for both the location shortcut key and ToLocation.
        /// </summary>
        private ZDSpinEdit ZDTxtOrderQuantity;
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
        private XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// SelectedValue is read as text and parsed to the order mode in rdoSimply_CheckedChanged.
        /// </summary>
        private ZDRadioGroup radioGroup_OrderMode;
        private Panel pnlIOCType;
        private Panel panel2;
        private ZDComboBoxEdit cmbIOCType;
        private Label label1;
        private Panel panel1;
        private Panel panel_IncompleteStockQty;
        private Label label_IncompleteStockQty;
        private ZDCheckEdit chk_IncompleteStockQty;
        private Label label_stockDesc;
        private Panel pnlTriggerTime;
        private Panel pnl_pnlTriggerTime;
        private Label lblTriggerTime;
        private Panel pnlPrice;
        private Panel pnlPrice1;
        private Label label5;
        private Panel pnlTriggerPrice1;
        private Panel pnlCompare;
        private Panel pnlTriggerpPriceName;
        private Label lblTriggerpPrice;
        private Panel pnlOrderTypeConditions;
        private Panel pnlTypeConditions;
        private ZDLookUpEdit cmbOrderTypeConditions;
        private Label lblOrderTypeConditions;
        private Label label_IncompleteStock_tip;
        private Panel panel_quickorder;
        /// <summary>
        /// Order multiplier passed to logic.KeyUpQuickOrder; it is reset to "1" when empty at order
        /// time.
        /// </summary>
        private ZDSpinEdit textBox_quickorder_rate;
        private Label lbl_Multiple;
        /// <summary>
        /// Mirrors GlobalValues.IsOpenQuickOrder in both directions: set from it in the TradeType
        /// setter and written to it on change.
        /// </summary>
        private ZDCheckEdit checkBox_quick_order_futures;
        private Panel panel_trade_btn;
        private ZDPriceButton zdButton_shortSell;
        private Label label_clearShortSell_maxVol;
        private ZDPriceButton zdButton_buy;
        private Label label_shortSell_maxVol;
        private Label lbl_SaleMaxVol;
        private ZDPriceButton zdButton_clearShortSell;
        private Label lbl_BuyMaxVol;
        private ZDPriceButton zdButton_sale;
        private LinkLabel linkLbl_AdvancedSettings;
        /// <summary>
        /// Bound by Load and cmbDatasource to the two compare operators with values "1" and "2".
        /// </summary>
        private ZDLookUpEdit cmbTriggerpPriceCompare;
        /// <summary>
        /// Bound to three localized price sources with values "1", "2" and "3".
        /// </summary>
        private ZDLookUpEdit cmbTriggerpPriceName;
        /// <summary>
        /// Set to the current time when the form loads.
        /// </summary>
        private ZDDateEdit dateTimePickerTriggerTime;
        private ZDSpinEdit zdTextPrice;
        /// <summary>
        /// Its PriceText is set to an empty string in the constructor.
        /// </summary>
        private ZDPriceButton zdButton_clear;
        #endregion
    }
}
