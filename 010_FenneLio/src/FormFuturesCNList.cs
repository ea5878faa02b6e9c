/*
 * Shows a quote list for domestic futures, with one tab per exchange and the grid bound to the
 * shared DataGridInfo for the selected exchange code, plus a second tab strip that jumps to a
 * commodity inside that exchange. Scrolling, resizing and switching tabs recompute the window of
 * visible rows, mark those StockInfo items with needFreshFlag, and either send a MARKET01 request
 * through InfoHandler at once or queue one. A 500 ms timer, created by the first initFormData
 * call, turns queued requests into at most one send per tick. Selection changes publish the chosen
 * contract to linked windows through GlobalValues and InfoHandler, and SendInfoToFrom moves the
 * selection to a contract chosen in another window. The context menu toggles the hold panel and
 * the ten-level view, adds contracts to self-defined groups, switches styles and opens charts, all
 * by raising InfoData through InfoHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;


namespace FenneLio
{
    public partial class FormFuturesCNList : DummyDoc, FormInterface,SynchroMarketInterface
    {
        #region contextMenu
        #region View
        /// <summary>
        /// Context menu items are created in initContentMenu, not in the designer part. They stay
        /// null until initDataGridView has run during Load, so code that reads them before Load has
        /// to expect null.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewHoldInfo;
        private ToolStripMenuItem toolStripMenuItem_ViewFiveMarket;
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_SetStyle;
        private ToolStripMenuItem toolStripMenuItem_StyleHei;
        private ToolStripMenuItem toolStripMenuItem_StyleBai;
        private ToolStripMenuItem toolStripMenuItem_StyleLv;
        private ToolStripMenuItem toolStripMenuItem_StyleHui;
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private ToolStripMenuItem toolStripMenuItem_PicKLine;
        private ToolStripMenuItem toolStripMenuItem_PicTicks;
        private ToolStripMenuItem toolStripMenuItem_PicMinute;
        /// <summary>
        /// Assigned a ZDContextMenuStrip in initContentMenu and attached to the quote grid as its
        /// ContextMenuStrip, so the menu opens only over the grid.
        /// </summary>
        private ContextMenuStrip MarketPopMenu;
        
        #endregion
        #endregion
        #region Property

        /// <summary>
        /// 当前用户授权登录的客户端类型
        /// </summary>
        public const string userType = "4";

        /// <summary>
        /// Interval in milliseconds for timer_RequestMarket. At 500, queued market requests go out
        /// at most twice a second, however many scroll events set needRequestMarket in between.
        /// </summary>
        private int RequestMarketStep = 500;

        /// <summary>
        /// 当前合约号
        /// </summary>
        public string currContractCode = "";

        /// <summary>
        /// 当前交易所代码
        /// </summary>
        public string currExchangeCode = "";

        /// <summary>
        /// 当前选中合约列表号
        /// </summary>
        public int currSelectedContract = -1;

        /// <summary>
        /// 是否滚动行情拥有的标志位，因为滚动行情改变了选中行引起的行情请求
        /// 用这个变量屏蔽
        /// </summary>
        public bool scrollChangeFlag = false;

        /// <summary>
        /// 是否需要请求行情
        /// </summary>
        public bool needRequestMarket = false;

        /// <summary>
        /// Sale-side depth grid. initFiveMarketSale configures it, and initPopupListSale binds it
        /// to popUpListSale, which has five rows and three visible columns.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();

        /// <summary>
        /// Buy-side counterpart of fiveMarketSale. It is configured by initFiveMarketBuy and bound
        /// to popUpListBuy by initPopupListBuy.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();

        /// <summary>
        /// Created only once, by TaskRequestMarket. It stays null until the first initFormData
        /// call, which comes from WindowActived or from a 1038 message.
        /// </summary>
        private System.Windows.Forms.Timer timer_RequestMarket = null;

        /// <summary>
        /// Fore colour for the buy-side depth cells. initFiveMarketBuy uses it in the cell styles,
        /// and DataGridView_FiveMarketBuy_CellFormatting applies it again to each cell.
        /// </summary>
        private Color buyColor = Color.Green;

        /// <summary>
        /// Fore colour for the sale-side depth cells, used by the sale grid in the same way
        /// buyColor is used by the buy grid.
        /// </summary>
        private Color saleColor = Color.Red;

        /// <summary>
        /// Rows bound to fiveMarketSale. initPopupListSale replaces the whole list, and
        /// updatePopupList overwrites price and quantity in place. Index 0 holds the fifth sale
        /// level and index 4 the first.
        /// </summary>
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();

        /// <summary>
        /// Rows bound to fiveMarketBuy. Index 0 holds the first buy level and index 4 the fifth,
        /// the reverse of the sale list.
        /// </summary>
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();

        /// <summary>
        /// A BaseLib.Menu.SetSkinMenu, built in initContentMenu from this form and the InfoHandler
        /// delegate as it is at that moment.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_SetSkin;

        /// <summary>
        /// Its Checked state mirrors GlobalValues.showTenMarket. initData sets it, its Click
        /// handler writes it back to the global flag, and viewTenMarket sets it from outside.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        /// <summary>
        /// The main quote grid. The field is declared in this part of the class, while
        /// InitializeComponent in the designer part creates it, docks it and wires its designer
        /// events.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dataGrid_HangQing;

        /// <summary>
        /// Menu item whose Click re-fits the quote grid's column widths through
        /// GlobalFunctions.ChangeGridViewColumnWidth.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;

        /// <summary>
        /// Returns the StockInfo bound to the first selected grid row, or null when no row is
        /// selected.
        /// </summary>
        public StockInfo CurrentMarketInfo
        {
            get { 
                if (this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    return (StockInfo)this.dataGrid_HangQing.SelectedRows[0].DataBoundItem;
                }
                return null;
            }
        }
        /// <summary>
        /// 外部设置数据
        /// </summary>
        public void initAllData()
        {
        }

        /// <summary>
        /// Backing field for winBackImage. The setter compares the new value with it by reference,
        /// so assigning the same image again does not trigger a redraw.
        /// </summary>
        private Image WinBackImage = null;
        /// <summary>
        /// 背景图片
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Assigning the same image again returns here, so changeFormBackGround runs only
                // when the image actually changes.
                if (WinBackImage == value)
                    return;
                WinBackImage = value;
                // The background is applied right away. Because the constructor assigns
                // GlobalValues.background, the form is repainted during construction.
                changeFormBackGround();
            }
        }
        /// <summary>
        /// 改变背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Background changes may come from a non-UI thread. Invoke blocks the caller until the
            // UI thread has applied the change through GlobalFunctions.changeFormBackGround.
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
        #endregion

        #region override DummyDoc functions
        /// <summary>
        /// Attaches the grid and exchange-tab handlers. These include the exchange tab's
        /// SelectedIndexChanged, which rebinds the grid, and CellDoubleClick and
        /// ColumnWidthChanged, which the designer part does not wire.
        /// </summary>
        public override void addFormControlEvent()
        {
            try
            {
                // isFormControlEventAdded makes repeated calls return early. Without it, each call
                // would attach every handler again, and each event would then run its handler once
                // per attachment.
                if (isFormControlEventAdded)
                {
                    return;
                }
                this.dataGrid_HangQing.CellClick += new DataGridViewCellEventHandler(DataGridView_Market_CellClick);
                this.dataGrid_HangQing.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_Market_CellDoubleClick);
                this.dataGrid_HangQing.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_Market_CellFormatting);
                this.dataGrid_HangQing.Scroll += new ScrollEventHandler(DataGridView_Market_Scroll);
                this.dataGrid_HangQing.SelectionChanged += new EventHandler(DataGridView_Market_SelectionChanged);
                this.dataGrid_HangQing.SizeChanged += new EventHandler(DataGridView_Market_SizeChanged);
                this.dataGrid_HangQing.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGrid_HangQing_ColumnWidthChanged);
                this.tabControl_HangQing.SelectedIndexChanged += new EventHandler(tabControl_HangQing_SelectedIndexChanged);
                // Set only after every attachment in the block has succeeded.
                isFormControlEventAdded = true; 
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
        /// <summary>
        /// The key this form registers under. GetFromKey returns it, the column dialog receives it,
        /// and it is stored in GlobalValues.activedMarketFormKey. It is also reused as the InfoType
        /// of the style broadcast, which SendInfoToFrom answers by restyling the grid.
        /// </summary>
        public const int FORM_KEY = 2012;
        /// <summary>
        /// Key handed in through setAddKey and passed to GlobalFunctions.RemoveForm when the form
        /// closes. It is -1 until set.
        /// </summary>
        public int AddKey = -1;
        public FormFuturesCNList()
        {
            try
            {
                // InitializeComponent must run first, because the background setter below repaints
                // the controls it creates.
                this.InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Called from Load. Publishes this form globally, builds the exchange tabs and grid
        /// columns, restores the last exchange tab, and sets up the hold panel and menu states.
        /// </summary>
        public void initData()
        {
            try
            {
                // Registered first, so code that reaches GlobalValues.FormFuturesCNMarketList
                // finds this instance. FormClosing sets it back to null.
                GlobalValues.FormFuturesCNMarketList = this;
                // The tabs must exist before the saved exchange code below can be matched against
                // their Names.
                initTabControl_HangQing();
                initDataGridView();
                // The saved value is the exchange tab Text that FormClosing writes. Exchange tabs
                // use the exchange code for both Name and Text, so the saved value matches a tab
                // Name here.
                string fName = GlobalFunctions.getIniValueFromDic("FormTab", "FuturesCNTab", GlobalValues.SelfParamSetConfig);
                // When nothing is saved, SHFE is chosen. A saved code that matches no tab leaves
                // the tab control on whatever tab it already has.
                if (fName == "")
                {
                    currExchangeCode = "SHFE";
                }
                else
                {
                    currExchangeCode = fName;
                }
                
                // Setting SelectedTab to a different tab raises SelectedIndexChanged. Once
                // addFormControlEvent's handler is attached, that rebinds the grid to the
                // exchange's data.
                foreach (TabPage tabPage in tabControl_HangQing.TabPages)
                {
                    if (tabPage.Name == currExchangeCode)
                    {
                        this.tabControl_HangQing.SelectedTab = tabPage;
                        break;
                    }
                }
                // Only the menu check is set here. The ten-level view itself is driven by
                // showFiveMarket.
                if (GlobalValues.showTenMarket)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = true;
                }
                // The hold control's StatusChanged keeps the panel, the splitter and the menu
                // check in step with ZDHoldInfoControl.IsShow.
                zdHoldInfoControl1.StatusChanged += new EventHandler(ShowHoldInfo_StatusChanged);
                // Without CanUseHoldTotal, the panel stays hidden whatever IsShow says, and the
                // menu item that toggles it is hidden as well.
                if (GlobalValues.CanUseHoldTotal)
                    pnlHold.Visible = BaseLib.UITools.ZDHoldInfoControl.IsShow;
                else
                    pnlHold.Visible = false;
                toolStripMenuItem_ViewHoldInfo.Visible = GlobalValues.CanUseHoldTotal;
                // Set here rather than in the designer part, which leaves MouseWheelSwitch false
                // for both tab controls.
                this.tabCommondityName.MouseWheelSwitch = true;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                // Language changes may arrive off the UI thread. BeginInvoke queues
                // ChangeLanguageDelegate without waiting, unlike changeFormSkinNo, which uses a
                // blocking Invoke.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(this.ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Entry point for messages routed to this form. Most branches resolve the contract named
        /// in an order, a pending order, a hold, a fill or a self-selected entry, and move the grid
        /// selection to it. Exceptions are logged rather than passed back to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == 2006)
                {
                    StockInfo info = GlobalFunctions.getStockInfoFutures(obj.Info as MarketInfo);
                    if (info != null && info.code == currContractCode)
                    {
                        
                    }
                }
                else if (obj.InfoType == 1038)
                {
                    // Invoke runs initFormData on the UI thread and blocks the sender until it
                    // finishes. initFormData creates a Forms timer, which belongs on the UI
                    // thread.
                    this.Invoke(new Action(() =>
                    {
                        this.initFormData();
                    }));
                   
                }
                else if (obj.InfoType == InfoType.OrderList_Send_OrderInfo)
                {
                    // Each record carries a contract code and an exchange code. The lookup turns
                    // them into the StockInfo that SelectMarketByStockInfo then matches by code;
                    // an unknown pair gives null and is ignored.
                    BaseLib.Bean.WeiTuoInfo weiTuo = obj.Info as BaseLib.Bean.WeiTuoInfo;
                    StockInfo selectedStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weiTuo.code, weiTuo.jiaoyisuo_code);
                    if (selectedStock != null)
                    {
                        SelectMarketByStockInfo(selectedStock);
                    }
                }
                else if (obj.InfoType == InfoType.GuaDanList_Send_GuaDanInfo)
                {
                    BaseLib.Bean.GuaDanInfo guaDan = obj.Info as BaseLib.Bean.GuaDanInfo;
                    StockInfo selectedStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(guaDan.code, guaDan.jiaoyisuo_code);
                    if (selectedStock != null)
                    {
                        SelectMarketByStockInfo(selectedStock);
                    }
                }
                else if (obj.InfoType == InfoType.HoldList_Send_HoldInfo)
                {
                    BaseLib.Bean.HoldInfoInner holdInfo = obj.Info as BaseLib.Bean.HoldInfoInner;
                    StockInfo selectedStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(holdInfo.code, holdInfo.jiaoyisuo_code);
                    if (selectedStock != null)
                    {
                        SelectMarketByStockInfo(selectedStock);
                    }
                }
                else if (obj.InfoType == InfoType.FillList_Send_FillDetailInfo)
                {
                    BaseLib.Bean.ChengJiaoDetailInfo fillInfo = obj.Info as BaseLib.Bean.ChengJiaoDetailInfo;
                    StockInfo selectedStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(fillInfo.code, fillInfo.jiaoyisuo_code);
                    if (selectedStock != null)
                    {
                        SelectMarketByStockInfo(selectedStock);
                    }
                }
                else if (obj.InfoType == InfoType.SelfMarket_Send_StockInfo)
                {
                    // Self-selected market messages already carry a StockInfo, so no lookup by
                    // code and exchange is needed.
                    StockInfo selectedStock = obj.Info as StockInfo;
                    if (selectedStock != null)
                    {
                        SelectMarketByStockInfo(selectedStock);
                    }
                }
                else if (obj.InfoType == FORM_KEY)
                {
                    // FORM_KEY here is the style broadcast raised by the style menu items: the
                    // grid takes the new GlobalValues.DrabetorGe and is redrawn.
                    dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                    GlobalFunctions.refreshDataGrid(this.dataGrid_HangQing);
                    // A row-level DefaultCellStyle takes precedence over grid-wide styles. The
                    // selected row received its own colours in SelectionChanged, so it is
                    // recoloured here with the market row colours.
                    if (dataGrid_HangQing.Rows.Count > 0)
                    {
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Returns FORM_KEY, the value this form registers under for activation, synchronisation
        /// and the style broadcast.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stores the key that FormClosing later passes to GlobalFunctions.RemoveForm.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Single outgoing channel. Chart opening, style changes, market requests, synchronisation,
        /// ten-level toggling and switch-menu clicks are all raised through it with an InfoData
        /// payload.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Moves the grid selection according to type through the shared helper, and does nothing
        /// while data is loading.
        /// </summary>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {

                if (GlobalValues.IsLoadingDataFlag)
                    return;
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Selects the grid row whose StockInfo code equals stock.code, switching exchange tabs
        /// when the contract belongs to another exchange. Nothing happens while data is loading, or
        /// when the shown exchange has no DataGridInfo.
        /// </summary>
        public void SelectMarketByStockInfo(StockInfo stock)
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                    return;
                // hangqingInfoList holds one DataGridInfo per exchange code. The current one is
                // found through currExchangeCode.
                DataGridInfo currentInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == getExchangeNo());
                if (currentInfo != null)
                {
                    if (currentInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) == null)
                    {
                        // Tabs carry exchange codes in Tag, set by initTabControl_HangQing, so
                        // each tab's DataGridInfo can be found and searched for the code. The
                        // first tab whose exchange contains the code wins, in tab order.
                        for (int i = 0; i < this.tabControl_HangQing.TabPages.Count; i++)
                        {
                            string tmpExchangeNo = tabControl_HangQing.TabPages[i].Tag.ToString();
                            DataGridInfo templateInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == tmpExchangeNo);
                            if (templateInfo != null)
                            {
                                if (templateInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                                {
                                    // Changing the tab rebinds the grid through
                                    // tabControl_HangQing_SelectedIndexChanged, so the row scan
                                    // below runs over the new exchange's rows.
                                    this.tabControl_HangQing.SelectedTab = tabControl_HangQing.TabPages[i];
                                    foreach (DataGridViewRow row in this.dataGrid_HangQing.Rows)
                                    {
                                        // Matching is by code alone. The exchange is already fixed
                                        // by the tab chosen above.
                                        if ((row.DataBoundItem as StockInfo).code == stock.code)
                                        {
                                            row.Selected = true;
                                            GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The contract belongs to the exchange already shown, so only the row
                        // needs selecting.
                        foreach (DataGridViewRow row in this.dataGrid_HangQing.Rows)
                        {
                            if ((row.DataBoundItem as StockInfo).code == stock.code)
                            {
                                row.Selected = true;
                                GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Load is where data set-up happens. The constructor only builds controls and applies
        /// language and background.
        /// </summary>
        private void FormFuturesCNList_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        /// <summary>
        /// Off the UI thread, a blocking Invoke runs ChangeSkinNODelegate. On the UI thread, the
        /// general skin is applied first and then setFormColor's grid-specific colours on top.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                Invoke(this.ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                setFormColor();
            }
        }

        private void setFormColor()
        {
            try
            {
                // Resets the tab colours, re-applies the grid style and recolours the splitter. It
                // then asks BusinessFunction to refresh the style of every bound StockInfo before
                // repainting, so CellFormatting reads the new colours.
                tabControl_HangQing.ResetColor();
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                splitter1.BackColor = GlobalValues.MarketBackColor;
                // With no data bound yet, only the grid-level style changes.
                if (dataGrid_HangQing.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(dataGrid_HangQing.DataSource as BindingCollection<StockInfo>);
                }
                dataGrid_HangQing.Refresh();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// On closing, the form unregisters itself globally, saves the column layout and the chosen
        /// exchange tab, and then removes itself from the form registry by AddKey.
        /// </summary>
        private void FormFuturesCNList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体关闭操作");
                string saveHeadInfoFile = GlobalValues.ColumnDisplayFile_HangQing_FuturesCN;
                string needSaveHeadInfoFile = "";
                // The global references are cleared before the saves, and activedMarketFormKey is
                // reset to -1.
                GlobalValues.FormFuturesCNMarketList = null;
                GlobalValues.activedMarketFormKey = -1;
                // GetConfigFileOrDefaultFile resolves the file to save into, and it is passed to
                // the save call together with the configured file name.
                needSaveHeadInfoFile = GlobalFunctions.GetConfigFileOrDefaultFile(saveHeadInfoFile);

                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, needSaveHeadInfoFile, saveHeadInfoFile);
                // The Text saved here is the exchange code, because exchange tabs use it for Name
                // and Text. initData reads it back to reselect the tab.
                GlobalFunctions.updateDictionaryValue("FormTab", "FuturesCNTab", this.tabControl_HangQing.SelectedTab.Text, GlobalValues.SelfParamSetConfig, true);
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 初始化市场语言
        /// </summary>
        private void initTabControl_HangQing()
        {

            try
            {
                // A fixed 22-pixel strip with a negative top margin and zero tab padding keeps the
                // exchange tabs compact above the grid.
                this.tabControl_HangQing.Height = 22;
                this.tabControl_HangQing.Margin = new Padding(1, -8, 1, 0);

                this.tabControl_HangQing.Padding = new Point(0, 0);
                // The designer's placeholder pages are discarded, so only the exchanges added
                // below remain.
                this.tabControl_HangQing.TabPages.Clear();
                foreach (BaseLib.Bean.JiaoYiSuoInfo info in GlobalValues.ExchangeList)
                {
                    // Only exchanges that isInnerFuturesContract accepts get a tab, in
                    // ExchangeList order. With none accepted, the strip stays empty and
                    // SelectedTab is null.
                    if (GlobalFunctions.isInnerFuturesContract(info.code))
                    {
                        TabPage tabPage = new TabPage();

                        // Name, Text and Tag all hold the exchange code. Name is matched in
                        // initData and read in SelectionChanged, Tag in SelectMarketByStockInfo,
                        // and Text is saved on closing.
                        tabPage.Name = info.code;
                        tabPage.Text = info.code;
                        tabPage.Tag = info.code;
                        this.tabControl_HangQing.Controls.Add(tabPage);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 当自选市场切换后的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_HangQing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the grid when the exchange tab changes, recomputes the visible rows and
            // rebuilds the commodity tabs. sendMarketDataRequestMessage and WindowActived also
            // call it with null arguments to bind a grid that has no data source.
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体tabControl选择变动操作");

                if (tabControl_HangQing == null || tabControl_HangQing.SelectedTab == null)
                    return;
                // currExchangeCode is the only value getExchangeNo returns, so every later lookup
                // in this form follows the tab Name set here.
                currExchangeCode = tabControl_HangQing.SelectedTab.Name;
                string exchangeNo = getExchangeNo();
                DataGridInfo currInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (currInfo != null)
                {
                    // GlobalValues.activedMarketDataGridInfo is switched only when the exchange
                    // has data. Otherwise the grid keeps its previous binding.
                    this.dataGrid_HangQing.bindData(currInfo.StockDataCollection);
                    GlobalValues.activedMarketDataGridInfo = currInfo;
                }
                // Called with null arguments, so the new exchange's current row becomes the
                // selected contract and is published.
                DataGridView_Market_SelectionChanged(null, null);
                GlobalFunctions.refreshDataGrid(dataGrid_HangQing);
                // Recomputes the visible window for the new binding and sends a request at once,
                // rather than waiting for the timer.
                initMarketTabDisplayRows();
                this.dataGrid_HangQing.Focus();
                //根据选择的交易所展示相应的商品
                if (currInfo == null)
                {
                    // The exchange has no data, so the commodity strip is hidden and its tabs are
                    // left as they were.
                    tabCommondityName.Visible = false;
                    return;
                }
                // Maps each bound contract to its UseContract, groups the results by FCommodityNo
                // and keeps the first of each group, giving one entry per commodity in order of
                // first appearance. Example: three contracts with commodity numbers A, A and B
                // give two entries, A then B, and so two tabs.
                List<UseContract> currContractList = currInfo.StockDataCollection.Select(x => GlobalFunctions.getContractInfoFuturesInner(x.code)).GroupBy(x => x.FCommodityNo).Select(x => x.FirstOrDefault()).ToList();
                if (currContractList != null)
                {
                    // A single commodity needs no strip, so tabs are built only for two or more
                    // commodities.
                    if (currContractList.Count > 1)
                    {
                        // Old tabs are cleared before new ones are added, so the strip reflects
                        // only the current exchange.
                        tabCommondityName.TabPages.Clear();
                        for (int i = 0; i < currContractList.Count; i++)
                        {
                            string tabName = currContractList[i].FCommodityNo;
                            string tabValue = currContractList[i].CommodityFName;
                            TabPage tabPage = new TabPage();

                            // Name holds the commodity number, which SelectionChanged checks with
                            // ContainsKey and tabCommondityName_SelectedIndexChanged compares.
                            // Text and Tag hold the commodity display name.
                            tabPage.Name = tabName;
                            tabPage.Text = tabValue;
                            tabPage.Tag = tabValue;
                            tabPage.Margin = new Padding(0);
                            tabPage.Padding = new Padding(0);
                            tabPage.ForeColor = GlobalValues.MainFontColor;
                            this.tabCommondityName.Controls.Add(tabPage);
                        }
                        tabCommondityName.Visible = true;
                    }
                    else
                    {
                        tabCommondityName.Visible = false;
                    }
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 初始化窗体数据
        /// </summary>
        private void initFormData()
        {
            try
            {
                // Starts the request timer. TaskRequestMarket has no further effect after its
                // first call, so repeated activations do not add timers.
                var tmpObj = dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
                TaskRequestMarket();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #region 行情
        #region dataGridView及其属性初始化
        /// <summary>
        /// 初始化DataGridView属性及其绑定列
        /// </summary>
        public void initDataGridView()
        {

            try
            {
                this.dataGrid_HangQing.BorderStyle = BorderStyle.None;
                this.dataGrid_HangQing.ReadOnly = true;
                //为了保留类型时，让用户可以拖拉列
                this.dataGrid_HangQing.AllowDrop = true;
                //不要自动生成列
                this.dataGrid_HangQing.AutoGenerateColumns = false;
                // Columns come from the FuturesCN column display file, the same file that
                // FormClosing and the column dialog write to.
                dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_FuturesCN, false);
                this.dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HangQing.VirtualMode = true;
                #region 构建右键菜单
                // The context menu is built here, so its items exist only once initDataGridView
                // has run.
                initContentMenu();
                #endregion
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
        #region right menu
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                // Every item is created before any is configured, because AddRange below needs all
                // the instances.
                this.toolStripMenuItem_ViewFiveMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetStyle = new System.Windows.Forms.ToolStripMenuItem();
                // SetSkinMenu receives the InfoHandler delegate as it stands at this moment. A
                // delegate value is immutable, so subscribers added later are not part of what it
                // holds.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);
                this.toolStripMenuItem_PicKLine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicTicks = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicMinute = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewHoldInfo = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleHei = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleBai = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleLv = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleHui = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // The menu opens only when the quote grid is right-clicked.
                this.dataGrid_HangQing.ContextMenuStrip = this.MarketPopMenu;
                // MarketPopMenu
                // 
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ViewHoldInfo,
            this.toolStripMenuItem_ViewTenMarket,
            this.toolStripMenuItem_AddSelfDefine,
            this.toolStripMenuItem_SetColumnHead,
            this.toolStripMenuItem_SetSkin,
            this.toolStripMenuItem_PicKLine,
            this.toolStripMenuItem_PicTicks,
            this.toolStripMenuItem_PicMinute,
            this.toolStripMenuItem_AutoSizeColumnsWidth});
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 154);
                // Opening runs the shared ContextMenuStripOpening handling each time the menu is
                // shown.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);
                //自选分组导致生成菜单
                generateSelfDefineSubMenu();

                this.toolStripMenuItem_ViewFiveMarket.Name = "toolStripMenuItem_ViewFiveMarket";
                this.toolStripMenuItem_ViewFiveMarket.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ViewFiveMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewFiveMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewFiveMarket_1");
                this.toolStripMenuItem_ViewFiveMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewFiveMarket_Click);
                // 
                // toolStripMenuItem_ViewHoldInfo
                // 
                this.toolStripMenuItem_ViewHoldInfo.Name = "toolStripMenuItem_ViewHoldInfo";
                this.toolStripMenuItem_ViewHoldInfo.Size = new System.Drawing.Size(120, 22);
                // CheckOnClick flips Checked before Click is raised, so the handler reads the new
                // state.
                this.toolStripMenuItem_ViewHoldInfo.CheckOnClick = true;
                this.toolStripMenuItem_ViewHoldInfo.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowHoldCtrl");
                this.toolStripMenuItem_ViewHoldInfo.Click += new System.EventHandler(this.toolStripMenuItem_ShowHoldInfo_Click);
                // 
                // toolStripMenuItem_ViewTenMarket
                // 
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
                // The same toggle-then-Click order applies; the handler copies Checked into
                // GlobalValues.showTenMarket.
                this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
                this.toolStripMenuItem_ViewTenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);
                // 
                // toolStripMenuItem_AddSelfDefine
                // 
                this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
                this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
                // This item has no Click handler of its own. generateSelfDefineSubMenu is given
                // this item together with toolStripMenuItem_AddSelfDefine_Click.
                this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                // Opens the modal column dialog for this form's column file and grid.
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_SetStyle
                // 
                this.toolStripMenuItem_SetStyle.Name = "toolStripMenuItem_SetStyle";
                this.toolStripMenuItem_SetStyle.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetStyle.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetStyle_1");

                // The Hei, Bai, Lv and Hui items each set GlobalValues.selectedStyle and broadcast
                // the change. StyleSelf opens the settings form instead.
                this.toolStripMenuItem_StyleHei.Name = "toolStripMenuItem_StyleHei";
                this.toolStripMenuItem_StyleHei.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHei.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHei_1");
                this.toolStripMenuItem_StyleHei.Click += new System.EventHandler(this.toolStripMenuItem_StyleHei_Click);
                // 
                // toolStripMenuItem_StyleBai
                // 
                this.toolStripMenuItem_StyleBai.Name = "toolStripMenuItem_StyleBai";
                this.toolStripMenuItem_StyleBai.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleBai.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleBai_1");
                this.toolStripMenuItem_StyleBai.Click += new System.EventHandler(this.toolStripMenuItem_StyleBai_Click);
                // 
                // toolStripMenuItem_StyleLv
                // 
                this.toolStripMenuItem_StyleLv.Name = "toolStripMenuItem_StyleLv";
                this.toolStripMenuItem_StyleLv.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleLv.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleLv_1");
                this.toolStripMenuItem_StyleLv.Click += new System.EventHandler(this.toolStripMenuItem_StyleLv_Click);
                // 
                // toolStripMenuItem_StyleHui
                // 
                this.toolStripMenuItem_StyleHui.Name = "toolStripMenuItem_StyleHui";
                this.toolStripMenuItem_StyleHui.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleHui.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHui_1");
                this.toolStripMenuItem_StyleHui.Click += new System.EventHandler(this.toolStripMenuItem_StyleHui_Click);
                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                // The five style items become children of the SetStyle item, in this order.
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHei);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleBai);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleLv);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHui);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleSelf);
                // 
                // toolStripMenuItem_SetSkin
                // 
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                // 
                // toolStripMenuItem_PicKLine
                // 
                this.toolStripMenuItem_PicKLine.Name = "toolStripMenuItem_PicKLine";
                this.toolStripMenuItem_PicKLine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicKLine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1");
                // The three chart items raise only an InfoData carrying the chart type, with no
                // contract attached.
                this.toolStripMenuItem_PicKLine.Click += new System.EventHandler(this.toolStripMenuItem_PicKLine_Click);
                // 
                // toolStripMenuItem_PicTicks
                // 
                this.toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
                this.toolStripMenuItem_PicTicks.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicTicks.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1");
                this.toolStripMenuItem_PicTicks.Click += new System.EventHandler(this.toolStripMenuItem_PicTicks_Click);
                // 
                // toolStripMenuItem_PicMinute
                // 
                this.toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
                this.toolStripMenuItem_PicMinute.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_PicMinute.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1");
                this.toolStripMenuItem_PicMinute.Click += new System.EventHandler(this.toolStripMenuItem_PicMinute_Click);
                // 
                // toolStripMenuItem_AutoSizeColumnsWidth
                // 
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货行情窗体右键菜单调整列宽操作");
                GlobalFunctions.ChangeGridViewColumnWidth(this.dataGrid_HangQing, false);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void DataGrid_HangQing_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (GlobalValues.isInitColumns)
                {
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        private int triColWidthChangeEventCnt = 0;
        /// <summary>
        /// 用于自选分组生成子菜单函数
        /// </summary>
        public void generateSelfDefineSubMenu()
        {
            try
            {
                // The item and the handler are both passed by ref into the shared helper, which
                // may therefore replace either of them.
                EventHandler eventHandler = new EventHandler(this.toolStripMenuItem_AddSelfDefine_Click);
                GlobalFunctions.generateSelfDefineSubMenu(ref this.toolStripMenuItem_AddSelfDefine, ref eventHandler);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 显示内容菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体右键菜单打开操作");
                // The local variable shadows the MarketPopMenu field, so the menu that is actually
                // opening comes from sender. A sender that is not a ContextMenuStrip returns
                // early.
                ContextMenuStrip MarketPopMenu = sender as ContextMenuStrip;
                if (MarketPopMenu == null)
                    return;
                GlobalFunctions.ContextMenuStripOpening(MarketPopMenu);

                Control targetControl = MarketPopMenu.SourceControl;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }
        /// <summary>
        /// 显示五档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewFiveMarket_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 十档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            // Stores the toggled check state globally, then lets showFiveMarket either broadcast
            // it or resize the grid.
            try
            {
                GlobalFunctions.logOperation("国际期货窗体右键菜单是否显示十档行情操作");
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                // showFiveMarket reads GlobalValues.showTenMarket, so the flag has to be written
                // first.
                showFiveMarket();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 加入自选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开加入自选操作");
                // Adds the first selected row's contract through the shared helper. With no
                // selection, the Msg_Content_100000 message box is shown instead.
                if (dataGrid_HangQing.SelectedRows != null && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo selectedData = (dataGrid_HangQing.SelectedRows[0].DataBoundItem) as StockInfo;
                    // The clicked item's own Text is passed, not this method's parent item, so
                    // each generated submenu item carries its own target.
                    GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, selectedData, true);
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 设置列头信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开设置列头操作");
                string needSaveHeadInfoFile = GlobalValues.ColumnDisplayFile_HangQing_FuturesCN;
                DoubleBufferDataGridView dataGridView = dataGrid_HangQing;
                // The dialog receives this form's key, the column file and the grid. ShowDialog is
                // modal, so control returns here only after it closes.
                FormSetColumnHead form = new FormSetColumnHead(this.GetFromKey(), needSaveHeadInfoFile, dataGridView);
                form.ShowDialog();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 经典黑风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHei_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开经典黑风格操作");
                GlobalValues.selectedStyle = "hei";
                // The chosen style is written first and then loaded back, and the broadcast below
                // tells every window to use GlobalValues.DrabetorGe.
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                // The InfoType is this form's own key. SendInfoToFrom answers FORM_KEY by applying
                // GlobalValues.DrabetorGe to the grid, so this form restyles itself when the
                // broadcast reaches it.
                InfoData infodata = new InfoData();
                infodata.InfoType = FORM_KEY;

                InfoHandler(this, new InfoEvent(infodata));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 象牙白风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleBai_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开象牙白风格操作");
                // Same write, reload and broadcast as the black style, with selectedStyle set to
                // "bai".
                GlobalValues.selectedStyle = "bai";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infodata = new InfoData();
                infodata.InfoType = FORM_KEY;

                InfoHandler(this, new InfoEvent(infodata));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 清新绿风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleLv_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开清新绿风格操作");
                // Same write, reload and broadcast as the black style, with selectedStyle set to
                // "lv".
                GlobalValues.selectedStyle = "lv";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infodata = new InfoData();
                infodata.InfoType = FORM_KEY;

                InfoHandler(this, new InfoEvent(infodata));

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 天空灰风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHui_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开天空灰风格操作");
                // Same write, reload and broadcast as the black style, with selectedStyle set to
                // "hui".
                GlobalValues.selectedStyle = "hui";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infodata = new InfoData();
                infodata.InfoType = FORM_KEY;

                InfoHandler(this, new InfoEvent(infodata));

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 自定义风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开自定义风格操作");
                // FormSetting gets this form's current InfoHandler subscribers, so its broadcasts
                // reach the same receivers. ShowDialog blocks until it closes.
                FormSetting form = new FormSetting();
                form.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                form.ShowDialog();

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 显示K线图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicKLine_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开K线图操作");
                // The InfoData carries only the chart type, with no Info payload.
                InfoData tmpInfo = new InfoData();
                tmpInfo.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                InfoHandler(this, new InfoEvent(tmpInfo));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 显示闪电图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicTicks_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开闪电图操作");
                // Same pattern as the candlestick item, with the ticks chart type.
                InfoData tmpInfo = new InfoData();
                tmpInfo.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                InfoHandler(this, new InfoEvent(tmpInfo));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 显示分时图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicMinute_Click(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体打开分时图操作");
                // DataGridView_Market_CellDoubleClick also reaches this handler with null
                // arguments, and the parameters are not read.
                InfoData tmpInfo = new InfoData();
                tmpInfo.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                InfoHandler(this, new InfoEvent(tmpInfo));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 当自选市场列表切换后要重新计算哪些是当前需要显示的行情数据
        /// </summary>
        private void initMarketTabDisplayRows()
        {
            // Recomputes which rows are visible after a rebind, moves the needFreshFlag marks from
            // the previous window to the new one, and sends a market request at once.
            try
            {
                if (this.dataGrid_HangQing == null)
                {
                    return;
                }
                string exchangeNo = getExchangeNo();
                DataGridInfo currentInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (currentInfo != null)
                {
                    // Cleared while the flags are rewritten. The finally block sets it back to
                    // true on every path, including exceptions.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // Visible window plus one row of margin on each side. Example: offset 230,
                    // MarketListRowHeight 23, 12 rows displayed and 100 rows in all give lowerRow
                    // 10 and higherRow 22, widened to 9 and 23. With only 20 rows in all, 22 is
                    // clamped to 19.
                    int lowerRow = (dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight);
                    int higherRow = lowerRow + dataGrid_HangQing.DisplayedRowCount(true);
                    // allRow is the last valid index. An empty grid gives -1, the clamp then sets
                    // higherRow to -1, and the marking loop does nothing.
                    int allRow = dataGrid_HangQing.RowCount - 1;
                    if (lowerRow > 0)
                    {
                        lowerRow--;
                    }
                    if (higherRow < allRow)
                    {
                        higherRow++;
                    }
                    else if (higherRow > allRow)
                    {
                        higherRow = allRow;
                    }
                    //之前的数据设置需要刷新标志为false
                    for (int i = currentInfo.oldBeginRow; i < currentInfo.oldEndRow; i++)
                    {
                        // Indices outside the collection are skipped, which matters when the
                        // stored window came from a longer list.
                        if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                        {
                            // The previously selected row keeps its needFreshFlag even when it
                            // lies outside the new window.
                            if (currentInfo.oldSelectedRow < 0 || currentInfo.oldSelectedRow != i)
                            {
                                currentInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    {
                        for (int i = lowerRow; i <= higherRow; i++)
                        {
                            if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                            {
                                // Rows that already hold MarketData call updateMarketData before
                                // being flagged. Rows without it are only flagged.
                                if (currentInfo.StockDataCollection[i].MarketData != null)
                                {
                                    currentInfo.StockDataCollection[i].updateMarketData();
                                }
                                currentInfo.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    // The stored window is what SizeChanged and Scroll compare against, both to
                    // detect that nothing changed and to compute incremental updates.
                    currentInfo.oldBeginRow = lowerRow;
                    currentInfo.oldEndRow = higherRow;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + currentInfo.oldBeginRow + ";结束行" + currentInfo.oldEndRow + ";总行数：" + currentInfo.StockDataCollection.Count + ";交易所：" + currentInfo.exchangeNo);
                    // Sent directly rather than through needRequestMarket, so the new exchange is
                    // requested without waiting for a timer tick.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion
        /// <summary>
        /// 当行情列表发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SizeChanged(object sender, EventArgs e)
        {
            // Same window computation as initMarketTabDisplayRows. It returns early when the
            // window is unchanged, and sends a request only while this form is the active market
            // form.
            try
            {
                if (sender == null || this.dataGrid_HangQing == null)
                {
                    return;
                }
                string exchangeNo = getExchangeNo();
                DataGridInfo currentInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (currentInfo != null)
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    int lowerRow = (dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight);
                    int higherRow = lowerRow + dataGrid_HangQing.DisplayedRowCount(true);
                    int allRow = dataGrid_HangQing.RowCount - 1;
                    if (lowerRow > 0)
                    {
                        lowerRow--;
                    }
                    if (higherRow < allRow)
                    {
                        higherRow++;
                    }
                    else if (higherRow > allRow)
                    {
                        higherRow = allRow;
                    }
                    // The window is unchanged, so the receive flag is restored and nothing is
                    // marked or sent.
                    if (currentInfo.oldBeginRow == lowerRow && currentInfo.oldEndRow == higherRow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    //之前的数据设置需要刷新标志为false
                    for (int i = currentInfo.oldBeginRow; i < currentInfo.oldEndRow; i++)
                    {
                        if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                        {
                            if (currentInfo.oldSelectedRow < 0 || currentInfo.oldSelectedRow != i)
                            {
                                currentInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    {
                        for (int i = lowerRow; i <= higherRow; i++)
                        {
                            if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                            {
                                if (currentInfo.StockDataCollection[i].MarketData != null)
                                {
                                    currentInfo.StockDataCollection[i].updateMarketData();
                                }
                                currentInfo.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    currentInfo.oldBeginRow = lowerRow;
                    currentInfo.oldEndRow = higherRow;
                    GlobalFunctions.logOperation("行情列表大小改变后请求行情，开始行：" + currentInfo.oldBeginRow + ";结束行" + currentInfo.oldEndRow + ";总行数：" + currentInfo.StockDataCollection.Count + ";交易所：" + currentInfo.exchangeNo);
                    // The request is sent only when activedMarketFormKey equals this form's key.
                    // The flags and stored window are updated either way.
                    if (GlobalValues.activedMarketFormKey == GetFromKey())
                    {
                        sendMarketDataRequestMessageReal();
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// Re-runs the selection handler, so the current row is recorded and published again.
        /// </summary>
        public void selectCurrStockInfo()
        {
            
            try
            {
                DataGridView_Market_SelectionChanged(null,null);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 当选中股票改变后做的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            // Records the selected row, publishes its contract when it changed, and moves the
            // commodity strip to that contract's commodity.
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体行情列表选中行改变操作");
                // scrollChangeFlag blocks re-entry. Selecting rows or tabs inside this handler can
                // raise SelectionChanged again, and the nested call returns at once.
                if (scrollChangeFlag)
                {
                    return;
                }
                scrollChangeFlag = true;
                currExchangeCode = tabControl_HangQing.SelectedTab.Name;
                string exchangeNo = getExchangeNo();
                DataGridInfo currInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                // An oldEndRow of -1 on a populated list triggers the first computation of the
                // visible window before the selection is handled.
                if (currInfo != null && currInfo.StockDataCollection.Count > 0 && currInfo.oldEndRow == -1)
                {
                    initMarketTabDisplayRows();
                }

                if (currInfo != null && dataGrid_HangQing.SelectedRows != null && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // oldSelectedRow is the row that later window updates leave flagged, even when
                    // it scrolls out of the window.
                    currInfo.oldSelectedRow = dataGrid_HangQing.SelectedRows[0].Index;
                    currSelectedContract = dataGrid_HangQing.SelectedRows[0].Index;
                    // A row-level selection colour overrides the grid's. That is why the restyle
                    // branch of SendInfoToFrom resets these colours.
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                    StockInfo stockInfo = dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    if (stockInfo != null && !GlobalFunctions.isNull(stockInfo.code))
                    {
                        currContractCode = stockInfo.code;

                        currSelectedContract = dataGrid_HangQing.SelectedRows[0].Index;
                        // Publishes only when the selection really changed and no data is loading,
                        // so repeated SelectionChanged events for the same row send nothing.
                        if (GlobalValues.currSelectedStockInfo != stockInfo && !GlobalValues.IsLoadingDataFlag)
                        {
                            GlobalValues.currSelectedStockInfo = stockInfo;
                            sendStockInfo(stockInfo);
                        }
                        // Moves the commodity strip to the selected contract's commodity, but only
                        // when a tab with that commodity number exists.
                        UseContract userContract = GlobalFunctions.getContractInfoFuturesInner(stockInfo.code);
                        if (userContract != null && tabCommondityName.TabPages.ContainsKey(userContract.FCommodityNo))
                        {
                            // The commodity handler is detached first, because it selects the
                            // first row of the commodity. Left attached, it would move the
                            // selection away from the row just chosen.
                            tabCommondityName.SelectedIndexChanged -= new EventHandler(tabCommondityName_SelectedIndexChanged);
                            // The active control is captured and refocused after the tab change,
                            // so keyboard focus stays where it was.
                            Control tmpControl = this.ActiveControl;
                            tabCommondityName.SelectedTab = tabCommondityName.TabPages[userContract.FCommodityNo];
                            if (tmpControl != null)
                            {
                                tmpControl.Focus();
                            }
                            // Reattached afterwards, so clicks on the strip still jump to a
                            // commodity.
                            tabCommondityName.SelectedIndexChanged += new EventHandler(tabCommondityName_SelectedIndexChanged);
                        }
                    }
                }
                scrollChangeFlag = false;
            }
            catch (Exception exp)
            {
                // The catch also clears scrollChangeFlag; otherwise a single exception would block
                // every later selection.
                scrollChangeFlag = false;
                GlobalFunctions.logException(exp);
            }
        }
        
        /// <summary>
        /// 获取交易所代码
        /// </summary>
        private string getExchangeNo()
        {
            // Returns currExchangeCode, which holds the exchange tab Name. Every DataGridInfo
            // lookup in this form goes through it.
            try
            {
                return currExchangeCode;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                return "";
            }
        }

        /// <summary>
        /// 滚动行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_Scroll(object sender, ScrollEventArgs e)
        {
            // Incremental form of the window update. Only rows that leave or enter the window
            // change needFreshFlag, and the request is queued for the timer instead of being sent
            // at once.
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体行情列表滚动条滚动操作");
                GlobalValues.startReceiveMarketDataFlag = false;
                // Horizontal scrolling changes no rows, so the grid is only repainted.
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }
                // Same window formula and one-row margin as initMarketTabDisplayRows.
                int lowerRow = (dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight);
                int higherRow = lowerRow + dataGrid_HangQing.DisplayedRowCount(true);
                string exchangeNo = getExchangeNo();
                DataGridInfo currentInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (currentInfo != null)
                {
                    int oldPositionLowerRow = currentInfo.oldBeginRow;
                    int oldPositionHigherRow = currentInfo.oldEndRow;
                    int allRow = dataGrid_HangQing.RowCount - 1;
                    if (lowerRow > 0)
                    {
                        lowerRow--;
                    }
                    if (higherRow < allRow)
                    {
                        higherRow++;
                    }
                    else if (higherRow > allRow)
                    {
                        higherRow = allRow;
                    }
                    if (currentInfo.oldBeginRow == lowerRow && currentInfo.oldEndRow == higherRow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    // Scrolled down. Example: the old window 9..23 becomes 12..26. Rows 8..11 are
                    // unflagged, and rows 21..26 are flagged, including the overlap with the old
                    // end.
                    if (lowerRow > oldPositionLowerRow)
                    {
                        //将上边区间数据时间设为不相等,将需要刷新状态设为false
                        for (int i = oldPositionLowerRow - 1; i < lowerRow; i++)
                        {
                            // Bounds checks skip indices below zero or past the collection, such
                            // as oldPositionLowerRow - 1 when the old window started at 0.
                            if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                            {
                                currentInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        {
                            for (int i = oldPositionHigherRow - 2; i <= higherRow; i++)
                            {
                                if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                                {
                                    if (currentInfo.StockDataCollection[i].MarketData != null)
                                    {
                                        currentInfo.StockDataCollection[i].updateMarketData();
                                    }
                                    currentInfo.StockDataCollection[i].needFreshFlag = true;
                                }
                            }
                        }
                    }
                    else if (lowerRow < oldPositionLowerRow)
                    {
                        {
                            // Scrolled up. Example: the old window 12..26 becomes 9..23. Rows
                            // 8..12 are flagged and rows 24..26 unflagged.
                            for (int i = lowerRow - 1; i <= oldPositionLowerRow; i++)
                            {
                                if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                                {

                                    if (currentInfo.StockDataCollection[i].MarketData != null)
                                    {
                                        currentInfo.StockDataCollection[i].updateMarketData();
                                    }
                                    currentInfo.StockDataCollection[i].needFreshFlag = true;
                                }
                            }
                        }
                        for (int i = higherRow + 1; i <= oldPositionHigherRow; i++)
                        {
                            if (i >= 0 && currentInfo.StockDataCollection.Count > i)
                            {
                                currentInfo.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    // The stored window becomes the base for the next scroll comparison.
                    currentInfo.oldBeginRow = lowerRow;
                    currentInfo.oldEndRow = higherRow;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + currentInfo.oldBeginRow + ";结束行" + currentInfo.oldEndRow + ";总行数：" + currentInfo.StockDataCollection.Count + ";交易所：" + currentInfo.exchangeNo);
                    // Queued through needRequestMarket, so a burst of scroll events within one
                    // timer interval produces a single request.
                    sendMarketDataRequestMessage();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }


        /// <summary>
        /// 定时发送行情数据请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_TaskRequestMarket(object sender, EventArgs e)
        {
            // Each tick sends at most one request, and only when one was queued since the last
            // tick. Example: five scroll events within 500 ms set the flag five times but produce
            // one send.
            try
            {
                if (needRequestMarket)
                {
                    needRequestMarket = false;
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 初始化自动化行情请求线程
        /// </summary>
        public void TaskRequestMarket()
        {
            // Creates the Forms timer once. Later calls find it non-null and return, so the
            // interval and the Tick handler are set up only once.
            try
            {
                if (timer_RequestMarket == null)
                {
                    timer_RequestMarket = new System.Windows.Forms.Timer();
                    // Setting Enabled to true already starts a Forms timer, so the Start call
                    // afterwards has no further effect.
                    this.timer_RequestMarket.Interval = RequestMarketStep;
                    this.timer_RequestMarket.Enabled = true;
                    this.timer_RequestMarket.Tick += new EventHandler(timer_TaskRequestMarket);
                    this.timer_RequestMarket.Start();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 发送当前自选市场全局列表的行情数据请求　
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            // Queues a request for the next tick. A grid with no data source is first bound by
            // running the exchange tab handler with null arguments.
            try
            {
                if (this.dataGrid_HangQing.DataSource == null)
                {
                    tabControl_HangQing_SelectedIndexChanged(null, null);
                }
                this.needRequestMarket = true;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 发送当前自选市场全局列表的行情数据请求　
        /// </summary>
        private void sendMarketDataRequestMessageReal()
        {
            // Builds one MARKET01 request for the current exchange and sends it immediately.
            // Nothing is sent while data is loading.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                    return;

                NetInfo info = new NetInfo();
                info.code = CommandCode.MARKET01;

                string exchangeNo = getExchangeNo();
                // The request string is built by GlobalFunctions from the exchange's DataGridInfo
                // and is not stored in NetInfo. The log line afterwards prints
                // GlobalValues.currMarketFuturesRequestStr.
                generateMarketRequestStringByExchangeNo(exchangeNo, -1, null);

                info.todayCanUse = "+T";
                // Without subscribers, nothing is sent or logged.
                if (InfoHandler != null)
                {
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                    infodata.Info = info;
                    InfoHandler(this, new InfoEvent(infodata));
                    GlobalFunctions.logSended("请求国内期货行情：" + GlobalValues.currMarketFuturesRequestStr);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 生成行情请求字符串
        /// </summary>
        private void generateMarketRequestStringByExchangeNo(string exchangeNo, int selectedRowIndex, StockInfo selectedDataInfo)
        {
            try
            {
                // Looks up the exchange's DataGridInfo, which is null when the code has none, and
                // hands it together with selectedDataInfo to the shared builder.
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(info, selectedDataInfo);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        public void addMarketString(string productType, string tmp, ref string str, ref string str_option)
        {
            try
            {
                // Appends tmp to the ';'-separated str unless str already contains it. Example: ""
                // plus X gives "X", adding Y gives "X;Y", and adding X again leaves it unchanged.
                // The test is a substring search, so a tmp found inside a longer entry also counts
                // as present.
                if (str.IndexOf(tmp) < 0)
                {
                    if (str == "")
                    {
                        str += tmp;
                    }
                    else
                    {
                        str += ";" + tmp;
                    }
                }
            }
            catch (Exception exp)
            {

                GlobalFunctions.logException(exp);
            }
        }
        #endregion

        #region DataGridView相关事件操作
        /// <summary>
        /// 设置数据列的颜色，为涨跌幅等数据设置合理区分的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours the price columns from colour properties already computed on each StockInfo,
            // so no prices are compared while formatting.
            try
            {
                // Returns for a row index beyond the grid's rows.
                if (e == null || e.RowIndex >= dataGrid_HangQing.Rows.Count)
                    return;
                string columnName = dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                StockInfo stock = (dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo);
                if (columnName == "currPrice")
                {
                    // SelectionForeColor copies ForeColor, so a selected row keeps its price
                    // colouring instead of the highlight colour.
                    e.CellStyle.ForeColor = stock.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "buyPrice")
                {
                    e.CellStyle.ForeColor = stock.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "salePrice")
                {
                    e.CellStyle.ForeColor = stock.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "high")
                {
                    e.CellStyle.ForeColor = stock.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "low")
                {
                    e.CellStyle.ForeColor = stock.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "open")
                {
                    e.CellStyle.ForeColor = stock.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "close")
                {
                    e.CellStyle.ForeColor = stock.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDown")
                {
                    e.CellStyle.ForeColor = stock.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDownPercent")
                {
                    // The percentage column shares Color_upDown with the absolute change column.
                    e.CellStyle.ForeColor = stock.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "maxAddPrice")
                {
                    // A Market_Space_Char value means there is no price, and it is shown in the
                    // ordinary data colour. Any real value uses buyForeColor here, and
                    // saleForeColor in the minReducePrice branch below.
                    if (e.Value.ToString() == GlobalConstants.Market_Space_Char)
                    {
                        e.CellStyle.ForeColor = GlobalValues.MarketDataForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                }
                else if (columnName == "minReducePrice")
                {
                    if (e.Value.ToString() == GlobalConstants.Market_Space_Char)
                    {
                        e.CellStyle.ForeColor = GlobalValues.MarketDataForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                }

                // Applies to every column. When the last price is "—" and its colour is none of
                // the buy colour, the sale colour or the row colour, the cell falls back to the
                // row fore colour. SelectionForeColor is not changed here.
                if (stock.currPrice == "—"
                    && stock.Color_currPrice != GlobalValues.buyForeColor && stock.Color_currPrice != GlobalValues.saleForeColor
                    && stock.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 发送股票信息
        /// </summary>
        /// <param name="info"></param>
        public void sendStockInfo(StockInfo info)
        {
            // Records info as the global selection and synchronises linked windows. Nothing
            // happens while data is loading.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                    return;
                if (GlobalValues.currSelectedStockInfo != info)
                {
                    GlobalValues.currSelectedStockInfo = info;
                }
                SynchroStockInfo();

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 通知相关窗口同步显示当前选中行情股票信息
        /// </summary>
        public void SynchroStockInfo()
        {
            // needSynMarketInfo is cleared during the broadcast, so a nested call made while it
            // runs does nothing. It is set back afterwards, and also in the catch.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.Common_SynchroStockInfo;
                    
                    // The payload is the global selection that sendStockInfo or SelectionChanged
                    // set just before.
                    infodata.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infodata));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        /// <summary>
        /// 当单击一条行情数据后通知父窗口
        /// </summary>
        /// <param name="sender"></param>
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Records which side was clicked: 1 for buyPrice or buyNumber, 2 for salePrice or
            // saleNumber, 0 otherwise. It then publishes the row's contract, even when that row
            // was already selected, because sendStockInfo always synchronises.
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体双击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = (dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo);
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                        sendStockInfo(info);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 当双击一条行情数据后显示分时图
        /// </summary>
        /// <param name="sender"></param>
        private void DataGridView_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the minute chart only when the common_OpenPicMinute setting is "1". Any other
            // value makes double clicks do nothing.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) != "1")
                {
                    return;
                }
                GlobalFunctions.logOperation("国内期货行情窗体双击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = (dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo);
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        // Reuses the menu handler, which raises OpenPicMinute with no payload.
                        toolStripMenuItem_PicMinute_Click(null, null);
                    }
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion

        /// <summary>
        /// 分别显示五档和十档信息
        /// </summary>
        public void showFiveMarket()
        {
            // With CanUseFuturesInnerFlag, the choice is broadcast as Common_Send_ViewTenMarket,
            // with Info "0" when ten levels are shown and "1" otherwise. Without that flag, the
            // grid width is adjusted locally.
            try
            {
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    if (GlobalValues.showTenMarket)
                    {
                        if (this.InfoHandler != null)
                        {
                            InfoData infodata = new InfoData();
                            infodata.Info = "0";
                            infodata.InfoType = InfoType.Common_Send_ViewTenMarket;
                            this.InfoHandler(this, new InfoEvent(infodata));
                        }
                    }
                    else
                    {
                        if (this.InfoHandler != null)
                        {
                            InfoData infodata = new InfoData();
                            infodata.Info = "1";
                            infodata.InfoType = InfoType.Common_Send_ViewTenMarket;
                            this.InfoHandler(this, new InfoEvent(infodata));
                        }
                    }
                }
                else
                {
                    if (GlobalValues.showTenMarket)
                    {
                        this.toolStripMenuItem_ViewFiveMarket.Visible = false;
                        this.toolStripMenuItem_ViewFiveMarket.Checked = false;
                        // The ten-level view hides the five-level item and gives the grid the full
                        // form width.
                        this.dataGrid_HangQing.Width = this.Width;
                    }
                    else
                    {
                        if (GlobalValues.ViewFiveMarketFlag == "0")
                        {
                            this.toolStripMenuItem_ViewFiveMarket.Checked = true;
                            // 220 is the sum of the three visible depth-grid columns, 52 + 88 +
                            // 80, so that much width is left beside the grid. Example: a 800-pixel
                            // tab strip gives a 580-pixel grid.
                            this.dataGrid_HangQing.Width = this.tabControl_HangQing.Width - 220;
                        }
                        else
                        {
                            this.toolStripMenuItem_ViewFiveMarket.Checked = false;
                            this.dataGrid_HangQing.Width = this.tabControl_HangQing.Width;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        /// <summary>
        /// 通知相关的窗体是否进行联动使窗最窗口与他们同步
        /// </summary>
        public void SynchroForm()
        {
            // Broadcasts this form's key as Common_SynchroForm when linkage is on. needSynForm
            // blocks nested calls during the broadcast and is restored afterwards, or in the
            // catch.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData infodata = new InfoData();
                    infodata.InfoType = InfoType.Common_SynchroForm;

                    infodata.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(infodata));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 当自选窗口激活后要做的操作
        /// </summary>
        /// <param name="isManualFlag">是否是通过菜单激活的窗口</param>
        public void WindowActived(bool isManualFlag = false)
        {
            // Runs when this window becomes the active market list. It registers the grid and key
            // globally, binds data if needed, clears the shared selection for an empty list,
            // synchronises linked forms and starts the request timer.
            try
            {
                // With linkage off, nothing below runs, including data binding and starting the
                // request timer.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // MarketGridView and the hold menu check are updated even for a floating window
                // that returns just below.
                GlobalValues.MarketGridView = dataGrid_HangQing;
                toolStripMenuItem_ViewHoldInfo.Checked = BaseLib.UITools.ZDHoldInfoControl.IsShow;
                //如果是浮动且当前窗口不是本窗口，且当前窗口不激活的情况下需要不管
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                    return;
                // A grid still without a data source is bound now through the tab handler, unless
                // loading is in progress.
                if (this.dataGrid_HangQing.DataSource == null && !GlobalValues.IsLoadingDataFlag)
                {
                    tabControl_HangQing_SelectedIndexChanged(null, null);
                }
                GlobalValues.activedMarketFormKey = GetFromKey();
                GlobalValues.activedMarketList = this.dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
                // A missing or empty list clears currSelectedStockInfo, and receivers are told
                // through Common_ClearStockInfo with this form's key.
                if (GlobalValues.activedMarketList == null || GlobalValues.activedMarketList.Count == 0)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (InfoHandler != null)
                    {
                        InfoData infodata = new InfoData();
                        infodata.InfoType = InfoType.Common_ClearStockInfo;
                        infodata.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(infodata));
                    }
                }
                SynchroForm();
                GlobalFunctions.logOperation("国内期货行情列表窗体激活后请求行情。");
                // initFormData starts the request timer on the first activation; on later
                // activations it finds the timer already created.
                initFormData();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Records this form as the active market form, which is the condition SizeChanged checks
        /// before it sends requests.
        /// </summary>
        private void FormFuturesCNList_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalValues.activedMarketFormKey = GetFromKey();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        /// <summary>
        /// 当发生回车事件时
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and F6 are used to open the minute chart and are not passed on to the grid.
            // Every other key goes to the base handling.
            if ( keyData == Keys.Return || keyData == Keys.F6)
            {
                try
                {
                    InfoData infodata = new InfoData();

                    infodata.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    this.InfoHandler(this, new InfoEvent(infodata));
                }
                catch (Exception exp)
                {
                    // Failures are logged, and the key still counts as handled.
                    GlobalFunctions.logException(exp);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region 五档行情
        /// <summary>
        ///  初始化五档行情
        /// </summary>
        private void initFiveMarket()
        {
        }

        /// <summary>
        /// 同调用[SetFiveMarketPrice(DataRow)]初始化五档行情买价格
        /// </summary>
        private void initFiveMarketBuy()
        {
            // Configures the buy-side depth grid. Columns are generated from PopupInfo and only
            // the first three are shown; colours come from the quote grid's data brushes and
            // buyColor, and the row height is copied from the quote grid.
            try
            {
                this.fiveMarketBuy.ReadOnly = true;
                this.fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                this.fiveMarketBuy.Margin = new Padding(0, 0, 0, 0);
                this.fiveMarketBuy.Dock = DockStyle.Top;
                this.fiveMarketBuy.ScrollBars = ScrollBars.None;
                this.fiveMarketBuy.AllowUserToAddRows = true;
                this.fiveMarketBuy.AutoGenerateColumns = true;
                this.fiveMarketBuy.Tag = 9999;
                // A one-row placeholder list is bound so that AutoGenerateColumns creates the
                // columns the loop below styles. initPopupListBuy later binds the real five rows.
                BindingList<PopupInfo> popUpList = new BindingList<PopupInfo>();
                popUpList.Add(new PopupInfo());
                this.fiveMarketBuy.DataSource = popUpList;
                this.fiveMarketBuy.ColumnHeadersVisible = false;
                fiveMarketBuy.setFiveStyle(GlobalValues.DrabetorGe);
                ColorConverter currColorConvert = new ColorConverter();
                // The depth grid's own brush_back_data is set from the system colour name
                // "Control", while the cell styles below use the quote grid's brush_back_data.
                fiveMarketBuy.brush_back_data = (Color)currColorConvert.ConvertFromString("Control");
                // The first three columns get widths 52, 88 and 80, 220 pixels in total, and every
                // further column is hidden.
                for (int i = 0; i < this.fiveMarketBuy.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first column uses the quote grid's font colour; the other two use
                        // buyColor.
                        this.fiveMarketBuy.Columns[i].Width = 52;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = dataGrid_HangQing.brush_font_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 88;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = this.buyColor;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = this.buyColor;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketBuy.Columns[i].Width = 80;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = this.buyColor;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = this.buyColor;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketBuy.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else
                    {
                        this.fiveMarketBuy.Columns[i].Visible = false;
                    }
                }
                DataGridViewCellStyle fiveMarketBuyDefaultCellStyle = new DataGridViewCellStyle();
                fiveMarketBuyDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyDefaultCellStyle.ForeColor = this.buyColor;
                fiveMarketBuyDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyDefaultCellStyle.SelectionForeColor = this.buyColor;
                fiveMarketBuyDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketBuy.DefaultCellStyle = fiveMarketBuyDefaultCellStyle;
                DataGridViewCellStyle fiveMarketBuyRowsDefaultCellStyle = new DataGridViewCellStyle();
                fiveMarketBuyRowsDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyRowsDefaultCellStyle.ForeColor = this.buyColor;
                fiveMarketBuyRowsDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyRowsDefaultCellStyle.SelectionForeColor = this.buyColor;
                fiveMarketBuyRowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketBuy.RowsDefaultCellStyle = fiveMarketBuyRowsDefaultCellStyle;

                // The row height copied from the quote grid is also what initPopupListBuy
                // multiplies by five to size this grid.
                fiveMarketBuy.rowHeight = this.dataGrid_HangQing.rowHeight;
                this.fiveMarketBuy.RowTemplate.Height = fiveMarketBuy.rowHeight;
                this.fiveMarketBuy.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //去掉下列所有可编辑属性
                this.fiveMarketBuy.AllowUserToResizeColumns = false;
                this.fiveMarketBuy.AllowUserToResizeRows = false;
                this.fiveMarketBuy.GridColor = Color.DarkRed;
                this.fiveMarketBuy.BorderStyle = BorderStyle.FixedSingle;
                this.fiveMarketBuy.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketBuy.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                //绑定五档事件
                this.fiveMarketBuy.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketBuy_CellFormatting);
                //为了变色，不能改掉下列
                this.fiveMarketBuy.ReadOnly = true;
                this.fiveMarketBuy.Enabled = true;
                // Initial height only. initPopupListBuy recalculates it from rowHeight once the
                // real rows are bound.
                this.fiveMarketBuy.Height = 101;
                // Click and double click both forward the row through fiveMarketInfo with the
                // "Sale" flag, so a buy-side level is marked BuyOrSale 1.
                this.fiveMarketBuy.CellMouseClick += new DataGridViewCellMouseEventHandler(fiveMarketBuy_CellMouseClick);
                this.fiveMarketBuy.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketBuy_CellMouseDoubleClick);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        /// <summary>
        /// 初始化五档行情买价格
        /// </summary>
        private void initFiveMarketSale()
        {
            try
            {
                // Same set-up as initFiveMarketBuy but with saleColor. VirtualMode is turned on,
                // and AllowUserToAddRows and AutoGenerateColumns are not set here.
                this.fiveMarketSale.ReadOnly = true;
                this.fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                this.fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
                this.fiveMarketSale.Dock = DockStyle.Top;
                this.fiveMarketSale.ScrollBars = ScrollBars.None;
                this.fiveMarketSale.Tag = 9999;
                BindingList<PopupInfo> popUpList = new BindingList<PopupInfo>();
                popUpList.Add(new PopupInfo());
                this.fiveMarketSale.DataSource = popUpList;
                this.fiveMarketSale.ColumnHeadersVisible = false;
                fiveMarketSale.setFiveStyle(GlobalValues.DrabetorGe);
                ColorConverter currColorConvert = new ColorConverter();
                fiveMarketSale.brush_back_data = (Color)currColorConvert.ConvertFromString("Control");
                for (int i = 0; i < this.fiveMarketSale.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        this.fiveMarketSale.Columns[i].Width = 52;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = dataGrid_HangQing.brush_font_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(0, 0, 0, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else if (i == 1)
                    {
                        this.fiveMarketSale.Columns[i].Width = 88;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = this.saleColor;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = this.saleColor;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(1, 0, 1, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else if (i == 2)
                    {
                        this.fiveMarketSale.Columns[i].Width = 80;
                        DataGridViewCellStyle fiveMarketColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                        fiveMarketColumnHeadersDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.ForeColor = this.saleColor;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        fiveMarketColumnHeadersDefaultCellStyle.SelectionForeColor = this.saleColor;
                        fiveMarketColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        fiveMarketColumnHeadersDefaultCellStyle.Padding = new Padding(1, 0, 2, 0);
                        this.fiveMarketSale.Columns[i].DefaultCellStyle = fiveMarketColumnHeadersDefaultCellStyle;
                    }
                    else
                    {
                        this.fiveMarketSale.Columns[i].Visible = false;
                    }
                }
                DataGridViewCellStyle fiveMarketBuyDefaultCellStyle = new DataGridViewCellStyle();
                fiveMarketBuyDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                // The grid-level DefaultCellStyle uses the quote grid's font colour while rows use
                // saleColor, whereas the buy grid uses buyColor for both.
                fiveMarketBuyDefaultCellStyle.ForeColor = dataGrid_HangQing.brush_font_data;
                fiveMarketBuyDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyDefaultCellStyle.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                fiveMarketBuyDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketSale.DefaultCellStyle = fiveMarketBuyDefaultCellStyle;
                DataGridViewCellStyle fiveMarketBuyRowsDefaultCellStyle = new DataGridViewCellStyle();
                fiveMarketBuyRowsDefaultCellStyle.BackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyRowsDefaultCellStyle.ForeColor = this.saleColor;
                fiveMarketBuyRowsDefaultCellStyle.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                fiveMarketBuyRowsDefaultCellStyle.SelectionForeColor = this.saleColor;
                fiveMarketBuyRowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.fiveMarketSale.RowsDefaultCellStyle = fiveMarketBuyRowsDefaultCellStyle;

                fiveMarketSale.rowHeight = this.dataGrid_HangQing.rowHeight;
                this.fiveMarketSale.RowTemplate.Height = fiveMarketSale.rowHeight;
                this.fiveMarketSale.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //去掉下列所有可编辑属性
                this.fiveMarketSale.AllowUserToResizeColumns = false;
                this.fiveMarketSale.AllowUserToResizeRows = false;
                this.fiveMarketSale.VirtualMode = true;
                this.fiveMarketSale.GridColor = Color.DarkRed;
                this.fiveMarketSale.BorderStyle = BorderStyle.FixedSingle;
                this.fiveMarketSale.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.fiveMarketSale.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                //绑定五档事件
                this.fiveMarketSale.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_FiveMarketSale_CellFormatting);
                //为了变色，不能改掉下列
                this.fiveMarketSale.ReadOnly = true;
                this.fiveMarketSale.Enabled = true;
                this.fiveMarketSale.Height = 101;
                // Click and double click forward the row with the "Buy" flag, so a sale-side level
                // is marked BuyOrSale 0.
                this.fiveMarketSale.CellMouseClick += new DataGridViewCellMouseEventHandler(fiveMarketSale_CellMouseClick);
                this.fiveMarketSale.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketSale_CellMouseDoubleClick);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }
        /// <summary>
        /// 初始化五档行情的headers,如买价卖价。
        /// </summary>
        private void initPopupList()
        {
            try
            {
                // Sale list first, then buy list. Each call binds its own grid and sets that
                // grid's height.
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 初始化五档行情的headers,如买价卖价。卖价
        /// </summary>
        private void initPopupListSale()
        {
            try
            {
                // A fresh list replaces any earlier one, so the grid has to be bound again, which
                // the assignment at the end of this method does.
                popUpListSale = new BindingList<PopupInfo>();
                ColorConverter currColorConvert = new ColorConverter();
                Color red = (Color)currColorConvert.ConvertFromString("#FFFF2D2D");
                Color green = (Color)currColorConvert.ConvertFromString("#FF00AE00");
                PopupInfo info = new PopupInfo();
                // Rows go from the fifth sale level down to the first, so the first sale level
                // sits at the bottom of the sale grid, next to the buy grid's first row.
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                // Every sale row uses the local green for name, price and quantity.
                info.cellFontColor_name = green;
                info.cellFontColor_price = green;
                info.cellFontColor_quantity = green;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = green;
                info.cellFontColor_price = green;
                info.cellFontColor_quantity = green;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = green;
                info.cellFontColor_price = green;
                info.cellFontColor_quantity = green;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = green;
                info.cellFontColor_price = green;
                info.cellFontColor_quantity = green;
                popUpListSale.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = green;
                info.cellFontColor_price = green;
                info.cellFontColor_quantity = green;
                popUpListSale.Add(info);
                // Binding the new list replaces the one-row placeholder from initFiveMarketSale.
                this.fiveMarketSale.DataSource = popUpListSale;
                //显示五档时的行高
                //五档行高*5+顶部头部行高+五档限价待价位置与市场列表的位置间隔3
                this.fiveMarketSale.Height = this.fiveMarketSale.rowHeight * 5 + 3;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 初始化五档行情的headers,如买价卖价。买价
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                // Buy rows run from the first level to the fifth, and every cell uses the local
                // red.
                popUpListBuy = new BindingList<PopupInfo>();
                ColorConverter currColorConvert = new ColorConverter();
                Color red = (Color)currColorConvert.ConvertFromString("#FFFF2D2D");
                Color green = (Color)currColorConvert.ConvertFromString("#FF00AE00");
                PopupInfo info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = red;
                info.cellFontColor_price = red;
                info.cellFontColor_quantity = red;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = red;
                info.cellFontColor_price = red;
                info.cellFontColor_quantity = red;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = red;
                info.cellFontColor_price = red;
                info.cellFontColor_quantity = red;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = red;
                info.cellFontColor_price = red;
                info.cellFontColor_quantity = red;
                popUpListBuy.Add(info);
                info = new PopupInfo();
                info.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                info.price = GlobalConstants.FiveMarket_SpaceString;
                info.quantity = GlobalConstants.FiveMarket_SpaceString;
                info.cellFontColor_name = red;
                info.cellFontColor_price = red;
                info.cellFontColor_quantity = red;
                popUpListBuy.Add(info);
                this.fiveMarketBuy.DataSource = popUpListBuy;
                // The "hei" style adds one more pixel. With rowHeight 20 the grid is 104 pixels
                // tall, against 103 for the other styles.
                if (GlobalValues.selectedStyle == "hei")
                {
                    this.fiveMarketBuy.Height = this.fiveMarketBuy.rowHeight * 5 + 4;
                }
                else
                {
                    //显示五档时的行高
                    //五档行高*5+顶部头部行高+五档限价待价位置与市场列表的位置间隔3
                    this.fiveMarketBuy.Height = this.fiveMarketBuy.rowHeight * 5 + 3;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 设置首要是卖的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Forces buyColor onto rows 0 to 4 in every column except the first. The first
                // column keeps its column style.
                if (e == null || e.RowIndex >= this.fiveMarketBuy.Rows.Count)
                    return;
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.buyColor;
                    e.CellStyle.SelectionForeColor = this.buyColor;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Same rule as the buy grid, using saleColor.
                if (e == null || e.RowIndex >= this.fiveMarketSale.Rows.Count)
                    return;
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = this.saleColor;
                    e.CellStyle.SelectionForeColor = this.saleColor;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 清空买价和卖价表
        /// </summary>
        private void clearPopupList()
        {
            try
            {
                // Resets price and quantity to FiveMarket_SpaceString in both lists, skipping rows
                // whose name is empty. Names are kept.
                for (int i = 0; i < popUpListBuy.Count; i++)
                {
                    if (popUpListBuy[i].name != "")
                    {
                        popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                for (int i = 0; i < popUpListSale.Count; i++)
                {
                    if (popUpListSale[i].name != "")
                    {
                        popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 修改买卖表中数据
        /// </summary>
        /// <param name="marketData"></param>
        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // Copies up to five levels per side from stockInfo into the bound lists;
                // marketData only decides whether each side is updated. Returns when either
                // argument is null or when stockInfo.displayFlag is false.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                    return;

                string fiveMarketData_salePrice = GlobalFunctions.getMarketHideData(marketData.salePrice);
                string fiveMarketData_buyPrice = GlobalFunctions.getMarketHideData(marketData.buyPrice);
                GlobalFunctions.PaseDecimal(fiveMarketData_salePrice);
                GlobalFunctions.PaseDecimal(fiveMarketData_buyPrice);
                // Side counts are read through getMarketHideData and PaseInt. A side is updated
                // when its count or its hidden count is above zero.
                int fiveMarketData_saleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int fiveMarketData_buyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                int fiveMarketData_hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int fiveMarketData_hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);

                
                
                int i = 0;
                if (fiveMarketData_saleNumber > 0 || fiveMarketData_hideSaleNumber > 0)
                {
                    // Only market data of type "X", "Z" or "2" updates the lists. Other types
                    // leave the previous values in place.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        i = 0;
                        // Each level shows the placeholder when its price is empty or its quantity
                        // parses to zero; otherwise it shows the StockInfo text as is. Index 0
                        // gets salePrice5, and index 4 gets the un-numbered salePrice.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice5;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber5;
                        }

                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice4;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber4;
                        }
                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice3;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber3;
                        }
                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice2;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber2;
                        }
                        i++;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber;
                        }
                    }
                }
                i++;
                i++;
                if (fiveMarketData_buyNumber > 0 || fiveMarketData_hideBuyNumber > 0)
                {
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        i = 0;
                        // The buy side runs the other way: index 0 gets the un-numbered buyPrice,
                        // and index 4 gets buyPrice5.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber;
                        }

                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice2;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber2;
                        }

                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice3;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber3;
                        }

                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice4;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber4;
                        }

                        i++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice5;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber5;
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
        private void dataGrid_HangQing_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体行情选择操作");
                StockInfo selectedDataInfo = this.dataGrid_HangQing.Rows[this.dataGrid_HangQing.CurrentRow.Index].DataBoundItem as StockInfo;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormFuturesCNList_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView_Market_SizeChanged(null, null);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }




        /// <summary>
        /// 显示十档行情
        /// </summary>
        /// <param name="isFlag"></param>
        public void viewTenMarket(bool isFlag)
        {
            try
            {
                // Sets only the check mark. Changing Checked in code does not raise Click, so
                // GlobalValues.showTenMarket and the display are left untouched. The item is null
                // until initContentMenu has run, hence the check.
                if (this.toolStripMenuItem_ViewTenMarket != null)
                {
                    this.toolStripMenuItem_ViewTenMarket.Checked = isFlag;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体五档行情卖点击操作");
                
                int currRowIndex = e.RowIndex;
                {
                    fiveMarketInfo(currRowIndex, "Buy",fiveMarketSale);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体五档行情卖双击操作");
                
                int currRowIndex = e.RowIndex;
                {
                    fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体五档行情买点击操作");
                
                int currRowIndex = e.RowIndex;
                {
                    fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体五档行情买双击操作");
                
                int currRowIndex = e.RowIndex;
                {
                    fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void fiveMarketInfo(int currRowIndex, string buyflag,DoubleBufferDataGridView datagrid)
        {
            // Skips a row only when both price and quantity are empty or "—". Any other row gets
            // BuyOrSale 0 for the "Buy" flag and 1 otherwise, and is forwarded. The flag is
            // written onto the bound PopupInfo itself.
            try
            {
                PopupInfo info = (datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo);
                if (string.IsNullOrEmpty(info.price) || info.price == "—")
                {
                    if (string.IsNullOrEmpty(info.quantity) || info.quantity == "—")
                    {
                        return;
                    }
                }
                if (buyflag == "Buy")
                {
                    info.BuyOrSale = 0;
                }
                else
                {
                    info.BuyOrSale = 1;
                }
                sendFiveStockInfo(info);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }




        /// <summary>
        /// 发送五档股票信息
        /// </summary>
        /// <param name="info"></param>
        public void sendFiveStockInfo(PopupInfo info)
        {
            try
            {
                // Delivers the level directly to an open order form by key: 1015 when
                // useNewTradeFlag is set and 1021 otherwise, with InfoType 1154. When that form is
                // not open, nothing is sent.
                if (GlobalValues.IsLoadingDataFlag)
                    return;

                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1015))
                    {
                        FormInterface tmpForm = GlobalFunctions.getFormByFormKey(1015);
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 1154;
                        infoData.Info = info;
                        tmpForm.SendInfoToFrom(infoData);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(1021))
                    {
                        FormInterface tmpForm = GlobalFunctions.getFormByFormKey(1021);
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 1154;
                        infoData.Info = info;
                        tmpForm.SendInfoToFrom(infoData);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 退出国 内期货
        /// </summary>
        public void exitFuturesCN()
        {
            try
            {
                // Unbinds the grid from the exchange data.
                this.dataGrid_HangQing.DataSource = null;
                foreach (BaseLib.Bean.JiaoYiSuoInfo info in GlobalValues.ExchangeList)
                {
                    if (GlobalFunctions.isInnerFuturesContract(info.code))
                    {
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        private void switchMarketMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // Forwards the clicked switch-menu sender as Info with Common_SwitchSynchroForm.
            // Returns when InfoHandler has no subscribers.
            if (InfoHandler == null)
                return;
            InfoData infodata = new InfoData();
            infodata.Info = sender;
            infodata.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(infodata));
        }

        private void dataGrid_HangQing_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Wired by the designer, alongside DataGridView_Market_CellClick, which
            // addFormControlEvent attaches. Both record the clicked side and publish the row's
            // contract.
            try
            {
                GlobalFunctions.logOperation("国内期货行情窗体单击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = (dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo);
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                        sendStockInfo(info);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void tabCommondityName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selects the first row whose contract's FCommodityNo equals the tab Name and brings
            // it into view. A row whose contract cannot be resolved ends the search.
            try
            {
                if (tabCommondityName.SelectedTab == null)
                    return;
                string tabValue = tabCommondityName.SelectedTab.Text;
                string currTabName = tabCommondityName.SelectedTab.Name;
                // Rows are scanned in display order, so the earliest row of that commodity is the
                // one selected.
                foreach (DataGridViewRow row in this.dataGrid_HangQing.Rows)
                {
                    UseContract info = GlobalFunctions.getContractInfoFuturesInner((row.DataBoundItem as StockInfo).code);
                    if (info == null)
                    {
                        return;
                    }
                    if (info.FCommodityNo == currTabName)
                    {
                        row.Selected = true;
                        GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void toolStripMenuItem_ShowHoldInfo_Click(object sender, EventArgs e)
        {
            // Writes the toggled check state into the static ZDHoldInfoControl.IsShow, which
            // initData, WindowActived and ShowHoldInfo_StatusChanged all read.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示持仓表示操作");
                if (toolStripMenuItem_ViewHoldInfo.Checked)// 菜单设置<<选项为选中状态时，显示持仓表示控件
                {
                    BaseLib.UITools.ZDHoldInfoControl.IsShow = true;
                }
                else
                {
                    BaseLib.UITools.ZDHoldInfoControl.IsShow = false;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        private void ShowHoldInfo_StatusChanged(object sender, EventArgs e)
        {
            // The panel, the splitter and the menu check all follow IsShow together.
            pnlHold.Visible = BaseLib.UITools.ZDHoldInfoControl.IsShow;
            splitter1.Visible = BaseLib.UITools.ZDHoldInfoControl.IsShow;
            toolStripMenuItem_ViewHoldInfo.Checked = BaseLib.UITools.ZDHoldInfoControl.IsShow;
        }
        /// <summary>
        /// 执行同步行情
        /// </summary>
        public void DoSynchroMarket()
        {
            try
            {
                // Re-runs SelectionChanged with null arguments, so the current row is recorded and
                // published again when a synchronisation is requested.
                DataGridView_Market_SelectionChanged(null, null);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
    }
}
