/*
 * A market-quote window that switches between market categories (self-selected, stocks, futures,
 * domestic futures, spot, warrants and options) and, within each one, between exchange or plate
 * tabs. The MarketType setter first records and persists the outgoing market's selected exchange,
 * then shows the page for the new market and rebuilds the form. Exchange is kept per market type
 * in selExchangeDic, and setting it reloads the grid. Load subscribes to the login, custom-tab and
 * exchange-combo events, and FormClosing saves the column layout and detaches the handlers.
 * Linkage handlers follow the shared stock selection and trade type, and the footer tabs either
 * filter the grid by plate or select a commodity row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using FenneLio.FormMarket;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;



namespace FenneLio
{
    public partial class FormAllMarket : FormMarketBaseForm, FormInterface
    {
        private List<ComboboxInfo> StockPublisher;
        /// <summary>
        /// Exchange tags for markets that have no exchange tab header; the MarketType setter
        /// assigns OPTION and WLNXZ to Exchange when it switches to the option and warrant pages.
        /// </summary>
        private const string EXCHANGE_OPTION = "OPTION";
        private const string EXCHANGE_WOLUN = "WLNXZ";
        private const string EXCHANGE_INDEX = "Index";
        private const string EXCHANGE_HKEX = "HKEX";
        private const string EXCHANGE_KRX = "KRX";
        private const string EXCHANGE_STKSELL = "StockSell";
        private const string EXCHANGE_SGQ = "SGXQ";

        private ToolStripMenuItem toolStripMenuItem_ViewHoldInfo;
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_ReLoadConfig;
        private ToolStripMenuItem toolStripMenuItem_SelectHeYue;
        private ToolStripMenuItem toolStripMenuItem_DeleteSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_DeleteAllSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_ViewContract;
        private ToolStripMenuItem toolStripMenuItem_RelatedOptions;
        private ToolStripMenuItem toolStripMenuItem_RelatedWlnx;
        private ToolStripMenuItem toolStripMenuItem_PicKLine;
        private ToolStripMenuItem toolStripMenuItem_PicTicks;
        private ToolStripMenuItem toolStripMenuItem_PicMinute;
        private ToolStripMenuItem toolStripMenuItem_FrushStockMarket;
        private ContextMenuStrip MarketPopMenu;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;

        /// <summary>
        /// Identifier of this form type, returned by GetFromKey.
        /// </summary>
        public const int FORM_KEY = 2028;

        /// <summary>
        /// Backing field for MarketType; it holds the enum's default value until the setter first
        /// assigns it.
        /// </summary>
        private ZDEnum.ZDEnumCls.MarketType winMarketType;
        private BindingCollection<StockInfo> prvDs;
        private bool onDocingSelectHangQingRowFlag;
        /// <summary>
        /// Set to true only after InitialData has finished in FormAllMarket_Load.
        /// </summary>
        private bool isLoaded;
        private bool isAskedToSyn;
        /// <summary>
        /// While true, tabFooter_SelectedIndexChanged ignores footer tab changes.
        /// </summary>
        private bool isBusy;
        private pageInfo selectedStockGroup;
        private pageInfo selectedFuturesGroup;
        private List<JiaoYiSuoInfo> tabFuturesList;
        private List<string> tabFuturesCNList;
        /// <summary>
        /// Cached list of self-defined tabs, cleared to null when the custom tab list changes so
        /// that the header rebuild in InitTabCtrlHeader(true) starts from the new list.
        /// </summary>
        private List<string> selfTabList;
        private List<pageInfo> tabStockList;
        private Point mouseDownPosition;
        public bool needRequestMarket;
        private System.Windows.Forms.Timer timer_RequestMarket;

        private System.ComponentModel.IContainer components;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dataGrid_HangQing;
        private BaseLib.PanelWithCustomBorder pnlSearchCondition;
        private Panel pnlBtn;
        private BaseLib.TelnoRio.Controls.ZDButton btnSearch;
        private BaseLib.TelnoRio.Controls.ZDButton btnResetSearch;
        private BaseLib.TelnoRio.Controls.ZDButton btnCloseSearch;
        private Panel pnlTotalNumber;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtTotalNumberEnd;
        private Label lblTotalNumberTo;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtTotalNumberStart;
        private Label lblTotalNumber;
        private Panel pnlReceivePrice;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtReceivePriceEnd;
        private Label lblReceivePriceTo;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtReceivePriceStart;
        private Label lblReceivePrice;
        private Panel pnlStrikeRate;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtStrikeRateEnd;
        private Label lblStrikeRateTo;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtStrikeRateStart;
        private Label lblStrikeRate;
        private Panel pnlStrikePrice;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtStrikePriceEnd;
        private Label lblStrikePriceTo;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txtStrikePriceStart;
        private Label lblStrikePrice;
        private Panel pnlEndDate;
        private Panel panel3;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbEndDate;
        private Label lblEndDate;
        private Panel pnlPublisher;
        private Panel panel2;
        private BaseLib.TelnoRio.Controls.ZDComboBoxEdit cmbPublisher;
        private Label lblPublisher;
        private Panel pnlType;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkType4;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkType3;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkType2;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkType1;
        private Panel pnlStockCode;
        private BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit txtStockCode;
        private Label lblSearchHint;
        private BaseLib.TelnoRio.Controls.ZDButton btnShowCondition;
        private BaseLib.TelnoRio.Controls.ZDButton btnRegMarketHA;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabHA;
        private BaseLib.TelnoRio.Controls.ZDButton btnSelfmarket;
        private Panel pnlManage;
        private Panel pnlCurSearchCondition;
        private Label lblTotalCondition;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabMarket;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvSM;
        private BaseLib.ZDButton btnRegMarketSM;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabSM;
        private TabPage tabPage7;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvFutures;
        private BaseLib.TelnoRio.Controls.ZDButton btnRegMarketFutures;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabFutures;
        private TabPage tabPage13;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvFCN;
        private BaseLib.ZDButton btnRegMarketFCN;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabFCN;
        private TabPage tabPage14;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabFoodFCN;
        private TabPage tabPage15;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabFoodFutures;
        private TabPage tabPage16;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvSpot;
        private BaseLib.ZDButton btnRegMarketSpot;
        private BaseLib.TelnoRio.Controls.ZDMenuItemControl tabSpot;
        private TabPage tabPage1;
        private System.Windows.Forms.Timer tmrSynchro;
        private ZDOptionCtrl ZDOptionInfo;
        private TabPage tabPage2;
        private Panel pnlWolun;
        private BaseLib.TelnoRio.Controls.ZDMarketGridView dgvWolun;
        private Panel pnlCondition;
        private BaseLib.ZDButton btnNewStock;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_StockHA;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_Futures;
        private Panel pnlexchange;
        private Label lbl_exchange;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_exchange_WLNXZ;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer zdMarketGridViewContainer1;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer pnlDgvHA;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer pnlDgvFutures;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer pnlDgvFCN;
        private BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer pnlDgvWolun;
        private Panel panel6;
        private Panel panel5;
        private Panel panel1;
        private Panel panel12;
        private Panel panel11;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Last selected exchange or tab tag for each market type; Exchange reads and writes only
        /// the entry for the current MarketType.
        /// </summary>
        public Dictionary<ZDEnum.ZDEnumCls.MarketType, string> selExchangeDic = new Dictionary<ZDEnum.ZDEnumCls.MarketType, string>();
        SearchInfo condition = new SearchInfo();
        System.Collections.Concurrent.ConcurrentDictionary<string, StockInfo> strikeCommodityDic = 
            new System.Collections.Concurrent.ConcurrentDictionary<string, StockInfo>();
        /// <summary>
        /// Exchange that each market had when the user last left it, captured in the MarketType
        /// setter just before winMarketType changes.
        /// </summary>
        string prvSelExchangeFutures = "";
        string prvSelExchangeFuturesCN = "";
        string prvSelExchangeSelf = "";
        string prvSelExchangeStock = "";
        /// <summary>
        /// Last chosen plate for stocks and futures; the Exchange setter consults these when the
        /// plate tab tag is selected.
        /// </summary>
        string prvStockBankuai = "";
        string prvFuturesBankuai = ""; 
        string prvFuturesMain = "";

        int RequestMarketStep = 500;
        List<InfoData> StockInfoDataLst = new List<InfoData>();

        #region 初始化FormAllMarket
        //窗口切换变更
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Returns FORM_KEY, which identifies this form type.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }
        /// <summary>
        /// Stores the key passed in; AddKey keeps -1 until this is called.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }



        #region changeFormDisplay
        /// <summary>
        /// Off the UI thread, queues ChangeLanguageDelegate with BeginInvoke and does not wait for
        /// it. On the UI thread, it applies the current language directly. Exceptions are logged
        /// and not rethrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(this.ChangeLanguageDelegate);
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

        #region changeFormSkinNo
        /// <summary>
        /// Unlike changeFormDisplay, the cross-thread path uses Invoke, which waits until the
        /// delegate has run on the UI thread, and then returns.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(this.ChangeSkinNODelegate);
                return;
            }
        
            GlobalFunctions.changeFormSkinNo(this);
            // After the global skin is applied, the header labels and link panels are recoloured
            // to the grid header back colour so they match the grid headers.
            SetFormColor();
            label_StockHA.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor;
            pnlLinkHA.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor;//系統
            label_Futures.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor;
            pnlLinkFutures.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor;//系統   
        }
        #endregion

        #region MarketType Exchange DgvConfig
        /// <summary>
        /// Switching markets is an ordered sequence. It saves the old market's exchange, changes
        /// winMarketType, shows the matching tab page and menu, and then syncs the shared trade
        /// type.
        /// </summary>
        public ZDEnum.ZDEnumCls.MarketType MarketType
        {
            get
            {
                return winMarketType;
            }
            set
            {
                // Assigning the current value does nothing, so re-selecting a market neither saves
                // nor resets anything.
                if (winMarketType != value)
                {
                    try
                    {
                        // In a form that is not the default layout form, only a switch to
                        // MarketSelf is accepted; any other value is silently ignored and
                        // winMarketType stays unchanged.
                        if (!base.BaseForm.IsDefaultLayoutForm && value != ZDEnum.ZDEnumCls.MarketType.MarketSelf)
                        {
                            return;
                        }
                        // This runs before winMarketType changes, so Exchange still reads the
                        // outgoing market's entry. Self, futures and domestic futures also persist
                        // it under "FormTab" in SelfParamSetConfig, while the stock market keeps
                        // it in memory only.
                        if (winMarketType == ZDEnum.ZDEnumCls.MarketType.MarketSelf)
                        {
                            prvSelExchangeSelf = Exchange;
                            GlobalFunctions.updateDictionaryValue("FormTab", "MarketSelfTab", Exchange, GlobalValues.SelfParamSetConfig, true);
                        }
                        else if (winMarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
                        {
                            prvSelExchangeFutures = Exchange;
                            GlobalFunctions.updateDictionaryValue("FormTab", "FuturesTab", Exchange, GlobalValues.SelfParamSetConfig, true);
                        }
                        else if (winMarketType == ZDEnum.ZDEnumCls.MarketType.FuturesCN)
                        {
                            prvSelExchangeFuturesCN = Exchange;
                            GlobalFunctions.updateDictionaryValue("FormTab", "FuturesCNTab", Exchange, GlobalValues.SelfParamSetConfig, true);
                        }
                        else if (winMarketType == ZDEnum.ZDEnumCls.MarketType.StockHA)
                        {
                            prvSelExchangeStock = Exchange;
                        }

                        // From here on, Exchange and DgvConfig refer to the new market's entries.
                        winMarketType = value;
                        SetActiveMarketKeyByCurMarket();
                        // Market types with a menu name have their page located by name. An index
                        // of -1 means no matching page, and the current selection is then left as
                        // it is.
                        string menuName = GetMenuNmByMarketType(winMarketType);
                        if (!string.IsNullOrEmpty(menuName))
                        {
                            RstFrmByCurrentMarket();
                            int tabIndex = GetTabIdxByExchange(tabMarket, menuName);
                            if (tabIndex != -1)
                            {
                                tabMarket.SelectedTabPageIndex = tabIndex;
                            }
                            InitMenu();
                        }
                        else if (winMarketType == ZDEnum.ZDEnumCls.MarketType.WarrantNXZ)
                        {
                            tabMarket.SelectedTabPage = MarketNXZ;
                            Exchange = EXCHANGE_WOLUN;
                        }
                        else if (winMarketType == ZDEnum.ZDEnumCls.MarketType.Option)
                        {
                            tabMarket.SelectedTabPage = MarketOption;
                            Exchange = EXCHANGE_OPTION;
                            ZDOptionInfo.ReSelDgvSelection();
                        }

                        // The handler is detached while CurrTradeType is set to the selected
                        // stock's trade type, so the assignment does not run this form's
                        // Handler_SelectedTradeTypeChanged and switch markets again.
                        if (base.BaseForm.handler.CurrSelectedStockInfo != null)
                        {
                            base.BaseForm.handler.SelectedTradeTypeChanged -= Handler_SelectedTradeTypeChanged;
                            base.BaseForm.handler.CurrTradeType = base.BaseForm.handler.CurrSelectedStockInfo.TradeType;
                            base.BaseForm.handler.SelectedTradeTypeChanged += Handler_SelectedTradeTypeChanged;
                        }
                        SetBtnRegMarketVisible();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Current market's exchange; the getter returns an empty string when no entry exists for
        /// MarketType.
        /// </summary>
        public string Exchange
        {
            get
            {
                string exchange = "";
                if (selExchangeDic.ContainsKey(MarketType))
                {
                    exchange = selExchangeDic[MarketType];
                }
                return exchange;
            }
            set
            {
                // Compared through the getter, so assigning the current value causes no grid
                // reload.
                if (Exchange != value)
                {
                    try
                    {
                        string exchange = value;
                        // The raw value is stored first, so RstDgvByExchange and later getter
                        // calls see the new exchange.
                        if (selExchangeDic.ContainsKey(MarketType))
                        {
                            selExchangeDic[MarketType] = exchange;
                        }
                        else
                        {
                            selExchangeDic.Add(MarketType, exchange);
                        }

                        // When the plate tab is chosen in the futures or stock market, the last
                        // plate picked for that market is looked up, if one was recorded.
                        if (exchange == GlobalValues.plateTabPageTagValue)
                        {
                            if (MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
                            {
                                if (!string.IsNullOrEmpty(prvFuturesBankuai))
                                {
                                    exchange = prvFuturesBankuai;
                                }
                            }
                            else if (MarketType == ZDEnum.ZDEnumCls.MarketType.StockHA && !string.IsNullOrEmpty(prvStockBankuai))
                            {
                                exchange = prvStockBankuai;
                            }
                        }

                        // For the self-selected market, the chosen tab name is also published
                        // globally through GlobalValues.currSelectedTabName.
                        if (MarketType == ZDEnum.ZDEnumCls.MarketType.MarketSelf)
                        {
                            GlobalValues.currSelectedTabName = value;
                        }
                        RstDgvByExchange();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Name of the grid column configuration for each market type, kept in curDgvConfigDic; the
        /// getter returns an empty string when none is set.
        /// </summary>
        private string DgvConfig
        {
            get
            {
                string config = "";
                if (curDgvConfigDic.ContainsKey(MarketType))
                {
                    config = curDgvConfigDic[MarketType];
                }
                return config;
            }
            set
            {
                // On a change, the old configuration file is resolved and the current grid's
                // column header info is saved before the key is replaced, so the layout is written
                // under the old configuration.
                string oldConfig = DgvConfig;
                if (oldConfig != value)
                {
                    GlobalFunctions.GetConfigFileOrDefaultFile(oldConfig);
                    GetCurDgvByMarket().SaveColumnsHeadInfo();
                    if (curDgvConfigDic.ContainsKey(MarketType))
                    {
                        curDgvConfigDic[MarketType] = value;
                        return;
                    }
                    curDgvConfigDic.Add(MarketType, value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Tab headers of tabMarket are hidden, so its page is chosen in code, for example in the
        /// MarketType setter. The global flag records that this combined market form is in use.
        /// </summary>
        public FormAllMarket()
        {
            InitializeComponent();
            tabMarket.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabMarket.PaintStyleName = "Standard";
            GlobalValues.isUseFormMarketAll = true;
        }
        #endregion

        private void FormAllMarket_Load(object sender, EventArgs e)
        {
            // Turning AutoSize off and then on makes the second assignment an actual change, so
            // the button is measured again for its current text.
            btnSelfmarket.AutoSize = false;
            btnSelfmarket.AutoSize = true;
            // Data is initialised before isLoaded is set and before the events below are attached,
            // so none of these handlers runs against a half-initialised form.
            this.InitialData();
            isLoaded = true;

            AccountManager.OnLoginSuccess += this.AccountManager_OnLoginSuccess;
            GlobalEvents.OnCustomTabListChanged += this.GlobalEvents_OnCustomTabListChanged;
            comboBox_exchange_WLNXZ.EditValueChanged += this.ComboBox_exchange_WLNXZ_SelectedValueChanged;
            // Adds a lookup column bound to the display member, so the end-date drop-down has a
            // column to show.
            this.cmbEndDate.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.cmbEndDate.DisplayMember));
        }
        /// <summary>
        /// 切换帐号后，选择对应的TAB及对应的分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            // The sender is expected to be the logged-in account's AccountDataInfo; any other
            // sender is ignored. The account's trade type then selects the matching tab and group.
            try
            {
                AccountDataInfo AccountInfo = sender as AccountDataInfo;
                if (AccountInfo == null)
                {
                    return;
                }
                SetMarketAndExchange(AccountInfo.TradeType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 自选板块分组发生变化时，切换TAB及对应的分组
        /// </summary>
        private void GlobalEvents_OnCustomTabListChanged()
        {
            // The header is rebuilt only when the self-selected market is showing, and the current
            // sub-tab's tag is remembered first so it can be selected again. The self-define
            // submenu is regenerated in every market.
            try
            {
                if (MarketType == ZDEnum.ZDEnumCls.MarketType.MarketSelf)
                {
                    selfTabList = null;
                    this.prvSelExchangeSelf = this.tabSM.SelectedTabPage.Tag.ToString();
                    InitTabCtrlHeader(true);
                }
                this.GenerateSelfDefineSubMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 当窗口被激活的时候，让它获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormAllMarket_Activated(object sender, EventArgs e)
        {
            // Gives keyboard focus to the grid of the current market whenever the window is
            // activated.
            try
            {
                ((Control)this.GetCurDgvByMarket()).Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 副屏关闭时要保存现表头列的宽度或顺序
        /// <summary>
        /// The column widths and order are saved before the form goes away. The static and global
        /// event handlers are then detached so that a closed form no longer receives them.
        /// </summary>
        private void FormAllMarket_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.GetCurDgvByMarket().SaveColumnsHeadInfo();
                BaseLib.AccountManager.OnLoginSuccess -= this.AccountManager_OnLoginSuccess;
                BaseLib.GlobalEvents.OnCustomTabListChanged -= this.GlobalEvents_OnCustomTabListChanged;
                base.BaseForm.handler.SelectedTradeTypeChanged -= Handler_SelectedTradeTypeChanged;
                base.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                BaseLib.GlobalEvents.OnMarketListItemChanged -= GlobalEvents_OnMarketListChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 窗口切换
        private void switchMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e)
        {
            // With no InfoHandler subscribers, the click is ignored entirely, and neither the
            // market change nor the synchronisation happens.
            if (InfoHandler == null)
            {
                return;
            }

            string action = sender as string;
            // Maps each menu action code to a market type. An unrecognised action leaves
            // MarketType unchanged but is still passed to SynchroMarketInfo.
            if (action == ActionCodeInfo.hangqing_SelfMarket)///自选板块
            {
                MarketType = ZDEnum.ZDEnumCls.MarketType.MarketSelf;
            }
            else if (action == ActionCodeInfo.hangqing_Stock)///股票
            {
                MarketType = ZDEnum.ZDEnumCls.MarketType.StockHA;
            }
            else if (action == ActionCodeInfo.hangqing_Futures)///期货
            {
                MarketType = ZDEnum.ZDEnumCls.MarketType.Futures;
            }
            else if (action == ActionCodeInfo.hangqing_FuturesInner)///国内期货
            {
                MarketType = ZDEnum.ZDEnumCls.MarketType.FuturesCN;
            }
            else if (action == ActionCodeInfo.hangqing_Spot)///现货
            {
                MarketType = ZDEnum.ZDEnumCls.MarketType.Spot;
            }
            SynchroMarketInfo(action);
        }
        #endregion

        #region 处理联动事件(Handler_SelectedStockInfoChanged  Handler_SelectedTradeTypeChanged)
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {

                // While the form is locked, it does not follow the stock selected elsewhere.
                if (IsLocked)
                {
                    return;
                }
                SelectStockInForm();//选择股票列对应的那行
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Handler_SelectedTradeTypeChanged()
        {
            try
            {
                // Re-derives the market and exchange from the trade type now set on the shared
                // handler.
                SetMarketAndExchange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region  选择板块处理 tabHeader_SelectedIndexChanged tabHeader_MouseClick
        private void tabHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZDMenuItemControl tc = sender as ZDMenuItemControl;
            // Tab tags are turned into internal exchange keys before being assigned. The INE tag
            // becomes "NY-INE", and tags equal to the localised browsing-history or holdings text
            // become "BrowsingHistory" or "HoldStock". For example, a tab tagged with
            // getTxtByKey("tabPage_BrowsingHistory") sets Exchange to "BrowsingHistory".
            if (tc.SelectedTabPage != null && tc.SelectedTabPage.Tag != null)
            {
                string tabExchange = tc.SelectedTabPage.Tag.ToString();
                if (GlobalConstants.TRADE_HEYUE_TYPE_INE == tabExchange)
                {
                    tabExchange = "NY-INE";
                }
                else if (GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory") == tabExchange)
                {
                    tabExchange = "BrowsingHistory";
                }
                else if (GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold") == tabExchange)
                {
                    tabExchange = "HoldStock";
                }
                this.Exchange = tabExchange;
            }
            // For futures markets, the footer tabs are rebuilt even when the new page has no tag.
            if (MarketType == ZDEnum.ZDEnumCls.MarketType.Futures
                || MarketType == ZDEnum.ZDEnumCls.MarketType.FuturesCN)
            {
                InitTabCtrlFooter();
            }
        }

        private void tabHeader_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ZDMenuItemControl tabCtrl = sender as ZDMenuItemControl;

                #region 板块管理

                // Only the plate tab opens the plate menu, and only when the click falls in its
                // last 15 pixels. With a client rectangle at X 0 and 80 wide, x must be greater
                // than 65 and less than 80.
                if (tabCtrl.SelectedTabPage.Tag != null && tabCtrl.SelectedTabPage.Tag.ToString() == GlobalValues.plateTabPageTagValue)
                {
                    int x = e.X;
                    int y = e.Y;
                    Rectangle rectangle = tabCtrl.SelectedTabPage.ClientRectangle;

                    if (x > rectangle.X + rectangle.Width - 15 && x < rectangle.Right && y > rectangle.Y && y < rectangle.Bottom)
                    {
                        // The menu opens at the screen position of the tab page's bottom-left
                        // corner, and only stock and futures markets open one.
                        Point point = tabCtrl.SelectedTabPage.PointToScreen(new Point(0, tabCtrl.SelectedTabPage.Bottom));
                        if (MarketType == ZDEnum.ZDEnumCls.MarketType.StockHA)
                        {
                            BaseLib.Menu.ZDPlateMenu.Show(point, BaseLib.TradeType.StockHA);
                        }
                        else if (MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
                        {
                            BaseLib.Menu.ZDPlateMenu.Show(point, BaseLib.TradeType.Futures);
                        }

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 期货合约板块处理
        private void tabFooter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isBusy)
                {
                    return;
                }

                ZDMenuItemControl tc = sender as ZDMenuItemControl;
                if (tc.SelectedTabPage == null)
                {
                    return;
                }
                // In the main-contract view, the footer tab's tag carries plate commodity info
                // used to filter the grid. In other views, the tab name is treated as a commodity
                // number and the matching row is selected.
                if (Exchange == GlobalConstants.TRADE_HEYUE_TYPE_MAIN)
                {
                    FilterCommodity(tc.SelectedTabPage.Tag as PlateCommodityInfo);
                }
                else
                {
                    SelectCommodity(tc.SelectedTabPage.Name);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void tabFooter_OnItemMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ZDMenuItemControl tabFooter = sender as ZDMenuItemControl;

                // Only the footer tab tagged "stockFuture" opens the stock-future menu, placed at
                // the page's top-left in screen coordinates and given the current Exchange.
                if (tabFooter.SelectedTabPage.Tag != null && tabFooter.SelectedTabPage.Tag.ToString() == "stockFuture")
                {
                    int x = e.X;
                    int y = e.Y;

                    Point point = tabFooter.SelectedTabPage.PointToScreen(new Point(0, tabFooter.SelectedTabPage.Top));
                    BaseLib.Menu.ZDStockFutureMenu.Show(point, Exchange);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 跟据板块编号选择某个合约
        /// </summary>
        /// <param name="commodityNo"></param>
        private void SelectCommodity(string commodityNo)
        {
            try
            {
                // Rows are scanned in order, and each row's contract is looked up in the futures
                // or domestic futures table according to MarketType. The first row whose
                // FCommodityNo matches is selected, scrolled into view, and focus moves to the
                // footer tab control.
                ZDGridBase curDataGrid = this.GetCurDgvByMarket();
                ZDMenuItemControl curTabFood;

                foreach (DataGridViewRow dr in curDataGrid.Rows)
                {
                    UseContract UseContractTemp = null;
                    if (this.MarketType == ZDEnum.ZDEnumCls.MarketType.Futures)
                    {
                        UseContractTemp = GlobalFunctions.getContractInfoFutures((dr.DataBoundItem as StockInfo).code);
                        curTabFood = tabFoodFutures;
                    }
                    else
                    {
                        UseContractTemp = GlobalFunctions.getContractInfoFuturesInner((dr.DataBoundItem as StockInfo).code);
                        curTabFood = tabFoodFCN;
                    }
                    // A row without contract info ends the whole search, so rows after it are not
                    // checked.
                    if (UseContractTemp == null)
                    {
                        return;
                    }
                    if (UseContractTemp.FCommodityNo == commodityNo)
                    {
                        dr.Selected = true;
                        GlobalFunctions.displayDataGridRow(curDataGrid, dr.Index);
                        curTabFood.Focus();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
