/*
 * Drives a Hong Kong stock market list window built on DummyDoc: the constructor builds the
 * designer controls and applies the current language and background, addFormControlEvent wires the
 * market grid and tab events once, and initData then registers the form globally, orders the
 * market tabs, optionally starts a news client and sets up the hold-info panel. Incoming messages
 * reach SendInfoToFrom, which branches on InfoType; several branches resolve a code to a StockInfo
 * and pass it to SelectMarketByStockInfo. Skin, language and background changes may arrive off the
 * UI thread, so they are marshalled with Invoke or BeginInvoke before touching controls. The same
 * class continues in two more partial declarations that hold search and filter state.
 */
#region using
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using NewsLib;

#endregion

namespace FenneLio
{
    public partial class FormStockHAList : DummyDoc , FormInterface, SynchroMarketInterface
    {
        #region 控件
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem toolStripMenuItem_ViewHoldInfo;
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_ViewFiveMarket;
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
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
        private ToolStripMenuItem toolStripMenuItem_FrushStockMarket;
        private ContextMenuStrip MarketPopMenu;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;
        private System.Windows.Forms.Timer timer_RequestMarket;
        private TabPage tabPageStockHK;
        private TabPage tabPageStockAM;
        private Panel selectedMainPanel;
        private Panel panelUpper;
        private Panel selectedSubPanel;
        private System.Windows.Forms.Timer timer_AdjustMenuWidth;
        private Panel panel_T;
        /// <summary>
        /// Main market grid; CurrentMarketInfo and displayStockInfo treat each bound row item as a
        /// StockInfo.
        /// </summary>
        private DoubleBufferDataGridView dataGrid_HangQing;
        private Panel pnlSearch;
        /// <summary>
        /// The order of this control's pages is rebuilt in initData by removing and re-adding
        /// pages.
        /// </summary>
        private TabControlEx tabControl_Market;
        private TabPage tabPage_stockHK;
        /// <summary>
        /// The only page whose selection makes pnlSearch visible, as checked in
        /// initTabControl_HangQing.
        /// </summary>
        private TabPage tabPage_NXZ;
        private SwitchMenu switchMenu1;
        private SplitContainer splitContainer_stockHK;
        private PanelWithCustomBorder panelWithCustomBorder1;
        private TabControlEx tabControlEx_NewsType;
        private TabPage tabPage_News;
        private TabControlEx tabControlEx_news;
        private TabPage tabPage_NOW;
        private DoubleBufferDataGridView dataGrid_NewsNOWInfo;
        private TabPage tabPage_RUM;
        private DoubleBufferDataGridView dataGrid_NewsRUMInfo;
        private TabPage tabPage_TA;
        private DoubleBufferDataGridView dataGrid_NewsTAInfo;
        private TabPage tabPage_HK;
        private DoubleBufferDataGridView dataGrid_NewsHKInfo;
        private TabPage tabPage_REC;
        private DoubleBufferDataGridView dataGrid_NewsRECInfo;
        private Panel panel_newsSearch;
        private ZDButton zdButton2;
        private ZDButton zdButton1;
        private Button btn_search;
        private Label lbl_input;
        private TabPage tabPage_IPO;
        private DoubleBufferDataGridView dataGrid_IPOInfoList;
        private ZDTextBoxBack txt_input;
        private TabPage tabPage_Index;
        /// <summary>
        /// These three pages are removed and re-added in initData, so their designer order does not
        /// decide where they end up.
        /// </summary>
        private TabPage tabPage_stockKR;
        private TabPage tabPage_StockGroup;
        private TabPage tabPage_StockSell;
        private PanelWithCustomBorder pnlSearchCondition;
        private Panel pnlStockCode;
        private Label lblSearchHint;
        private BaseLib.Input.ZDTextBox txtStockCode;
        private Panel pnlType;
        private ZDCheckBoxEX chkType1;
        private ZDCheckBoxEX chkType4;
        private ZDCheckBoxEX chkType3;
        private ZDCheckBoxEX chkType2;
        private Panel pnlPublisher;
        private Label lblPublisher;
        private Panel pnlEndDate;
        private ZDComboBoxBack cmbEndDate;
        private Label lblEndDate;
        private Panel pnlStrikePrice;
        private Label lblStrikePrice;
        private ZDTextBoxBack txtStrikePriceEnd;
        private Label lblStrikePriceTo;
        private ZDTextBoxBack txtStrikePriceStart;
        private Panel pnlTotalNumber;
        private ZDTextBoxBack txtTotalNumberEnd;
        private Label lblTotalNumberTo;
        private ZDTextBoxBack txtTotalNumberStart;
        private Label lblTotalNumber;
        private Panel pnlReceivePrice;
        private ZDTextBoxBack txtReceivePriceEnd;
        private Label lblReceivePriceTo;
        private ZDTextBoxBack txtReceivePriceStart;
        private Label lblReceivePrice;
        private Panel pnlStrikeRate;
        private ZDTextBoxBack txtStrikeRateEnd;
        private Label lblStrikeRateTo;
        private ZDTextBoxBack txtStrikeRateStart;
        private Label lblStrikeRate;
        private Panel pnlBtn;
        private ZDButton btnCloseSearch;
        private ZDButton btnSearch;
        private ZDButton btnResetSearch;
        private ZDButton btnShowCondition;
        private Label lblTotalCondition;
        private Label lblStockCodeAll;
        private Panel panel1;
        private ZDComboBoxBack cmbPublisher;
        private Panel panel3;
        private Panel panel2;
        /// <summary>
        /// Its StatusChanged event is subscribed in initData, not in addFormControlEvent.
        /// </summary>
        private BaseLib.UITools.ZDHoldInfoControl zdHoldInfoControl1;
        private Splitter splitter1;
        private Panel pnlHold;
        private Panel pnlMain;
        private ZDButton btn_registerMarket;
        #endregion

        #region 变量
        /// <summary>
        /// 定时器刷新时间
        /// </summary>
        private int RequestMarketStep = 500;
        /// <summary>
        /// 窗体SKEY
        /// </summary>
        public const int FORM_KEY = 2022;

        public bool scrollChangeFlag;
        public bool needRequestMarket;

        /// <summary>
        /// 新闻客户端
        /// </summary>
        private NewsClient client;
        private bool isConnectFlag;

        private int oldHeight;
        private int oldHeightNXZ;

        private int rowNumMain;
        private int colNumMain;
        private int rowNumSub;
        private int colNumSub;
        private string selectedStockGroup;
        private bool mainMenuSizeAdjust;
        private bool onShowingSubMenuFlag;
        private bool needShowSubMenuFlag;

        /// <summary>
        /// 当前选中行的合约代码
        /// </summary>
        public string currContractCode = "";
        /// <summary>
        /// 当前选中行索引
        /// </summary>
        public int currSelectedIndex = -1;
        /// <summary>
        /// 当前选中契约
        /// </summary>
        public int currSelectedContract = -1;

        /// <summary>
        /// 现价、现手、买价、买手、卖价、卖手、涨跌、涨跌幅、最高、最低、最不宜加仓、最不宜减仓、开盘价
        /// </summary>
        public int columnIndex_currPrice = 5, columnIndex_currNumber = 6,
            columnIndex_buyPrice = 7, columnIndex_buyNumber = 8,
            columnIndex_salePrice = 9, columnIndex_saleNumber = 10, columnIndex_upDown = 12, columnIndex_upDownPercent = 13,
            columnIndex_high = 16, columnIndex_low = 15, columnIndex_minReducePrice = 22, columnIndex_maxAddPrice = 21,
            columnIndex_open = 14;

        #region 五档
        /// <summary>
        /// Sale and buy sides get their own grid and list; BindingList raises list-change
        /// notifications, so a grid bound to it follows added and removed items.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        #endregion

        #region 五档 Dictionary
        /// <summary>
        /// Keyed by TabPage reference, so each page maps to at most one group string.
        /// </summary>
        private Dictionary<TabPage, string> pageGroupDictionary = new Dictionary<TabPage, string>();
        #endregion

        #region 行情列设置
        /// <summary>
        /// Read from GlobalValues when the field initializer runs, which is before the constructor
        /// body and before InitializeComponent.
        /// </summary>
        private string columnConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
        /// <summary>
        /// Used in initData as the exchangeNo of the extra DataGridInfo entry added to the global
        /// StockHK list.
        /// </summary>
        private string stockHKWLNXZCode = "WLNXZ_Default";
        #endregion

        /// <summary>
        /// 当前窗口图片
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// 列宽变化 次数
        /// </summary>
        private int triColWidthChangeEventCnt = 0;

        /// <summary>
        /// The setter compares references and repaints only on a change; assigning the same Image
        /// object again does nothing, so redrawing after a change to that same image needs a direct
        /// call to changeFormBackGround.
        /// </summary>
        public Image winBackImage
        {
            get { return this.WinBackImage; }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
        #endregion

        #region 构造方法
        public FormStockHAList()
        {
            try
            {
                // InitializeComponent must run first because the language and background
                // assignments below act on the controls it creates; the winBackImage assignment
                // triggers changeFormBackGround through the property setter.
                InitializeComponent();
                base.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so construction still completes and the
                // form may carry only the settings applied before the failure.
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region 窗体属性

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 当前显示代码表
        /// </summary>
        public string SelectedMarketType { get; set; }

        /// <summary>
        /// 当前选中行的合约信息
        /// </summary>
        public StockInfo CurrentMarketInfo
        {
            get
            {
                // Uses only the first selected row; the direct cast throws for a bound item that
                // is not a StockInfo, while an empty selection yields null.
                if (dataGrid_HangQing.SelectedRows.Count > 0)
                    return (StockInfo)dataGrid_HangQing.SelectedRows[0].DataBoundItem;
                return null;
            }
        }

        /// <summary>
        /// 交易所编号
        /// </summary>
        private string exchangeNo;

        /// <summary>
        /// 窗体索引
        /// </summary>
        private int ScreenIndex;
        /// <summary>
        /// 选中的合约信息
        /// </summary>
        public StockInfo stock;

        #endregion
        /// <summary>
        /// 刷新窗体颜色
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Invoke blocks the calling thread until the repaint has run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        #region 重写方法

        /// <summary>
        /// 重载初始化方法
        /// </summary>
        public override void addFormControlEvent()
        {
            try
            {
                // Guard so repeated calls do not subscribe the handlers twice, which would make
                // each grid event run its handler twice.
                if (this.isFormControlEventAdded)
                {
                    return;
                }

                this.dataGrid_HangQing.CellDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_Market_CellDoubleClick);//右键菜单--设置跳转--双击事件
                this.dataGrid_HangQing.CellClick += new DataGridViewCellEventHandler(this.DataGridView_Market_CellClick);

                this.dataGrid_HangQing.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView_Market_CellFormatting);
                this.dataGrid_HangQing.Scroll += new ScrollEventHandler(this.DataGridView_Market_Scroll);
                this.dataGrid_HangQing.SelectionChanged += new EventHandler(this.DataGridView_Market_SelectionChanged);
                this.dataGrid_HangQing.SizeChanged += new EventHandler(this.DataGridView_Market_SizeChanged);
                this.dataGrid_HangQing.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.DataGrid_HangQing_ColumnWidthChanged);
                this.dataGrid_HangQing.FontChanged += new EventHandler(this.DataGrid_HangQing_FontChanged);
                this.tabControl_Market.SelectedIndexChanged += new EventHandler(this.tabControl_HangQing_SelectedIndexChanged);
                // Set only after every subscription succeeds, so an exception part-way through
                // leaves the flag false.
                isFormControlEventAdded = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }       
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            try
            {
                // The same form instance fills both the HK and AM global slots.
                GlobalValues.FormStockHKMarketList = this;
                GlobalValues.FormStockAMMarketList = this;
                this.initDataGridView();
                // Kept for the 1038 message in SendInfoToFrom, which reloads the grid with this
                // exchange number.
                exchangeNo = "HKEX";
                if (GlobalValues.showTenMarket)
                {
                    this.toolStripMenuItem_ViewTenMarket.Checked = true;
                }

                // Select the HK page before initTabControl_HangQing so that it reads the right
                // tab; with the HK page selected, pnlSearch ends up hidden.
                tabControl_Market.SelectedTab = tabPage_stockHK;
                initTabControl_HangQing();

                // Fills the name and code column indexes, which stay -1 until they are set.
                this.setCodeNameColumnIndex(); //设置代码列和名称列索引

                // A page built at runtime, separate from the tabPageStockAM field; its Name and
                // Tag are both "StockAM", and it is appended after the designer pages.
                TabPage tabPage_StockAM = new TabPage();
                tabPage_StockAM.Name = "StockAM";
                tabPage_StockAM.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_stockAM");
                tabPage_StockAM.Tag = "StockAM";
                tabPage_StockAM.Margin = new Padding(0);
                tabPage_StockAM.Padding = new Padding(0);
                tabPage_StockAM.ForeColor = GlobalValues.MainFontColor;
                this.tabControl_Market.Controls.Add(tabPage_StockAM);

               

                // The news tabs and client are set up only when news display is enabled and the UI
                // language is not "en-US"; otherwise client stays null.
                if (GlobalValues.isShowNewsStockHK)
                {
                    if (GlobalValues.currentLanguage != "en-US")
                    {
                        this.initTabControl();
                        this.initDataGrid();
                        this.bindNewsData();

                        string ip = "", port = "";
                        // Server choice: a Type of "0" in newsServerType selects the
                        // newsServerTest section in both modes; any other value selects newsServer
                        // in normal mode and newsServerMoNi when IsMoNiFlag is set.
                        if (!GlobalValues.IsMoNiFlag)
                        {
                            if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")//测试新闻服务器
                            {
                                ip = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                                port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                                // The port is read as a string from the configuration dictionary
                                // and converted with PaseInt before it reaches the client.
                                this.client = new NewsClient(ip, GlobalFunctions.PaseInt(port));
                            }
                            else//正式新闻服务器
                            {
                                ip = GlobalFunctions.getIniValueFromDic("newsServer", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                                port = GlobalFunctions.getIniValueFromDic("newsServer", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                                this.client = new NewsLib.NewsClient(ip, GlobalFunctions.PaseInt(port));
                            }
                        }
                        else//测试环境使用
                        {
                            if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")//测试新闻服务器
                            {
                                ip = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                                port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                                this.client = new NewsClient(ip, GlobalFunctions.PaseInt(port));
                            }
                            else//模拟新闻服务器
                            {
                                ip = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                                port = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                                this.client = new NewsClient(ip, GlobalFunctions.PaseInt(port));
                            }
                        }
                        // Both handlers are attached before connectNewsSever runs, so they are in
                        // place for anything the connection starts delivering.
                        this.client.OnIPONewsArrived += new Action<List<IPONews>>(this.client_OnIPONewsArrived);
                        this.client.OnStockNewsArrived += new Action<List<HKStockNews>>(this.client_OnStockNewsArrived);
                        this.connectNewsSever();
                    }
                }

                // Removing and then adding the KR page conditionally moves it to the end, after
                // the runtime StockAM page, and drops it entirely when KR use is not allowed.
                tabControl_Market.TabPages.Remove(this.tabPage_stockKR);
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    tabControl_Market.TabPages.Add(this.tabPage_stockKR);
                }

                // Remove then Add moves the group page to the last position, after the KR page if
                // that page is present.
                tabControl_Market.TabPages.Remove(this.tabPage_StockGroup);
                tabControl_Market.TabPages.Add(tabPage_StockGroup);

                tabControl_Market.TabPages.Remove(tabPage_StockSell);
                // Found because the StockAM page was added above. For example, with StockAM at
                // index 3, the sell page goes in at index 4, ahead of the KR and group pages that
                // were just moved to the end.
                int indexNO = tabControl_Market.TabPages.IndexOf(tabPage_StockAM);

                if (GlobalValues.CanUseShortSell)
                {
                    tabControl_Market.TabPages.Insert(indexNO + 1, this.tabPage_StockSell);
                }

                this.zdHoldInfoControl1.StatusChanged += new EventHandler(ShowHoldInfo_StatusChanged);
                // The hold panel shows only when both the HoldTotal permission and
                // ZDHoldInfoControl.IsShow are true, while the menu item depends on the permission
                // alone.
                pnlHold.Visible = GlobalValues.CanUseHoldTotal ? BaseLib.UITools.ZDHoldInfoControl.IsShow : false;
                toolStripMenuItem_ViewHoldInfo.Visible = GlobalValues.CanUseHoldTotal;

                //第二契约-仅用于下拉显示
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode);
                // When an entry for GlobalValues.StockHKWLNXZCode exists, another entry keyed by
                // "WLNXZ_Default" is appended that takes its StockDataCollection. No check is made
                // for an existing entry, so each call that finds one appends another.
                if (info != null)
                {
                    DataGridInfo wlInfo = new DataGridInfo();
                    wlInfo.exchangeNo = stockHKWLNXZCode;
                    wlInfo.StockDataCollection = info.StockDataCollection;
                    GlobalValues.hangqingInfoListStockHK.Add(wlInfo);
                }
               
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新行情窗体tabControl
        /// </summary>
        public void initTabControl_HangQing()
        {
            try
            {
                // pnlSearch is visible only while the NXZ page is selected.
                if (this.tabControl_Market.SelectedTab == tabPage_NXZ)
                {
                    this.pnlSearch.Visible = true;
                }
                else
                {
                    this.pnlSearch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据SelectTabID刷新界面
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the language change and returns at once, unlike
                    // changeFormSkinNo, which waits through Invoke.
                    this.BeginInvoke(base.ChangeLanguageDelegate);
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
        /// 切换子窗体皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(base.ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                // Runs after the shared skin change so that the grid, tab and button colors below
                // pick up the new GlobalValues colors.
                setFormColor();
            }
        }
        /// <summary>
        /// 改变皮肤配色
        /// </summary>
        private void setFormColor()
        {
            try
            {
                this.tabControl_Market.ResetColor();
                // The main market grid uses setStyle, while the IPO and news grids below use
                // setSearchListStyle.
                this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);

                this.dataGrid_IPOInfoList.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsNOWInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsRUMInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsTAInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsHKInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_NewsRECInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                this.tabControlEx_NewsType.BackColor = GlobalValues.MainBackColor3;

                this.btnShowCondition.BackColor = GlobalValues.MainMouseEnterBackColor;
                splitter1.BackColor = GlobalValues.MarketBackColor;


                // Rows are restyled only when a data source is bound, and Refresh then repaints
                // the grid either way.
                if (this.dataGrid_HangQing.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(this.dataGrid_HangQing.DataSource as BindingCollection<StockInfo>);    
                }

                this.dataGrid_HangQing.Refresh();
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 改变链接颜色
        /// </summary>
        private void changelinkColor(DataGridView datagrid)
        {
            try
            {
                // Acts only on grids with more than six columns whose column 6 is named
                // "related_Stocks"; it then recolors the cell at index 5 in every row, for both
                // normal and visited links.
                if (datagrid.Columns.Count > 6)
                {
                    if (datagrid.Columns[6].Name == "related_Stocks")
                    {
                        for (int i = 0; i < datagrid.Rows.Count; i++)
                        {
                            DataGridViewLinkCell DGVLinkCell = datagrid.Rows[i].Cells[5] as DataGridViewLinkCell;//改变连接颜色
                            DGVLinkCell.LinkColor = GlobalValues.MainFontColor;
                            DGVLinkCell.VisitedLinkColor = GlobalValues.MainFontColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 处理窗体接收到的消息
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Message types are compared both as numeric literals and as InfoType constants.
                if (obj.InfoType == 2006)
                {
                    var stockInfo = GlobalFunctions.getStockInfoStockHK(obj.Info as MarketInfo);
                }
                else if (obj.InfoType == 1038)// 选择代码
                {
                    // Invoke runs the reload with the exchangeNo set in initData and then resets
                    // the scroll position; on the UI thread it runs the delegate directly.
                    this.Invoke(new Action(()=>{
                        initFormData(exchangeNo);
                        reSetDatagridScroll();
                    }));
                }
                else if (obj.InfoType == InfoType.OrderList_Send_OrderInfo)  // 显示委托单
                {
                    // Each of these four branches follows the same pattern: cast Info, look up the
                    // StockInfo by code, and select it only when the lookup finds one. If Info is
                    // of another type, the as-cast yields null, the code read throws, and the
                    // outer catch logs the exception.
                    WeiTuoInfo weiTuoInfo = obj.Info as WeiTuoInfo;
                    var stock = GlobalFunctions.getStockInfoStockHK(weiTuoInfo.code);
                    if (stock != null)
                    {
                        this.SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.GuaDanList_Send_GuaDanInfo) // 显示条件单
                {
                    GuaDanInfo guaDanInfo = obj.Info as GuaDanInfo;
                    var stock = GlobalFunctions.getStockInfoStockHK(guaDanInfo.code);
                    if (stock != null)
                    {
                        this.SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.HoldList_Send_HoldInfo)
                {
                    // Hold entries carry their code in FCommodityNo rather than code.
                    HoldInfoDispStockHK holdInfo = obj.Info as HoldInfoDispStockHK;
                    var stock = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                    if (stock != null)
                    {
                        this.SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.FillList_Send_FillDetailInfo)
                {
                    ChengJiaoDetailInfo chengJiaoDetailInfo = obj.Info as ChengJiaoDetailInfo;
                    var stock = GlobalFunctions.getStockInfoStockHK(chengJiaoDetailInfo.code);
                    if (stock != null)
                    {
                        this.SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.SelfMarket_Send_StockInfo) //行情参考--跳转行情
                {
                    // Unlike the branches above, this one checks for a null cast before using the
                    // value.
                    StockInfo stockInfo = obj.Info as StockInfo;
                    if (stockInfo != null)
                        this.SelectMarketByStockInfo(stockInfo);
                }
                else if (obj.InfoType == 2012)
                {
                    this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                    GlobalFunctions.refreshDataGrid(this.dataGrid_HangQing);
                    // Rows.Count is checked but the selection is not; with rows present and
                    // nothing selected, SelectedRows[0] throws and the exception is logged.
                    if (this.dataGrid_HangQing.Rows.Count > 0)
                    {
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                    }
                }
                else if (obj.InfoType == 1146)
                {
                    // Unboxing cast; it throws unless Info holds a boxed int.
                    int type = (int)obj.Info;
                    if (this.InvokeRequired)
                    {
                        // Invoke waits for the tab change here, while the 2030 branch below queues
                        // its work with BeginInvoke and returns at once.
                        this.Invoke(new Action(() => { changeTabDisplayByType(type); }));
                    }
                    else
                    {
                        changeTabDisplayByType(type);
                    }                      
                }
                else if (obj.InfoType == 2030)
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            SetButtonRegiseterMarketVisible();
                        }));
                    }
                    else
                    {
                        SetButtonRegiseterMarketVisible();
                    }  
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 通讯事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// 菜单显示对应的行情信息
        /// </summary>
        /// <param name="stock"></param>
        private void displayStockInfo(StockInfo stock)
        {
            try
            {
                // Returns early when the first selected row is bound to this very object, compared
                // by reference, so no reselect or scroll happens.
                if (this.dataGrid_HangQing.SelectedRows.Count > 0 && this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo == stock)
                {
                    return;
                }
                // Otherwise it scans the rows for a matching code string, selects the first match
                // and brings that row into view by index; with no match the selection is left
                // unchanged.
                foreach (DataGridViewRow row in this.dataGrid_HangQing.Rows)
                {
                    if ((row.DataBoundItem as StockInfo).code == stock.code)
                    {
                        row.Selected = true;
                        GlobalFunctions.displayDataGridRow(this.dataGrid_HangQing, row.Index);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 通过tabpage选定行情类型
        /// </summary>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {
                // While global data loading is in progress the request is dropped rather than
                // deferred.
                if (BaseLib.GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                BaseLib.GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }
        #endregion

        public int GetFromKey()
        {
            // Always returns the constant 2022.
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

    }

    #region -------- FormStockList_Search --------
    public partial class FormStockHAList
    {
        #region 变量

        /// <summary>
        /// 总共的商品的数量
        /// </summary>
        private int rowCount;
        /// <summary>
        /// 数据的委托书是否是添加
        /// </summary>
        private bool isAddDataFlag = false;

        /// <summary>
        /// 当前窗体的代码表集合
        /// </summary>
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();

        /// <summary>
        /// Both start at 20.
        /// </summary>
        private int menuHeight = 20;
        private int arrowWidth = 20;

        /// <summary>
        /// 搜索栏列表索引列 代码 名称
        /// </summary>
        private int nameIndex = -1;
        /// <summary>
        /// -1 marks these indexes as not yet assigned, for both the main grid and the NXZ grid.
        /// </summary>
        private int codeIndex = -1;
        /// <summary>
        /// 搜索栏列表索引列 代码 名称
        /// </summary>
        private int nameIndexNXZ = -1;
        private int codeIndexNXZ = -1;

        #endregion
    }
    #endregion

    #region -------- FormStockList_Filter --------

    public partial class FormStockHAList
    {
        #region 变量

        /// <summary>
        /// ConcurrentDictionary allows reads and writes from several threads without outside
        /// locking.
        /// </summary>
        private ConcurrentDictionary<string, string> strikeCommodityDic = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// One SearchInfo is created per form instance and kept for the life of the form.
        /// </summary>
        private SearchInfo condition = new SearchInfo();

        #endregion
    }

    #endregion
}
