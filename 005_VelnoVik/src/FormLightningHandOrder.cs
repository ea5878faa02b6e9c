/*
 * Drives a quick-order trading panel that holds one current instrument, reacts to broadcast
 * messages and reshapes its inputs by market type. SendInfoToFrom is the entry point for messages,
 * and it ignores all of them until the Load handler has built the FormTradeClsLogic and set
 * isLoaded, because the stock property reads and writes through that logic object. A message whose
 * type equals FORM_KEY leads to RstFormByCurStock. That method collapses or restores the stop-loss
 * rows, reloads the instrument when it differs from the global selection and picks which cached
 * price list the price combo binds to. The isLocked flag keeps the current instrument from being
 * cleared, and from being replaced by a FORM_KEY resync.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.CodedUISupport;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormLightningHandOrder : FormLayoutContentBase, FormInterface
    {
        /// <summary>
        /// Created in the Load handler with InfoHandler and this form. Until then the stock getter
        /// returns null and the setter stores nothing.
        /// </summary>
        private FormTradeClsLogic logic;
        private PictureBox closeBox = new PictureBox();
        /// <summary>
        /// Returned by GetFromKey, and also matched as an InfoType in SendInfoToFrom to recognise
        /// resync requests meant for this form.
        /// </summary>
        public const int FORM_KEY = 1039;

        /// <summary>
        /// The current instrument, stored on the logic object rather than in this form. On set, a
        /// main contract is swapped for its MainReferenceStockInfo, so the form never holds the
        /// main entry itself. The three price and quantity inputs then get the value read back
        /// through the getter. Before Load has created logic, that read-back is null even when a
        /// non-null value was assigned.
        /// </summary>
        public StockInfo stock
        {
            get
            {
                if (logic == null)
                {
                    return null;
                }
                return logic.StockInfo;
            }
            set
            {
                if (value != null && value.IsMain)
                    value = value.MainReferenceStockInfo;
                if (logic != null)
                    logic.StockInfo = value;
                comboBox_orderPrice_lightningHang.StockInfo = stock;
                textBox_orderNumber.StockInfo = stock;
                txt_ZhiSunPrice.StockInfo = stock;
            }
        }

        /// <summary>
        /// Dispatches one broadcast message by its InfoType. The first matching branch runs, and
        /// any exception is logged rather than thrown back to the sender. Nothing happens before
        /// the form has finished loading.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (!this.isLoaded)
                {
                    return;
                }
                // Refreshes the stock-code box for each message: it is editable only while
                // unlocked, and its trade-type filter follows the globally selected instrument.
                // The Enabled change is marshalled to the UI thread when the message arrives on
                // another thread.
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    StockInfo sub_selectedStockInfo = GlobalValues.currSelectedStockInfo;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            textBox_stockCode.Enabled = !isLocked;
                        }));
                    }
                    else
                    {
                        textBox_stockCode.Enabled = !isLocked;
                    }
                    if (sub_selectedStockInfo == null)
                    {
                        this.textBox_stockCode.TradeType = TradeType.All;
                    }
                    else
                    {
                        this.textBox_stockCode.TradeType = sub_selectedStockInfo.TradeType;
                    }
                }
                // A quote update only matters when its code matches this form's instrument.
                // isChanged is raised, and the pending-order total is refetched by market type:
                // external futures use getguadanTotal, domestic futures and spot share
                // getInnerguadanTotal, and everything else uses getstockguadanTotal.
                if (obj.InfoType == 2006)
                {
                    MarketInfo tmp = obj.Info as MarketInfo;
                    if (this.stock != null && tmp.code == this.stock.code)
                    {
                        this.isChanged = true;
                        if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            getguadanTotal();
                        }
                        else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            getInnerguadanTotal();
                        }
                        else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                        {
                            getInnerguadanTotal();
                        }
                        else
                        {
                            getstockguadanTotal();
                        }
                    }
                }
                else if (obj.InfoType == FormLightningHandOrder.FORM_KEY)
                {
                    // A resync only replaces the instrument when the panel is unlocked or has
                    // nothing yet. needSynStockInfo is held false while the form rebuilds. It goes
                    // back to true only when RstFormByCurStock returns normally, because an
                    // exception skips straight to the catch block.
                    if (!this.isLocked || this.stock == null)
                    {
                        this.needSynStockInfo = false;
                        RstFormByCurStock();
                        this.needSynStockInfo = true;
                    }
                }
                else if (obj.InfoType == 1083)
                {
                    // Key events reach this form as messages and are replayed through the same
                    // handler as a real KeyUp.
                    KeyEventArgs tmpE = obj.Info as KeyEventArgs;
                    this.FormLightningHandOrder_KeyUp(this, tmpE);
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    // Order-book data is applied only while the global selection and this form's
                    // instrument share a code, so an older book for another instrument is not
                    // shown.
                    if (stock != null && GlobalValues.currSelectedStockInfo.code == this.stock.code)
                    {
                        PopupInfo tmp = obj.Info as PopupInfo;
                        fillFiveOrderData(tmp);
                    }
                }
                else if (obj.InfoType == InfoType.LoginOk)//登陆消息
                {
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)//登录失败
                {
                    NetInfo loginInfo = obj.Info as NetInfo;
                    doLoginFail(loginInfo);
                }
                else if (obj.InfoType == 2005)
                {
                    // Only a null payload clears the panel. ClearData keeps everything when
                    // locked, but the stock-code box is disabled in both cases.
                    if (obj.Info == null)
                    {
                        ClearData();
                        textBox_stockCode.Enabled = false;
                        showOrHidekaiPing();
                    }
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginFail)
                {
                    string msg = obj.Info as string;
                    this.showFailMsgInner(msg);

                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginSuccess)
                {
                    string msg = obj.Info as string;
                    this.showOkMsgInner(msg);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Rebuilds the panel from the globally selected instrument in four steps: layout by
        /// market, instrument reload when needed, open/close combo, and price-list binding. The
        /// layout step runs first so that rows are sized before data is refilled.
        /// </summary>
        private void RstFormByCurStock()
        {
            // External futures get the counter close-position caption. Within them, the
            // FuturesCNOut trade type loses stop-loss, stop-profit and trailing inputs, which are
            // hidden, disabled and read-only, and rows 11 to 13 collapse to height 0. Other
            // external futures get the rows back at 24, 5 and 24 pixels times scaleRate; for
            // example, at scaleRate 1.5 they get 36, 5 and 36.
            if (GlobalValues.currSelectedStockInfo != null && GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
            {
                this.btn_PingCang.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");
                if (GlobalValues.currSelectedStockInfo.TradeType == TradeType.FuturesCNOut)
                {

                    this.textBox_stopLossPrice.Enabled = false;
                    this.textBox_stopProfitPrice.Enabled = false;
                    this.checkBox_ZuiJia.Visible = false;
                    this.panel_ZhiSunPrice.Enabled = false;
                    tableLayoutPanel_LightningOrder.RowStyles[11].Height = 0F;
                    tableLayoutPanel_LightningOrder.RowStyles[12].Height = 0F;
                    tableLayoutPanel_LightningOrder.RowStyles[13].Height = 0F;
                    textBox_stopLossPrice.Visible = false;
                    textBox_stopProfitPrice.Visible = false;
                    txt_ZhiSunPrice.Visible = false;
                    this.btn_PingCang.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");

                    this.textBox_stopLossPrice.ReadOnly = true;
                    this.textBox_stopProfitPrice.ReadOnly = true;
                    this.checkBox_ZuiJia.ReadOnly = true;
                    this.txt_ZhiSunPrice.ReadOnly = true;
                }
                else
                {
                    this.textBox_stopLossPrice.Enabled = true;
                    this.textBox_stopProfitPrice.Enabled = true;
                    this.checkBox_ZuiJia.Visible = true;
                    this.panel_ZhiSunPrice.Enabled = true;
                    tableLayoutPanel_LightningOrder.RowStyles[11].Height = 24*scaleRate;
                    tableLayoutPanel_LightningOrder.RowStyles[12].Height = 5;
                    tableLayoutPanel_LightningOrder.RowStyles[13].Height = 24*scaleRate;
                    textBox_stopLossPrice.Visible = true;
                    textBox_stopProfitPrice.Visible = true;
                    txt_ZhiSunPrice.Visible = true;
                    this.textBox_stopLossPrice.ReadOnly = false;
                    this.textBox_stopProfitPrice.ReadOnly = false;
                    this.checkBox_ZuiJia.ReadOnly = false;
                    this.txt_ZhiSunPrice.ReadOnly = false;
                }
            }
            else
            {
                // Options, China stocks and domestic futures hide the same stop inputs and rows.
                // Markets outside these groups change nothing here and keep whatever layout the
                // previous instrument left. The same holds when there is no global selection.
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    if (TradeType.Option.Contains(GlobalValues.currSelectedStockInfo.TradeType)
                        || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockCN
                        || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {


                        this.textBox_stopLossPrice.Enabled = false;
                        this.textBox_stopProfitPrice.Enabled = false;
                        this.checkBox_ZuiJia.Visible = false;
                        this.panel_ZhiSunPrice.Enabled = false;
                        tableLayoutPanel_LightningOrder.RowStyles[11].Height = 0F;
                        tableLayoutPanel_LightningOrder.RowStyles[12].Height = 0F;
                        tableLayoutPanel_LightningOrder.RowStyles[13].Height = 0F;
                        textBox_stopLossPrice.Visible = false;
                        textBox_stopProfitPrice.Visible = false;
                        txt_ZhiSunPrice.Visible = false;
                        this.btn_PingCang.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");
                    }
                }
            }

            // Reloads when the form has no instrument, or when quick-order mode is off and the
            // global selection has another code. In quick-order mode an existing instrument is
            // kept even if the global selection moves.
            if (stock == null || (!GlobalValues.QuickOrderOpenFlag && GlobalValues.currSelectedStockInfo != null && stock.code != GlobalValues.currSelectedStockInfo.code))
            {
                // The instrument is filled first, because the login refresh, order data and
                // pending totals below all read stock.
                fillStock();
                this.do_login_success();
                fillOrderData();
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        getguadanTotal();
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        getInnerguadanTotal();
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        getInnerguadanTotal();
                    }
                    else
                    {
                        getstockguadanTotal();
                    }
                }
                this.isChanged = true;
                // The stop prices are blanked on the UI thread so that values entered for the old
                // instrument cannot carry over to the new one.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.txt_ZhiSunPrice.Text = "";
                        this.textBox_stopLossPrice.Text = "";
                        this.textBox_stopProfitPrice.Text = "";
                        
                    }));
                }
                else
                {
                    this.txt_ZhiSunPrice.Text = "";
                    this.textBox_stopLossPrice.Text = "";
                    this.textBox_stopProfitPrice.Text = "";
                    
                }
            }
            if (stock != null)
            {
                // Only futures markets use the open/close combo, so it is rebuilt for them alone.
                // showOrHidekaiPing below decides its visibility for every market.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner ||
                    stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    GlobalFunctions.InitComboBoxKaiPing(stock, comboBox_KaiPing_Buy);
                }
            }
            if (stock != null)
            {
                InitComboBoxOrderPrice(stock.MarketType);
            }
            showOrHidekaiPing();
        }

        //清除数据
        private void ClearData()
        {
            // Resets every input, label and price caption to blank for a closed or deselected
            // instrument. The whole reset is skipped while locked.
            try
            {
                if (this.isLocked)
                {
                    return;
                }
                // Going through the stock setter also pushes null into logic and the three price
                // and quantity inputs.
                stock = null;
                textBox_stockCode.Text = "";
                label_stockName.Text = "";
                textBox_orderNumber.Text = "";
                comboBox_orderPrice_lightningHang.Text = "";
                textBox_beyond.Text = "";
                textBox_stopLossPrice.Text = "";
                textBox_stopProfitPrice.Text = "";
                label_buyNum.Text = "";
                label_saleNum.Text = "";
                label_pingcangNum.Text = "";
                lbl_guadanView.Text = "";
                label_FuYing.Text = "";
                label_currentPrice.Text = "";
                linkLabel_cancelguadan.Visible = false;
                checkBox_beyond.Checked = false;
                checkBox_ZuiJia.Checked = false;
                btn_Buy.PriceText = "";
                btn_Sale.PriceText = "";
                btn_PingCang.PriceText = "";
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



        /// <summary>
        /// Key shared with SendInfoToFrom, where the same value identifies a resync message.
        /// </summary>
        public int GetFromKey()
        {
            return FormLightningHandOrder.FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            // Stored key that FormClosing later hands to GlobalFunctions.RemoveForm. It stays -1
            // until this is called.
            this.AddKey = addKey;
        }

        /// <summary>
        /// Handed to FormTradeClsLogic when the form loads.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the window and all its child controls bottom to top
        /// with double buffering, which reduces flicker when many child controls repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ExStyle |= 0x02000000; //WS_EX_COMPOSITED                                                                     
                return handleparam;
            }
        }

        #region 非内容
        private string maxBuyNum = "";
        private string maxSaleNum = "";
        private string intoPrice = "";

        /// <summary>
        /// Set to false when the form closes.
        /// </summary>
        public bool isFushTask = true;
        #endregion

        public FormLightningHandOrder()
        {
            // A failure in InitializeComponent is logged and construction still completes, which
            // can leave designer fields null.
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 自定义方法

        Image lockImage, unlockImage;
        /// <summary>
        /// When true, clearing and FORM_KEY resyncs leave the current instrument alone, and the
        /// stock-code box is disabled on each message.
        /// </summary>
        public bool isLocked; //股票是否锁定
        public bool isLockedOrderPrice; //价格是否锁定
        long maxFuturesBuyNum = 0;
        long maxFuturesSaleNum = 0;
        int priceType;
        /// <summary>
        /// Raised whenever the instrument or its quote changes.
        /// </summary>
        public bool isChanged = false;
        public ShowFailMsg showFailMsgDelegate = null;
        /// <summary>
        /// Read by InitComboBoxOrderPrice to skip rebinding when the market type has not changed.
        /// </summary>
        private StockInfo previousStockInfo;

        // 缓存下单价格表格数据
        private List<ComboboxInfo> orderPricelistHK = new List<ComboboxInfo>();
        private List<ComboboxInfo> orderPricelist = new List<ComboboxInfo>();
        private string orderPriceStock = "";

        /// <summary>
        /// Sets up the form once, after logic exists: default quantity, colours, captions, lock
        /// icons, cached price lists, instrument labels, pending totals and order data. The
        /// quantity is set to "1" again further down, after the instrument and combos have been
        /// bound.
        /// </summary>
        public void initData()
        {
            try
            {

                textBox_orderNumber.Text = "1";
                base.CloseButton = true;
                base.CloseButtonVisible = true;
                // In quick-order mode the instrument lock control is hidden, so the instrument
                // cannot be pinned from this panel.
                if (GlobalValues.QuickOrderOpenFlag)
                {
                    panel_lock.Visible = false;
                }
                label_buyNum.ForeColor = GlobalValues.buyForeColor;
                btn_Buy.ForeColor = GlobalValues.buyForeColor;
                label_saleNum.ForeColor = GlobalValues.saleForeColor;
                btn_Sale.ForeColor = GlobalValues.saleForeColor;
                btn_PingCang.ForeColor = GlobalValues.buyForeColor;
                label_stockName.ForeColor = GlobalValues.MainSelectForeColor;
                linkLabel_startCondition.LinkColor = GlobalValues.MarketHeaderForeColor;
                lbl_guadanView.ForeColor = GlobalValues.MarketHeaderForeColor;
                this.btn_PingCang.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang");
                label_stopLossPrice_LightningHand.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_autosaleyingsun_label_stopLossPrice_sale");
                label_stopProfitPrice_lightningHand.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_autosaleyingsun_label_stopProfitPrice_sale");
                // Goes through the setter, so a main contract becomes its reference contract here
                // as well.
                stock = GlobalValues.currSelectedStockInfo;

                Bitmap b = BaseLib.Properties.GlobalResources._lock;
                ImageConverter converter = new ImageConverter();
                this.lockImage = b;
                b = BaseLib.Properties.GlobalResources.unlock;
                this.unlockImage = b;
                panel_lock.BackgroundImage = this.unlockImage;
                toolTip_lock.SetToolTip(this.panel_lock, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lock_lock"));
                this.panel_lockPrice.BackgroundImage = this.unlockImage;
                toolTip_lock.SetToolTip(this.panel_lockPrice, GlobalFunctions.getTxtByKey("FormLightningHandOrder_lockPrice_lock"));
                // Seeds the shared open/close caches from this combo's designer data source when
                // either cache is empty. kaipinglist holds the same entries minus the last one.
                if (GlobalValues.kaipinglistAll.Count == 0 || GlobalValues.kaipinglist.Count == 0)
                {
                    BindingList<ComboboxInfo> tmpPriceList = this.comboBox_KaiPing_Buy.DataSource as BindingList<ComboboxInfo>;
                    if (tmpPriceList != null)
                    {
                        GlobalValues.kaipinglistAll.AddRange(tmpPriceList);
                        GlobalValues.kaipinglist.AddRange(tmpPriceList);
                        GlobalValues.kaipinglist.Remove(GlobalValues.kaipinglist.LastOrDefault());
                    }
                }

                showLogin();
                if (this.comboBox_orderPrice_lightningHang != null)
                {
                    // Both caches start from the designer list before any rebinding replaces the
                    // combo's data source. For example, four designer entries give orderPricelist
                    // four entries and orderPricelistHK three.
                    this.orderPricelist = new List<ComboboxInfo>();
                    this.orderPricelistHK = new List<ComboboxInfo>();
                    BindingList<ComboboxInfo> tmpPriceList = this.comboBox_orderPrice_lightningHang.DataSource as BindingList<ComboboxInfo>;
                    if (tmpPriceList != null)
                    {
                        orderPricelist.AddRange(tmpPriceList);
                        orderPricelistHK.AddRange(tmpPriceList);
                        orderPricelistHK.Remove(orderPricelistHK.LastOrDefault());
                    }
                }
                this.comboBox_orderPrice_lightningHang.LookUpEdit.Properties.PopupWidth = 130;
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesInner ||
                    stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        GlobalFunctions.InitComboBoxKaiPing(stock, comboBox_KaiPing_Buy);
                    }
                    InitComboBoxOrderPrice(stock.MarketType);
                    showOrHidekaiPing();
                }

                if (stock != null)
                {
                    textBox_stockCode.Text = stock.code;
                    label_stockName.Text = string.Format("{0} {1}", stock.jiaoyisuo, stock.name);
                    // A missing price or the dash placeholder shows the "no current price" caption
                    // instead of an empty number.
                    if (string.IsNullOrEmpty(stock.currPrice) || stock.currPrice == "—")
                    {
                        label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPriceNone");
                    }
                    else
                    {
                        label_currentPrice.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_currentPrice") + stock.currPrice;
                    }
                }
                else
                {
                    textBox_stockCode.Text = "";
                    label_stockName.Text = "";
                    label_currentPrice.Text = "";
                }
                textBox_orderNumber.Text = "1";
                this.comboBox_orderPrice_lightningHang.SelectedIndex = 0;
                // Same enable and clear rule as checkBox_beyond_Click, applied to the designer's
                // initial checked state.
                if (checkBox_beyond.Checked)
                {
                    textBox_beyond.Enabled = true;
                }
                else
                {
                    textBox_beyond.Text = "";
                    textBox_beyond.Enabled = false;
                }

                // Runs the trailing-stop handler once so that the dependent inputs match the
                // checkbox before the user touches it.
                this.checkBox_ZuiJia_CheckedChanged(checkBox_ZuiJia, new EventArgs());
                this.isChanged = true;
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        getguadanTotal();
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        getInnerguadanTotal();
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        getInnerguadanTotal();
                    }
                    else
                    {
                        getstockguadanTotal();
                    }
                }
                fillOrderData();

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }




        #endregion

        #region 窗口控件事件
        /// <summary>
        /// Order matters here. logic must exist before initData because the stock property works
        /// only through it. isLoaded is set only after setup, which opens SendInfoToFrom to
        /// messages. The selection-changed handler is subscribed and then called once, so the form
        /// matches the current selection right away.
        /// </summary>
        private void FormLightningHandOrder_Load(object sender, EventArgs e)
        {
            try
            {
                this.logic = new FormTradeClsLogic(InfoHandler, this);
                initData();
                // scaleRate is only used when the system DPI differs from 1 and the app is not
                // already resizing by DPI; otherwise it stays 1.
                if (GlobalValues.SystemDpi != 1f && !GlobalValues.isResizeByDPI)
                {
                    scaleRate = GlobalValues.SystemDpi;
                }
                closeBox.Image = GlobalValues.CloseLogin;
                closeBox.Size = new System.Drawing.Size(14, 14);
                // The close icon is 14 by 14 pixels, placed 20 pixels from the right edge and 3
                // from the top. OnSizeChanged repeats this placement.
                closeBox.Location = new Point(this.Width - 20, 3);
                this.Controls.Add(closeBox);
                closeBox.BringToFront();
                closeBox.Click += new EventHandler(this.TradeModeClose_Click);
                closeBox.MouseEnter += new EventHandler(this.TradeModeClose_MouseEnter);
                closeBox.MouseLeave += new EventHandler(this.TradeModeClose_MouseLeave);
                this.isLoaded = true;
                changeFormSkinNo();
                this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                Handler_SelectedStockInfoChanged();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the close icon anchored to the top-right corner whenever the form is resized.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (closeBox != null)
            {
                closeBox.Location = new Point(this.Width - 20, 3);
            }
        }



        /// <summary>
        /// Reapplies the skin on the UI thread, then restores the close icon image and the
        /// stock-code box style.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (InvokeRequired)
            {
                this.Invoke(this.ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
            }
            closeBox.Image = GlobalValues.CloseLogin;
            this.textBox_stockCode.RefreshStyle(true);

        }

        /// <summary>
        /// Closing the icon asks the owning layout to leave trade mode through a TradeMode_Close
        /// broadcast, rather than closing this form directly.
        /// </summary>
        void TradeModeClose_Click(object sender, EventArgs e)
        {
            InfoData info = new InfoData();
            info.InfoType = InfoType.TradeMode_Close;
            DummyDoc.TriggerEvent(this, new InfoEvent(info));
        }

        void TradeModeClose_MouseEnter(object sender, EventArgs e)
        {
            closeBox.BackColor = GlobalValues.BtnMouseEnterBackColor;
        }

        void TradeModeClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the parent's colour on mouse leave, undoing the hover colour.
            closeBox.BackColor = closeBox.Parent.BackColor;
        }

        /// <summary>
        /// 初始化下单价格下拉列表
        /// </summary>
        /// <param name="marketType">市场类型</param>
        private void InitComboBoxOrderPrice(string marketType)
        {
            // Rebinds the price combo only when the market type differs from previousStockInfo's.
            // A price lock in force is first run through the lock-price click handler. The data
            // source is set to null before rebinding so the combo reloads its list. HK, CN,
            // domestic futures, KRX and SGQ markets get the shortened list, and all others get the
            // full list.
            try
            {
                // 如果是同一个市场类型，则不初始化
                if (previousStockInfo != null && stock != null && previousStockInfo.MarketType == stock.MarketType)
                {
                    return;
                }
                if (isLockedOrderPrice)
                {
                    panel_lockPrice_Click(null, null);
                }
                comboBox_orderPrice_lightningHang.DataSource = null;
                if (marketType == GlobalConstants.MarketType_StockHK || 
                    marketType == GlobalConstants.MarketType_StockCN ||
                    marketType == GlobalConstants.MarketType_FuturesInner ||
                    marketType == GlobalConstants.MarketType_KRX ||
                    marketType == GlobalConstants.MarketType_SGQ)
                {
                    comboBox_orderPrice_lightningHang.DataSource = orderPricelistHK;
                }
                else
                {
                    comboBox_orderPrice_lightningHang.DataSource = orderPricelist;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private string userType = "";

        /// <summary>
        /// The clicked button's caption is the lot multiplier. External futures, a missing
        /// instrument or a parsed lot size of 0 use it as a raw quantity. Otherwise the quantity is
        /// lot size times the caption; for example, FLotSize "100" with the "5" button gives 500
        /// before formatting.
        /// </summary>
        private void button_Num_Click(object sender, EventArgs e)
        {
            try
            {
                Control sub_button_num = sender as Control;
                GlobalFunctions.logOperation("便捷下单窗体数字10按钮操作");
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        textBox_orderNumber.Text = sub_button_num.Text;
                    }
                    else
                    {
                        int lotSize = GlobalFunctions.PaseInt(stock.FLotSize);
                        if (lotSize == 0)
                        {
                            textBox_orderNumber.Text = sub_button_num.Text;
                        }
                        else
                        {
                            textBox_orderNumber.Text = GlobalFunctions.getTextFomatting((lotSize * sub_button_num.Text.Int()).ToString());
                        }
                    }
                }
                else
                {
                    textBox_orderNumber.Text = sub_button_num.Text;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }






        /// <summary>
        /// Over-price points are editable only while the checkbox is ticked. Unticking also empties
        /// the value so that it cannot be sent with a later order.
        /// </summary>
        private void checkBox_beyond_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体是否选择超价操作");
                if (checkBox_beyond.Checked)
                {
                    textBox_beyond.Enabled = true;
                }
                else
                {
                    textBox_beyond.Text = "";
                    textBox_beyond.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Clears the active trade form key, unregisters this form under AddKey and drops
        /// isFushTask. Each step is logged on failure, and closing is not cancelled.
        /// </summary>
        private void FormLightningHandOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单窗体关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalFunctions.RemoveForm(AddKey);
                this.isFushTask = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public int AddKey = -1;
        private string previousCode = string.Empty;
        /// <summary>
        /// Multiplies the restored stop-row heights in RstFormByCurStock. It is set from the system
        /// DPI during Load.
        /// </summary>
        private float scaleRate = 1f;

        /// <summary>
        /// Gate for SendInfoToFrom. It becomes true only at the end of a Load that reached that
        /// point without an exception.
        /// </summary>
        private bool isLoaded= false;
        private bool needSynStockInfo = true;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rows 11 to 13 of this layout are the ones RstFormByCurStock collapses and restores
        /// together with the stop-loss and stop-profit inputs.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_LightningOrder;
        private System.Windows.Forms.Label lbl_stockinfo;
        private System.Windows.Forms.Label label_orderNumber;
        private System.Windows.Forms.Panel panel_NumList;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_beyond;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_beyond;
        private System.Windows.Forms.Label label_buyNum;
        private System.Windows.Forms.Label label_saleNum;
        private System.Windows.Forms.Label label_pingcangNum;
        private System.Windows.Forms.Label label_stockName;
        private System.Windows.Forms.ToolTip toolTip_lock;
        private System.Windows.Forms.Label label_currentPrice;
        private System.Windows.Forms.Label label_FuYing;
        private System.Windows.Forms.Panel panel_yingSun;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_YingSun;
        private System.Windows.Forms.Label label_stopLossPrice_LightningHand;
        private System.Windows.Forms.Label label_stopProfitPrice_lightningHand;
        private System.Windows.Forms.LinkLabel linkLabel_startCondition;
        private System.Windows.Forms.Panel panel_link;
        private System.Windows.Forms.Panel panel_ZuiJia;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_ZuiJia;
        private System.Windows.Forms.Label lbl_ZhiSunPrice;
        private System.Windows.Forms.Panel panel_ZhiSunPrice;
        private System.Windows.Forms.Panel panel_set;
        private System.Windows.Forms.Label lbl_guadanView;
        private System.Windows.Forms.Panel panel_stoploss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_stoploss;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.Panel panel_labels;
        private BaseLib.ZDButton button_Num1;
        private BaseLib.ZDButton button_Num2;
        private BaseLib.ZDButton button_Num5;
        private BaseLib.ZDButton button_Num10;
        private BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit textBox_stockCode;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderNumber;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_beyond;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_ZhiSunPrice;
        private BaseLib.TelnoRio.Controls.ZDLookUpSpinEdit comboBox_orderPrice_lightningHang;
        private BaseLib.TelnoRio.Controls.ZDPriceButton btn_Buy;
        private BaseLib.TelnoRio.Controls.ZDPriceButton btn_Sale;
        private BaseLib.TelnoRio.Controls.ZDPriceButton btn_PingCang;
        private System.Windows.Forms.Panel panel_lock;
        private BaseLib.TelnoRio.Controls.ZDButton linkLabel_SetAgain;
        private BaseLib.TelnoRio.Controls.ZDButton linkLabel_cancelguadan;
        private System.Windows.Forms.Panel panel_lockPrice;
        private System.Windows.Forms.Label label_kaiping_1;
        /// <summary>
        /// Open/close selector for futures. Its designer data source seeds the shared kaiping
        /// caches, and GlobalFunctions.InitComboBoxKaiPing rebinds it per instrument.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_KaiPing_Buy;
    }
}
