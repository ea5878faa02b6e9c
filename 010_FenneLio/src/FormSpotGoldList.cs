/*
 * Shows spot-gold quotes in a grid with one tab per spot exchange, and tells the main window which
 * contract is selected and which rows need live prices. On Load, initData builds the tabs, the
 * grid and its context menu, then runs the tab handler by hand; that handler binds the grid to the
 * exchange's collection in GlobalValues.hangqingInfoListSpotGold and stores the exchange code in
 * exchangeNo, which every later lookup uses. Scroll, size and selection changes recompute a padded
 * window of visible row indexes and set needFreshFlag on the rows inside it. Quote requests go out
 * at once through sendMarketDataRequestMessageReal, or later through the needRequestMarket flag
 * that a 500 ms timer polls. Messages from other forms arrive through SendInfoToFrom and outgoing
 * ones leave through InfoHandler, while the selected stock, the active form key and the receive
 * flag live in GlobalValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using System.Threading;
using BaseLib;
using BaseLib.ZDMenuTrip;
using System.Linq;

namespace FenneLio
{
    /// <summary>
    /// 文件描述：黄金现货行情列表窗体
    /// </summary> 
    public partial class FormSpotGoldList : DummyDoc, FormInterface
    {
        #region 变量定义
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;//列表右键菜单，自动调整列宽
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;//列表右键菜单，显示实时行情档数
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;//列表右键菜单，添加到自定义菜单
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;//列表右键菜单，设置列
        private ToolStripMenuItem toolStripMenuItem_SetSkin;//列表右键菜单，皮肤换肤菜单
        private ToolStripMenuItem toolStripMenuItem_PicKLine;//列表右键菜单，K线图
        private ToolStripMenuItem toolStripMenuItem_PicTicks;//列表右键菜单，分时成交明细图
        private ToolStripMenuItem toolStripMenuItem_PicMinute;//列表右键菜单，分时走势图
        private ToolStripMenuItem toolStripMenuItem_FrushStockMarket;//列表右键菜单，刷新实时行情
        private ContextMenuStrip MarketPopMenu;//列表右键菜单

        /// <summary>
        /// Re-entrancy guard for DataGridView_Market_SelectionChanged. It is set while the handler
        /// runs and cleared on both the normal and the exception path, so a selection change raised
        /// from inside the handler returns at once.
        /// </summary>
        public bool scrollChangeFlag = false;
        /// <summary>
        /// Pending-request flag. sendMarketDataRequestMessage sets it and timer_TaskRequestMarket
        /// clears it before sending, so any number of scroll events between two ticks produce one
        /// request.
        /// </summary>
        public bool needRequestMarket = false;
        /// <summary>
        /// Tick interval in milliseconds, read only when TaskRequestMarket first creates the timer.
        /// Changing it later has no effect on a timer that already exists.
        /// </summary>
        private int RequestMarketStep = 500;
        /// <summary>
        /// Created lazily by TaskRequestMarket and never recreated. Until it exists, the
        /// needRequestMarket flag is set but nothing in this class acts on it.
        /// </summary>
        private System.Windows.Forms.Timer timer_RequestMarket = null;//行情请求定时器
        public string currContractCode = "";//当前行情列表选中的一个合约
        public int currSelectedIndex = -1;//当前行情列表选中的一个合约的行索引
        public int currSelectedContract = -1;//当前行情列表选中的一个合约的行索引
        public string currExchangeCode = "";//当前选中的交易所
        private Image WinBackImage;//各个行情窗体都可以启用单独的背景图片
        /// <summary>
        /// Set only in tabControl_HangQing_SelectedIndexChanged from the selected tab's Name. It is
        /// the key used to find this form's DataGridInfo in GlobalValues.hangqingInfoListSpotGold,
        /// and it stays null until the first tab change runs.
        /// </summary>
        private string exchangeNo;//窗体当前的交易所

        public int columnIndex_currPrice = 5;
        public int columnIndex_currNumber = 6;
        public int columnIndex_buyPrice = 7;
        public int columnIndex_buyNumber = 8;
        public int columnIndex_salePrice = 9;
        public int columnIndex_saleNumber = 10;
        public int columnIndex_upDown = 12;
        public int columnIndex_upDownPercent = 13;
        public int columnIndex_high = 16;
        public int columnIndex_low = 15;
        public int columnIndex_minReducePrice = 22;
        public int columnIndex_maxAddPrice = 21;
        public int columnIndex_open = 14;

        private int triColWidthChangeEventCnt = 0;//列宽度改变计数，误删
        /// <summary>
        /// Returns the StockInfo bound to the first selected row, or null when nothing is selected
        /// or the bound item is not a StockInfo.
        /// </summary>
        public BaseLib.StockInfo CurrentMarketInfo
        {
            get
            {
                if (dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    return (dataGrid_HangQing.SelectedRows[0].DataBoundItem as BaseLib.StockInfo);
                }
                return null;
            }
        }

        /// <summary>
        /// 各个行情窗体都可以启用单独的背景图片
        /// </summary>
        public Image winBackImage
        {
            // Backing value for the per-form background.
            get { return WinBackImage; }
            set
            {
                // Reference comparison, so assigning the same image again does not repaint. The
                // constructor's assignment of GlobalValues.background is what applies the first
                // background.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Lets the background be changed from any thread. Invoke blocks the caller until
        /// GlobalFunctions.changeFormBackGround has run on the UI thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        public FormSpotGoldList()
        {
            // InitializeComponent must run first, because the background step below works on the
            // controls it creates. Any exception is logged and the half-built form is still
            // returned.
            try
            {
                InitializeComponent();
                // Copies the global language into the DummyDoc base so later language switches can
                // be compared against it.
                base.winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region FormInterface接口中方法定义及接口中的事件定阅
        #region FormInterface接口中方法的实现
        /// <summary>
        /// FormInterface接口中GetFromKey方法的实现
        /// </summary>
        /// <returns>
        /// 返回本窗体的键值
        /// </returns>
        public int GetFromKey()
        {
            // FORM_KEY is a constant, so every instance of this form reports the same key. AddKey
            // is what tells instances apart.
            return FORM_KEY;
        }
        public void setAddKey(int addKey)
        {
            // Registry key for this instance. FormSpotGoldList_FormClosing passes it to
            // GlobalFunctions.RemoveForm, so it must be set before the form closes.
            this.AddKey = addKey;
        }
        #endregion
        #region 定阅接口中的事件：InfoHandler
        /// <summary>
        /// Single outbound channel to the host. Quote requests, synchronization, chart-opening and
        /// clear-selection messages all go through it. Several callers check it for null and skip
        /// sending when nothing is subscribed.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// FormInterface接口中SendInfoToFrom方法的实现
        /// 方法功能：响应服务器推送的行情数据并处理
        /// </summary>
        /// <param name="obj">推送的消息数据</param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Dispatches on obj.InfoType. Every branch runs inside one try, so a failed cast or
            // lookup in any branch is logged and the rest of the message is dropped.
            try
            {
                // Converts the pushed MarketInfo to a StockInfo and compares its code with the
                // contract currently selected in this grid.
                if (obj.InfoType == 2006)
                {
                    // 收到行情推送          
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK(obj.Info as CommonClassLib.MarketInfo);
                    if (stock != null)
                    {
                        if (stock.code == currContractCode)
                        {
                        }
                    }
                }
                else if (obj.InfoType == 1038)
                {
                    //网络类型切换，收到这个消息后，此时不能再进行通信，等待处理完成后再进行请求行情数据
                    this.Invoke(new Action(() => { initFormData(exchangeNo); }));
                }
                else if (obj.InfoType == 1177)
                {
                    // Finds the tab whose caption equals the message payload's string form and
                    // selects it. Setting SelectedTab raises SelectedIndexChanged, which rebinds
                    // the grid and sends a quote request. Only the first match is used.
                    for (int i = 0; i < tabControl_HangQing.TabPages.Count; i++)
                    {
                        if (tabControl_HangQing.TabPages[i].Text == obj.Info.ToString())
                        {
                            tabControl_HangQing.SelectedTab = tabControl_HangQing.TabPages[i];
                            break;
                        }
                    }
                }
                else if (obj.InfoType == InfoType.OrderList_Send_OrderInfo)
                {
                    //委托股票被双击，则行情应该选中并更新为该股票
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK((obj.Info as BaseLib.Bean.WeiTuoInfo).code);
                    // The order's code is resolved to a StockInfo first. When the code is unknown,
                    // nothing in the grid changes.
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.GuaDanList_Send_GuaDanInfo)
                {
                    //挂单股票被双击，则行情应该选中并更新为该股票
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK((obj.Info as BaseLib.Bean.GuaDanInfo).code);
                    // Same flow as the order branch, keyed on the pending order's code.
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.HoldList_Send_HoldInfo)
                {
                    // Holdings carry the contract in FCommodityNo rather than code.
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK((obj.Info as BaseLib.Bean.HoldInfoDispStockHK).FCommodityNo);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.FillList_Send_FillDetailInfo)
                {
                    // Fill-detail rows are resolved by code and selected in the same way.
                    BaseLib.StockInfo stock = BaseLib.GlobalFunctions.getStockInfoStockHK((obj.Info as BaseLib.Bean.ChengJiaoDetailInfo).code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                    }
                }
                else if (obj.InfoType == InfoType.SelfMarket_Send_StockInfo)
                {
                    // This payload is already a StockInfo, so no lookup is needed before
                    // selecting.
                    StockInfo stockInfo = obj.Info as StockInfo;
                    if (stockInfo != null)
                    {
                        SelectMarketByStockInfo(stockInfo);
                    }
                }
                else if (obj.InfoType == 2012)
                {
                    // Reapplies the grid style and refreshes the rows, then puts the market
                    // selection colours back on the first selected row, because setStyle may have
                    // overwritten them.
                    dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                    GlobalFunctions.refreshDataGrid(dataGrid_HangQing);
                    if (dataGrid_HangQing.Rows.Count > 0)
                    {
                        dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                        dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                    }
                }
            }
            catch (Exception ee)
            {
                // Exceptions from any branch end here, so the sender never sees a failure.
                GlobalFunctions.logException(ee);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// The clicked menu item itself (sender) becomes the payload, so the host can tell which
        /// market was chosen. Nothing is sent when no one is subscribed.
        /// </summary>
        private void switchMarketMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e)
        {
            //转发到主窗体去
            if (InfoHandler == null) return;
            BaseLib.InfoData infoData = new InfoData { Info = sender, InfoType = InfoType.Common_SwitchSynchroForm };
            InfoHandler(this, new InfoEvent(infoData));
        }

        #region 实现继父类的方法
        /// <summary>
        /// 窗体语言界面改变方法
        /// 重新设置各控件的语言
        /// </summary>
        public override void changeFormDisplay()
        {
            // BeginInvoke queues the language change and returns without waiting, unlike the skin
            // and background changes, which use Invoke.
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
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 股票走势图、F10、交易面板公用方法
        /// 功能：通过type+1/-1切换行情列表的选中股票
        /// </summary>
        /// <param name="type">1：下一条  -1：上一条</param>
        public void ChangeSelectedStockInfoByType(string type)
        {
            try
            {
                // While base data is loading, a next or previous request is ignored rather than
                // queued.
                if (GlobalValues.IsLoadingDataFlag) return;//正在加载数据过程中不予变更选中行情
                // The actual row movement, with type "1" or "-1", is done by the shared helper on
                // this form's grid.
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 股票走势图、F10、交易面板公用方法
        /// 功能：根据当前行情的选中的股票名选中行情列表的该项股票
        /// </summary>
        /// <param name="stock">当前行情的选中的股票</param>
        public void SelectMarketByStockInfo(StockInfo stock)
        {
            // Searches the current exchange's collection first and then every tab's collection.
            // The row found is selected and scrolled into view.
            try
            {
                // Looks up this form's exchange collection. If the current exchange has no
                // DataGridInfo, the method does nothing, including the search of other tabs.
                BaseLib.DataGridInfo curr = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                if (curr != null)
                {
                    StockInfo selectedStock = curr.StockDataCollection.FirstOrDefault(p => { return p.code == stock.code; });
                    if (selectedStock != null)
                    {
                        // Compares the bound object with == against the requested one. When they
                        // match, the row is already selected and reselecting it would only raise
                        // SelectionChanged again.
                        if (dataGrid_HangQing.SelectedRows.Count > 0 && dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo == stock)
                            return;//已经是选中的股票了，不再重新选中
                        // Matches on code rather than on object, because the requested StockInfo
                        // may come from another list. Only the first matching row is selected.
                        foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                        {
                            if ((row.DataBoundItem as StockInfo).code == stock.code)
                            {
                                row.Selected = true;
                                // Scrolls the grid so the newly selected row is visible.
                                GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                                break;
                            }
                        }
                        return;//已经处理成功，直接返回
                    }
                    //再其他tab寻找选中股票
                    for (int i = 0; i < tabControl_HangQing.TabPages.Count; i++)
                    {
                        // Tabs carry the exchange code in Tag, which initTabControl_HangQing sets
                        // to the same value as Name and Text.
                        string tmpExchangeNo = tabControl_HangQing.TabPages[i].Tag.ToString();
                        BaseLib.DataGridInfo tmp = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == tmpExchangeNo; });
                        if (tmp != null)
                        {
                            selectedStock = tmp.StockDataCollection.FirstOrDefault(p => { return p.code == stock.code; });
                            if (selectedStock != null)
                            {
                                // Switching the tab raises SelectedIndexChanged at once, which
                                // rebinds the grid to this exchange's collection. Only because of
                                // that does the row loop below search the right rows.
                                tabControl_HangQing.SelectedTab = tabControl_HangQing.TabPages[i];
                                foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                                {
                                    if ((row.DataBoundItem as StockInfo).code == stock.code)
                                    {
                                        row.Selected = true;
                                        GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                                        break;
                                    }
                                }
                                // Stops after the first tab that holds the code, even when later
                                // tabs also hold it.
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion
        #region 收到请求后处理各个功能的方法
        /// <summary>
        /// 方法功能：初始化本窗体数据
        /// </summary>
        public void initData()
        {
            // Order matters: initDataGridView creates the context menu items, so
            // toolStripMenuItem_ViewTenMarket can only be touched after it has run.
            try
            {
                // Publishes this instance globally so other forms can reach it.
                // FormSpotGoldList_FormClosing clears the reference again.
                GlobalValues.FormSpotGoldMarketList = this;
                initTabControl_HangQing();
                //初始化列表
                initDataGridView();
                if (GlobalValues.showTenMarket)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = true;
                }
                // Calling the tab handler by hand binds the first tab's data and sends the first
                // request. Building the tabs here does not raise that event reliably.
                this.tabControl_HangQing_SelectedIndexChanged(null, null);//也可以在Formqidong中Selectd_HangQing_IndexChanged为每个窗体都调用一遍，以触发进行初始化
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Rebuilds the tabs from GlobalValues.ExchangeSpotList. Each tab's Name, Text and Tag all
        /// hold the exchange code: Name feeds currExchangeCode, Tag is read by
        /// SelectMarketByStockInfo, and Text is matched by SendInfoToFrom.
        /// </summary>
        private void initTabControl_HangQing()
        {
            try
            {
                tabControl_HangQing.Height = 22;
                tabControl_HangQing.Margin = new System.Windows.Forms.Padding(1, -8, 1, 0);
                tabControl_HangQing.Padding = new System.Drawing.Point(0, 0);
                // Removes the tab placed by the designer so that only exchange-driven tabs remain.
                tabControl_HangQing.TabPages.Clear();
                BaseLib.Bean.JiaoYiSuoInfo spotJYSInfo = new BaseLib.Bean.JiaoYiSuoInfo();
                spotJYSInfo.code = "SGE";
                // With an empty global list, one entry with code "SGE" is added to
                // GlobalValues.ExchangeSpotList itself. The change stays visible to every other
                // reader of that list.
                if (GlobalValues.ExchangeSpotList.Count == 0)
                {
                    GlobalValues.ExchangeSpotList.Add(spotJYSInfo);
                }
                foreach (var item in GlobalValues.ExchangeSpotList)
                {
                    // Only entries that GlobalFunctions.isSpotGoldContract accepts get a tab. When
                    // none pass, the tab control stays empty and the tab handler returns early.
                    if (GlobalFunctions.isSpotGoldContract(item.code))
                    {
                        TabPage tabPage = new TabPage();
                        tabPage.Name = item.code;
                        tabPage.Text = item.code;
                        tabPage.Tag = item.code;
                        tabControl_HangQing.Controls.Add(tabPage);
                    }
                }
                // Subscribes the tab-change handler to SelectedIndexChanged.
                tabControl_HangQing.SelectedIndexChanged += new System.EventHandler(this.tabControl_HangQing_SelectedIndexChanged);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：获取当前表格对象所选择的交易所
        /// </summary>
        /// <returns>返回当前表格选中交易所的编号</returns>
        private string getExchangeNo()
        {
            try
            {
                // Returns the code taken from the selected tab's Name, or the initial empty string
                // before any tab has been selected.
                return currExchangeCode;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
                return "";
            }
        }

        /// <summary>
        /// 方法功能：行情Tab切换事件
        /// <param name="sender">事件的对象，此时是控件tabControl_HangQing。</param>
        /// <param name="e"></param>
        private void tabControl_HangQing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("黄金现货行情窗体Tab切换操作");
                // No tab is selected when the tab control is empty, for example after
                // initTabControl_HangQing cleared it and no exchange passed the filter.
                if (tabControl_HangQing.SelectedTab == null)
                {
                    return;
                }

                // Both fields hold the same code after this point. All collection lookups in this
                // class go through exchangeNo.
                currExchangeCode = tabControl_HangQing.SelectedTab.Name;
                this.exchangeNo = this.currExchangeCode;
                string exchangeNo = getExchangeNo();
                // Binds to the shared collection object, not a copy, so rows pick up updates made
                // elsewhere. Without a match, the grid keeps its previous binding.
                BaseLib.DataGridInfo dataGridInfo = BaseLib.GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                if (dataGridInfo != null)
                {
                    dataGrid_HangQing.bindData(dataGridInfo.StockDataCollection);
                    // Marks this exchange's data as the active market list for code outside this
                    // form.
                    GlobalValues.activedMarketDataGridInfo = dataGridInfo;
                }
                //激活后发第一遍行情请求，后续由timer触发行情请求
                DataGridView_Market_SelectionChanged(null, null);
                GlobalFunctions.refreshDataGrid(dataGrid_HangQing);
                // Recomputes the visible window for the new tab and sends a request right away,
                // bypassing the timer.
                initMarketTabDisplayRows();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 不定阅其他窗体事件的方法
        /// <summary>
        /// 方法功能：显示或隐藏十档行情
        /// </summary>
        /// <param name="isFlag">菜单上是否选中十档行情，根据此状态决定是否显示十档行情</param>
        public void viewTenMarket(bool isFlag)
        {
            try
            {
                // The menu item is created in initContentMenu, so a call before initData would
                // otherwise dereference null.
                if (toolStripMenuItem_ViewTenMarket != null)
                {
                    this.toolStripMenuItem_ViewTenMarket.Checked = isFlag;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion
        #region 重设整个窗体的数据---窗体级响应事件（FormLoad、Formactived）
        /// <summary>
        /// 事件功能：窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSpotGoldList_Load(object sender, EventArgs e)
        {
            try
            {
                // All setup work happens in initData.
                initData();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：初始化窗体数据。在窗体Load事件在网络未准备好时不会被调用，所以使用该方法。
        /// </summary>
        /// <param name="ExchangeCode">行情请求的交易所</param>
        private void initFormData(string ExchangeCode)
        {
            // Re-initialises after a network switch. It binds the grid if nothing is bound yet,
            // starts the polling timer and sends an immediate request for the visible rows.
            try
            {
                //加载完成，发送行情请求
                if (dataGrid_HangQing.DataSource == null)
                {
                    // DataSource is null only if the tab handler never bound a collection, so this
                    // makes sure a first binding exists.
                    tabControl_HangQing_SelectedIndexChanged(null, null);
                }
                //激活后发第一遍行情请求，后续由timer触发行情请求
                TaskRequestMarket();
                initMarketTabDisplayRows();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 初始化行情设置初始状态--市场Tab切换、窗体SizeChange
        /// <summary>
        /// 方法功能：初始化当前市场TAB显示的产品行情初始化状态，这里只设置接收标志。
        /// </summary>
        private void initMarketTabDisplayRows()
        {
            // Computes which rows are visible, widened by one row on each side. Rows that leave
            // the window lose needFreshFlag, rows in it gain the flag and refresh cached data, and
            // then an immediate request is sent.
            try
            {
                if (dataGrid_HangQing == null)
                {
                    return;
                }
                string exchangeNo = this.exchangeNo;
                BaseLib.DataGridInfo curr = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                if (curr != null)
                {
                    // Incoming quote processing is paused while flags change. The finally block
                    // turns it back on even if something throws.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // Converts the pixel offset to a row index. For example, offset 460 with row
                    // height 23 gives row 20. If GlobalValues.MarketListRowHeight differs from the
                    // real row height, the window is off.
                    int BeginRnow = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    // Includes partly visible rows. With 10 rows shown from row 20, EndRow is 30.
                    int EndRow = BeginRnow + dataGrid_HangQing.DisplayedRowCount(true);
                    int rowCount = dataGrid_HangQing.RowCount - 1;//当前列表的最后一行索引
                    // Pads the window by one row on each side and clamps the end to the last
                    // index. With 100 rows the window 20..30 becomes 19..31. With 25 rows the end
                    // 30 is cut to 24, and an end that equals the last index is left as it is.
                    if (BeginRnow > 0)
                    {
                        BeginRnow = BeginRnow - 1;
                    }
                    if (EndRow < rowCount)
                    {
                        EndRow = EndRow + 1;
                    }
                    else if (EndRow > rowCount)
                    {
                        EndRow = rowCount;
                    }
                    // Clears the flag for every row of the previous window except the remembered
                    // selected row, so the selected contract keeps refreshing after it scrolls out
                    // of view.
                    for (int i = curr.oldBeginRow; i < curr.oldEndRow; i++)
                    {
                        // Skips indexes that fall outside the collection, such as -1 before a
                        // first window exists or stale indexes after the list shrank.
                        if (i < 0 || curr.StockDataCollection.Count <= i) continue;

                        if (curr.oldSelectedRow < 0 || curr.oldSelectedRow != i)
                        {
                            curr.StockDataCollection[i].needFreshFlag = false;
                        }
                    }
                    // The new window's end is inclusive. Rows that were in both windows are
                    // cleared above and set again here.
                    for (int i = BeginRnow; i <= EndRow; i++)
                    {
                        if (i < 0 || curr.StockDataCollection.Count <= i) continue;

                        // Applies quote data already held for the row, so the row is filled at
                        // once instead of waiting for the next push.
                        if (curr.StockDataCollection[i].MarketData != null)
                        {
                            curr.StockDataCollection[i].updateMarketData();
                        }
                        curr.StockDataCollection[i].needFreshFlag = true;
                    }
                    // Stores the window so the next scroll or size change can compare and diff
                    // against it.
                    curr.oldBeginRow = BeginRnow;
                    curr.oldEndRow = EndRow;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + curr.oldBeginRow + ";结束行" + curr.oldEndRow + ";总行数：" + curr.StockDataCollection.Count + ";交易所：" + curr.exchangeNo);
                    //发送行情请求
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
            finally
            {
                // Runs on every path, including the early null return inside the try.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion
        #region 行情列表控件初始化
        /// <summary>
        /// 方法功能：初始化行情列表控件
        /// </summary>
        public void initDataGridView()
        {
            // Columns come from the spot-gold column file rather than from the data source,
            // because AutoGenerateColumns is off. The event handlers are attached here, and the
            // context menu is built last.
            try
            {
                dataGrid_HangQing.BorderStyle = BorderStyle.None;
                dataGrid_HangQing.ReadOnly = true;
                dataGrid_HangQing.AllowDrop = true;
                dataGrid_HangQing.AutoGenerateColumns = false;
                dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_SpotGold, false);
                dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                // In virtual mode the grid formats only cells that are on screen, which keeps
                // CellFormatting cheap on long lists.
                dataGrid_HangQing.VirtualMode = true;//只渲染表格中所有当前显示的单元格
                //列表双击后请求逐笔委托
                dataGrid_HangQing.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_Market_CellDoubleClick);
                dataGrid_HangQing.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_Market_CellClick);
                dataGrid_HangQing.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_Market_CellFormatting);
                dataGrid_HangQing.Scroll += new ScrollEventHandler(this.DataGridView_Market_Scroll);
                dataGrid_HangQing.SelectionChanged += new EventHandler(this.DataGridView_Market_SelectionChanged);
                dataGrid_HangQing.SizeChanged += new System.EventHandler(this.DataGridView_Market_SizeChanged);
                this.dataGrid_HangQing.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGrid_HangQing_ColumnWidthChanged);
                this.dataGrid_HangQing.FontChanged += new EventHandler(this.DataGrid_HangQing_FontChanged);

                // Must run before initData touches toolStripMenuItem_ViewTenMarket.
                initContentMenu();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 调用父类中的方法，设置自选菜单
        /// </summary>
        public void generateSelfDefineSubMenu()
        {
            try
            {
                // The item and its click handler are passed by ref so the shared helper can fill
                // the item's submenu and attach the handler to the entries it creates.
                EventHandler e1 = new EventHandler(toolStripMenuItem_AddSelfDefine_Click);
                GlobalFunctions.generateSelfDefineSubMenu(ref this.toolStripMenuItem_AddSelfDefine, ref e1);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：初始化菜单定义
        /// </summary>
        private void initContentMenu()
        {
            //初始化菜单定义
            try
            {
                // Each item is created on every call. Calling initDataGridView twice would also
                // attach the grid events twice.
                this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AddSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                // SetSkinMenu gets the delegate that InfoHandler holds at this moment. Subscribers
                // attached later change the event field, not this copy, so the host must subscribe
                // before initData runs.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(this.InfoHandler, this);
                this.toolStripMenuItem_PicKLine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicTicks = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicMinute = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_FrushStockMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // The menu is attached to the grid even when the flag below is false, in which
                // case it has no items.
                this.dataGrid_HangQing.ContextMenuStrip = this.MarketPopMenu;
                // Only five items are added, and only when spot trading is enabled. The chart and
                // refresh items set up below are not placed in this menu here.
                if (BaseLib.GlobalValues.CanUseSpotFlag)//现货只要有现货行情菜单
                    this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                            this.toolStripMenuItem_ViewTenMarket,
                                                                                            this.toolStripMenuItem_AddSelfDefine,
                                                                                            this.toolStripMenuItem_SetColumnHead,
                                                                                            this.toolStripMenuItem_SetSkin,
                                                                                            this.toolStripMenuItem_AutoSizeColumnsWidth});
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 154);
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                //
                generateSelfDefineSubMenu();
                // 
                // toolStripMenuItem_ViewTenMarket
                // 
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
                // CheckOnClick flips Checked before Click is raised, so the click handler reads
                // the new state.
                this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
                this.toolStripMenuItem_ViewTenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);
                // 
                // toolStripMenuItem_AddSelfDefine
                // 
                this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
                this.toolStripMenuItem_AddSelfDefine.Size = new System.Drawing.Size(120, 22);
                // No Click handler is attached to the parent item. The submenu entries created by
                // generateSelfDefineSubMenu carry toolStripMenuItem_AddSelfDefine_Click.
                this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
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
                // toolStripMenuItem_FrushStockMarket
                // 
                this.toolStripMenuItem_FrushStockMarket.Name = "toolStripMenuItem_FrushStockMarket";
                this.toolStripMenuItem_FrushStockMarket.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_FrushStockMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_FrushStockMarket_1");
                this.toolStripMenuItem_FrushStockMarket.Click += new System.EventHandler(this.toolStripMenuItem_FrushStockMarket_Click);
                // 
                // toolStripMenuItem_AutoSizeColumnsWidth
                // 
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void DataGrid_HangQing_FontChanged(object sender, EventArgs e)
        {
        }

        private void DataGrid_HangQing_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        /// <summary>
        /// 菜单事件：自动调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("沪深行情窗体右键菜单调整列宽操作");
                // The false argument is passed straight to the shared column-width helper.
                GlobalFunctions.ChangeGridViewColumnWidth(this.dataGrid_HangQing, false);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 添加到自选菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开加入自选操作");
                // Needs a selected row. Otherwise a message box shows the text for the
                // Msg_Content_100000 key.
                if (dataGrid_HangQing.SelectedRows != null && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo info = dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // The clicked submenu item's Text names the custom list that receives the
                    // stock.
                    GlobalFunctions.addSelftDefine((sender as ToolStripMenuItem).Text, info, true);
                }
                else
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 菜单事件：打开设置列头的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开设置列头显示操作");
                // The dialog receives the form key, the column file and the live grid, so it can
                // change the columns in place.
                string columnDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_SpotGold;
                DoubleBufferDataGridView dataGrid = dataGrid_HangQing;
                FormSetColumnHead SetColumnHeadJForm = new FormSetColumnHead(GetFromKey(), columnDisplayFile, dataGrid);
                // Modal, so the grid cannot change underneath the dialog while it is open.
                SetColumnHeadJForm.ShowDialog();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 菜单事件：刷新实时行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股行情窗体右键菜单刷新实时行情操作");
                // Clears the global loading flag first, because sendMarketDataRequestMessageReal
                // returns without sending while it is set.
                GlobalValues.IsLoadingDataFlag = false;
                // Sends at once instead of waiting for the timer.
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 菜单事件：K线图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开K线图操作");
                // Only the message type is sent. The host is left to use the globally selected
                // stock.
                InfoData infoData = new InfoData { InfoType = InfoType.Market_Send_Message_OpenPicKLine };
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 菜单事件：闪电图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开闪电图操作");
                InfoData infoData = new InfoData { InfoType = InfoType.Market_Send_Message_OpenPicTicks };
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 菜单事件：分时图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开分时图操作");
                InfoData infoData = new InfoData { InfoType = InfoType.Market_Send_Message_OpenPicMinute };
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 菜单事件：显示/隐藏十档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单是否显示十档行情操作");
                // Copies the toggled check state into the global setting before the layout is
                // applied.
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                // Applies the new setting, either by telling the host or by resizing the grid.
                showFiveMarket();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 实现父类的方法
        /// 换肤功能：根据皮肤编号及皮肤内容加载窗口环境配色
        /// </summary>
        public override void changeFormSkinNo()
        {
            // Invoke runs the skin change on the UI thread and waits for it to finish. On the UI
            // thread the shared skin logic runs first, then the form-specific colours.
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate, null);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                setFormColor();
            }
        }

        /// <summary>
        /// 皮肤换肤时该窗体的显示特性
        /// </summary>
        private void setFormColor()
        {
            try
            {
                // Restores the tab colours and reapplies the grid style after the shared skin
                // change.
                this.tabControl_HangQing.ResetColor();
                this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：向子窗体发送当前合约，以联动
        /// </summary>    
        public void SynchroStockInfo()
        {
            try
            {
                // Synchronization is skipped entirely while linkage is off.
                if (!GlobalValues.linkageFlag) return;
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // needSynMarketInfo is cleared while the event is raised, so a synchronization
                    // started by a handler returns early instead of recursing. It is set again
                    // afterwards, and in the catch block too, so an exception cannot leave it
                    // stuck off.
                    GlobalValues.needSynMarketInfo = false;
                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    // Sends the globally selected stock rather than a parameter, so callers must
                    // update GlobalValues.currSelectedStockInfo first.
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// 方法功能：设置不显示五档行情
        /// </summary>
        public void showFiveMarket()
        {
            try
            {
                // With spot trading enabled, the host is told to show or hide the quote panel. The
                // payload is "0" while ten-level quotes are on and "1" while they are off. Without
                // spot trading, the grid is resized here instead.
                if (GlobalValues.CanUseSpotFlag)
                {
                    if (GlobalValues.showTenMarket)
                    {
                        if (InfoHandler != null)
                        {
                            BaseLib.InfoData infoData = new BaseLib.InfoData();
                            infoData.Info = "0";
                            infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                    }
                    else
                    {
                        if (InfoHandler != null)
                        {
                            BaseLib.InfoData infoData = new BaseLib.InfoData();
                            infoData.Info = "1";
                            infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                    }
                }
                else
                {
                    if (GlobalValues.showTenMarket)
                    {
                        // With the panel on, the grid takes the full form width.
                        this.dataGrid_HangQing.Width = this.Width;
                    }
                    else
                    {
                        // Leaves 220 pixels free only when ViewFiveMarketFlag is "0". A 638-pixel
                        // form then gets a 418-pixel grid.
                        if (GlobalValues.ViewFiveMarketFlag == "0")
                            this.dataGrid_HangQing.Width = this.Width - 220;//列表宽度固定为cash-220或image-220，为五档盘口预留空间--硬编码
                        else
                            this.dataGrid_HangQing.Width = this.Width;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 右键事件：打开右键菜单时设置菜单项的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体右键菜单打开操作");
                ContextMenuStrip cxtM = (sender as ContextMenuStrip);
                if (cxtM == null)
                    return;
                // Item availability is set by the shared helper for the menu being opened.
                GlobalFunctions.ContextMenuStripOpening(cxtM);
                Control cur = cxtM.SourceControl;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：窗体SizeChange事件，初始化向量控制变量，改变列表控件宽度以显示才实时行情窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns at once when called without a sender.
                if (sender == null || dataGrid_HangQing == null)
                {
                    return;
                }
                // Same window computation as initMarketTabDisplayRows, with two differences:
                // nothing happens when the window is unchanged, and the request is only sent by
                // the active market form.
                BaseLib.DataGridInfo curr = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                if (curr != null)
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    int BeginRnow = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int EndRow = BeginRnow + dataGrid_HangQing.DisplayedRowCount(true);
                    int rowCount = dataGrid_HangQing.RowCount - 1;//当前列表的最后一行索引
                    if (BeginRnow > 0)
                    {
                        BeginRnow = BeginRnow - 1;
                    }
                    if (EndRow < rowCount)
                    {
                        EndRow = EndRow + 1;
                    }
                    else if (EndRow > rowCount)
                    {
                        EndRow = rowCount;
                    }
                    // Resizes that leave the same rows visible are common, and this check spares a
                    // request for each of them. The receive flag is turned back on before
                    // returning.
                    if (curr.oldBeginRow == BeginRnow && curr.oldEndRow == EndRow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;//原先的开始行结束行不变时直接返回，不发送刷新行情请求，当窗体大小变化时会引起
                    }
                    // Previous window, end exclusive, without the remembered selected row.
                    for (int i = curr.oldBeginRow; i < curr.oldEndRow; i++)
                    {
                        if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                        if (curr.oldSelectedRow < 0 || curr.oldSelectedRow != i)
                        {
                            curr.StockDataCollection[i].needFreshFlag = false;
                        }
                    }
                    // New window, end inclusive, with cached data applied before each row is
                    // flagged.
                    for (int i = BeginRnow; i <= EndRow; i++)
                    {
                        if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                        if (curr.StockDataCollection[i].MarketData != null)
                        {
                            curr.StockDataCollection[i].updateMarketData();
                        }
                        curr.StockDataCollection[i].needFreshFlag = true;
                    }
                    curr.oldBeginRow = BeginRnow;
                    curr.oldEndRow = EndRow;
                    GlobalFunctions.logOperation("行情列表大小改变后请求行情，开始行：" + curr.oldBeginRow + ";结束行" + curr.oldEndRow + ";总行数：" + curr.StockDataCollection.Count + ";交易所：" + curr.exchangeNo);
                    //发送行情请求
                    if (GlobalValues.activedMarketFormKey == GetFromKey())//只有activedMarketFormKey中的窗体才能发送行情请求
                        sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        /// <summary>
        /// 刷新选中股票的信息
        /// </summary>
        public void selectCurrStockInfo()
        {
            try
            {
                // Runs the selection logic again so the current row is re-sent to the other forms.
                DataGridView_Market_SelectionChanged(null, null);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 方法功能：更改表格对象所选中行的事件，此时向后台发送新的请求。
        /// <param name="sender">事件的对象</param>
        /// <param name="e"></param>
        /// </summary>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体行情列表改变选中行操作");
                // Returns when the handler is already running higher up the call stack.
                if (scrollChangeFlag) return;
                scrollChangeFlag = true;
                BaseLib.DataGridInfo curr = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                // oldEndRow == -1 means no window has been computed for this exchange yet, so it
                // is computed and requested before the selection is handled.
                if (curr != null && curr.StockDataCollection.Count > 0 && curr.oldEndRow == -1) initMarketTabDisplayRows();
                if (curr != null && dataGrid_HangQing.SelectedRows != null && dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // Remembers the selected index so the window updates keep refreshing that row
                    // when it is scrolled out of view.
                    curr.oldSelectedRow = dataGrid_HangQing.SelectedRows[0].Index;
                    this.currSelectedContract = dataGrid_HangQing.SelectedRows[0].Index;
                    // Selection colours are set per row, because SendInfoToFrom's restyle branch
                    // and the skin change reset them.
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                    BaseLib.StockInfo info = dataGrid_HangQing.SelectedRows[0].DataBoundItem as BaseLib.StockInfo;
                    // Rows without a code are ignored for selection tracking.
                    if (info != null && !GlobalFunctions.isNull(info.code))
                    {
                        currContractCode = info.code;
                        currSelectedIndex = dataGrid_HangQing.SelectedRows[0].Index;
                        //发送行情报价的指示
                        if (GlobalValues.currSelectedStockInfo != info && !GlobalValues.IsLoadingDataFlag)
                        {
                            //发送指示给行情列表窗体，控制显示该产品的分时图和K线图
                            GlobalValues.currSelectedStockInfo = info;
                            sendStockInfo(info);
                        }
                    }
                }
                scrollChangeFlag = false;
            }
            catch (Exception ee)
            {
                // Clears the guard on failure too, otherwise every later selection change would
                // return at once.
                scrollChangeFlag = false;
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Method name:     DataGridView_Member_Scroll
        /// Feature Description: In the development of table control object scroll bar position will change after this event happened, at this time also send new requirements to the background.
        /// Incoming parameters:     Event object
        /// </summary>
        /// <param name="sender">事件的对象</param>
        /// <param name="e"></param>
        private void DataGridView_Market_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体行情列表滚动条滚动操作");
                // Paused for the duration of the scroll. The finally block turns it back on.
                GlobalValues.startReceiveMarketDataFlag = false;
                // A horizontal scroll only repaints. It leaves the row window and the request
                // alone.
                if (((int)e.ScrollOrientation) == (int)System.Windows.Forms.ScrollOrientation.HorizontalScroll)
                {
                    dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;//横向滚动条不触发行情请求的发送
                }
                // Same padded and clamped window as the other handlers, here compared with the
                // stored one to update only the rows that moved.
                int BeginRnow = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                int EndRow = BeginRnow + dataGrid_HangQing.DisplayedRowCount(true);
                var curr = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; });
                if (curr != null)
                {
                    int oldBeginRnow = curr.oldBeginRow;
                    int oldEndRow = curr.oldEndRow;
                    int rowCount = dataGrid_HangQing.RowCount - 1;//当前列表的最后一行索引
                    if (BeginRnow > 0)
                    {
                        BeginRnow = BeginRnow - 1;
                    }
                    if (EndRow < rowCount)
                    {
                        EndRow = EndRow + 1;
                    }
                    else if (EndRow > rowCount)
                    {
                        EndRow = rowCount;
                    }
                    // Small scrolls within the padding can leave the window unchanged.
                    if (curr.oldBeginRow == BeginRnow && curr.oldEndRow == EndRow)
                    {
                        //行信息都没变，不刷新
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    // Scrolling down clears flags from one row before the old start up to the new
                    // start, then sets them from two rows before the old end through the new end.
                    // With the window 10..30 moving to 15..35, rows 9..14 are cleared and rows
                    // 28..35 are set.
                    if (BeginRnow > oldBeginRnow)//滚动条拖动时变大
                    {
                        for (int i = oldBeginRnow - 1; i < BeginRnow; i++)
                        {
                            if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                            curr.StockDataCollection[i].needFreshFlag = false;
                        }
                        for (int i = oldEndRow - 2; i <= EndRow; i++)
                        {
                            if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                            if (curr.StockDataCollection[i].MarketData != null)
                            {
                                curr.StockDataCollection[i].updateMarketData();
                            }
                            curr.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    else if (BeginRnow < oldBeginRnow)//滚动条拖动时变回去
                    {
                        for (int i = BeginRnow - 1; i <= oldBeginRnow; i++)
                        {
                            if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                            if (curr.StockDataCollection[i].MarketData != null)
                            {
                                curr.StockDataCollection[i].updateMarketData();
                            }
                            curr.StockDataCollection[i].needFreshFlag = true;
                        }
                        for (int i = EndRow + 1; i <= oldEndRow; i++)
                        {
                            if (i < 0 || curr.StockDataCollection.Count <= i) continue;
                            curr.StockDataCollection[i].needFreshFlag = false;
                        }
                    }
                    curr.oldBeginRow = BeginRnow;
                    curr.oldEndRow = EndRow;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + curr.oldBeginRow + ";结束行" + curr.oldEndRow + ";总行数：" + curr.StockDataCollection.Count + ";交易所：" + curr.exchangeNo);
                    //发送行情请求
                    sendMarketDataRequestMessage();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        private void timer_TaskRequestMarket(Object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before sending, so a scroll during the send queues a new
                // request instead of being lost.
                if (needRequestMarket)
                {
                    needRequestMarket = false;
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        public void TaskRequestMarket()
        {
            try
            {
                // Creates the timer once. Later calls do nothing, so the interval stays at the
                // first RequestMarketStep. It is a UI-thread timer, so ticks run on the same
                // thread as the grid handlers.
                if (timer_RequestMarket == null)
                {
                    timer_RequestMarket = new System.Windows.Forms.Timer();
                    timer_RequestMarket.Interval = RequestMarketStep;
                    timer_RequestMarket.Enabled = true;
                    timer_RequestMarket.Tick += new EventHandler(timer_TaskRequestMarket);
                    timer_RequestMarket.Start();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 发送行情请求是定时执行的
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {
                // Queues the request only. The actual send happens at the next timer tick.
                needRequestMarket = true;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 发送行情请求--实际工作的方法,this.exchangeNo是窗体的交易所属性
        /// 此方法为数据请求方法
        /// 方法功能：发送行情数据请求（行情列表SizeChanged、DataGridView_Market_Scroll、Tab切换）
        /// </summary>
        public void sendMarketDataRequestMessageReal()
        {
            try
            {
                // Nothing is sent while base data loads, and the request is not queued either. The
                // refresh menu item clears this flag before calling.
                if (GlobalValues.IsLoadingDataFlag) return;//正在加载基础数据时不予请求行情
                NetInfo netInfo = new NetInfo();
                // The payload carries only the command code and todayCanUse. The log line that
                // follows reads GlobalValues.currMarketStockRequestStr, which the generator call
                // runs before.
                netInfo.code = CommandCode.MARKET01;
                //数据请求字符串生成
                generateMarketRequestStringByExchangeNo(this.exchangeNo, -1, null);
                netInfo.todayCanUse = "+T";
                if (InfoHandler != null)
                {
                    BaseLib.InfoData infoData = new InfoData();
                    // FORM_KEY serves as the message type, so the host can tell which market form
                    // sent the request.
                    infoData.InfoType = FORM_KEY;
                    infoData.Info = netInfo;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalFunctions.logSended("请求现货行情：" + GlobalValues.currMarketStockRequestStr);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 通过交易所字符串生成行情请求
        /// </summary>
        /// <param name="exchangeNo">交易所字符串</param>
        private void generateMarketRequestStringByExchangeNo(string exchangeNo, int selectedRowIndex, StockInfo selectedDataInfo)
        {
            try
            {
                // The DataGridInfo for the exchange is looked up and handed to the shared
                // generator. The lookup yields null when no entry matches, and selectedRowIndex is
                // not used.
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => { return p.exchangeNo == exchangeNo; }), selectedDataInfo);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        public void addMarketString(string productType, string tmp, ref string str, ref string str_option)
        {
            try
            {
                // The check is a plain substring search, so tmp is skipped whenever its text
                // appears anywhere in str. Otherwise it is appended with a ';' separator, with no
                // leading separator on an empty string. For example, "A;B" with "C" becomes
                // "A;B;C", while "A;B" with "B" stays unchanged.
                if (str.IndexOf(tmp) < 0)     //str中不存在该id时，把合约加入到请求列表。
                {
                    if (str == "")
                    {
                        str = str + tmp;
                    }
                    else
                    {
                        str = str + ";" + tmp;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion
        #region 列表控件数据展示处理--列表控件的事件
        /// <summary>
        /// 方法功能：单元格显示值更改事件，在刷新动态表格内容时设置对应表格单元格的文本颜色及背景颜色。
        /// <param name="sender">事件的对象</param>
        /// <param name="e"></param>
        /// </summary>
        private void DataGridView_Market_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)// 此事件可能在单元格显示值更改时同时发生多次，在动态表格中更新时处理较方便
        {
            try
            {
                // Guards against formatting calls for rows that no longer exist after the bound
                // list shrinks.
                if (e == null || e.RowIndex >= dataGrid_HangQing.Rows.Count)
                {
                    return;
                }
                // Chooses the colour by column Name, so the names in the column file must match
                // these strings. Columns not listed keep the default style.
                string colName = dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                StockInfo curr = dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                if (colName == "currPrice")//最新价
                {
                    // Each price column takes its colour from the matching property on the bound
                    // StockInfo. The selection fore colour is set to the same value, so the
                    // selected row keeps the colour.
                    e.CellStyle.ForeColor = curr.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "buyPrice")//买价
                {
                    e.CellStyle.ForeColor = curr.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "salePrice")//卖价
                {
                    e.CellStyle.ForeColor = curr.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "high")//最高价
                {
                    e.CellStyle.ForeColor = curr.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "low")//最低价
                {
                    e.CellStyle.ForeColor = curr.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "open")//开盘价
                {
                    e.CellStyle.ForeColor = curr.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "close")//收盘价
                {
                    e.CellStyle.ForeColor = curr.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "upDown")//涨跌
                {
                    e.CellStyle.ForeColor = curr.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (colName == "upDownPercent")//涨跌幅
                {
                    // The change and change-percent columns share Color_upDown.
                    e.CellStyle.ForeColor = curr.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void dataGrid_HangQing_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体双击行情表头操作");
                if (e != null && sender != null)
                {
                    DataGridViewColumn col = dataGrid_HangQing.Columns[e.ColumnIndex];
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 点击消息公共方法
        /// <summary>
        /// 方法功能：向数据服务器发送行情报价通知
        /// <param name="info">消息体对象</param>
        /// </summary>
        public void sendStockInfo(BaseLib.StockInfo info)
        {
            try
            {
                // Returns without broadcasting while data loads. The comment says the stock is
                // sent once loading completes.
                if (GlobalValues.IsLoadingDataFlag) return;//正在加载基础数据时等待加载完成后统一发送
                // Stores the stock globally before SynchroStockInfo reads it from there.
                if (GlobalValues.currSelectedStockInfo != info)
                {
                    GlobalValues.currSelectedStockInfo = info;
                }
                SynchroStockInfo();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion

        #region 列表控件的单击双击事件
        private void DataGridView_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("现货行情窗体双击一条行情操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        private void DataGridView_Market_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体单击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        // The click location is stored in globals before sendStockInfo runs, so
                        // those values are already set when the synchronization message goes out.
                        GlobalValues.currMouseDoubleClickFlag = true;//标记为使用鼠标单击
                        // Codes for the click location: 1 for the buy price or size columns, 2 for
                        // the sell columns, 0 for any other column.
                        if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 1;//标记单击的位置是买入单元格
                        }
                        else if (dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice" || dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                        {
                            GlobalValues.currMouseClickBuySale = 2;//标记单击的位置是卖出单元格
                        }
                        else
                            GlobalValues.currMouseClickBuySale = 0;//标记单击的位置不是买入卖出单元格
                        //触发下一个界面 
                        sendStockInfo(info);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion
        #region 不处理的事件
        private void FormSpotGoldList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体关闭操作");
                string columnDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_SpotGold;
                string availableColumnDisplayFile = "";
                // Removes the global references first, so that no other code treats this form as
                // the active market list while it closes.
                GlobalValues.FormSpotGoldMarketList = null;
                GlobalValues.activedMarketFormKey = -1;
                //定义默认列头文件
                availableColumnDisplayFile = GlobalFunctions.GetConfigFileOrDefaultFile(columnDisplayFile);
                //在关闭窗体时保存列头文件设置到自定义列头文件，下次加载时载入指定列头文件
                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, availableColumnDisplayFile, columnDisplayFile);
                // Removes this instance from the form registry, keyed by the AddKey given through
                // setAddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void dataGrid_HangQing_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion
        public void SynchroForm()
        {
            try
            {
                // Nothing is sent while linkage is off.
                if (!GlobalValues.linkageFlag) return;
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    // Same guard pattern as SynchroStockInfo, using needSynForm. Nested
                    // synchronizations are skipped, and the flag is restored after the send and in
                    // the catch block.
                    GlobalValues.needSynForm = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    // The payload is this form's key, so the host can line up the related windows.
                    infoData.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                GlobalValues.needSynForm = true;
            }
        }
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                if (!GlobalValues.linkageFlag) return;
                // The grid reference is published before the floating check, so it is set even
                // when activation stops there.
                GlobalValues.MarketGridView = dataGrid_HangQing;
                // A floating window that is neither the float pane's active content nor activated
                // stops here.
                if (IsFloat && this.FloatPane.ActiveContent != this && !IsActivated) return;
                GlobalValues.activedMarketFormKey = GetFromKey();
                // The cast yields null when the grid is bound to some other list type, and that is
                // handled the same as an empty list.
                GlobalValues.activedMarketList = dataGrid_HangQing.DataSource as BaseLib.BindingCollection<StockInfo>;
                // With no rows, the global selection is cleared and the host is told to clear
                // views showing the old stock.
                if (GlobalValues.activedMarketList == null || GlobalValues.activedMarketList.Count == 0)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.Common_ClearStockInfo;
                        infoData.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
                SynchroForm();
                // Runs the selection logic again so that the stock under this grid's selection
                // becomes the global one.
                DataGridView_Market_SelectionChanged(null, null);
                GlobalFunctions.logOperation("国内股票行情列表窗体激活后请求行情。");
                // Sends at once, without checking whether the window has changed.
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        private void FormSpotGoldList_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票行情窗体激活操作");
                // Only records which form is active. The full activation work is done in
                // WindowActived.
                GlobalValues.activedMarketFormKey = GetFromKey();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //增加enter键处理
            if (keyData == (Keys.Enter))
            {
                // Enter asks the host to open the minute chart. An exception there is logged, and
                // the key still counts as handled.
                try
                {
                    InfoData infoData = new InfoData { InfoType = InfoType.Market_Send_Message_OpenPicMinute };
                    InfoHandler(this, new InfoEvent(infoData));
                }
                catch (Exception ee)
                {
                    GlobalFunctions.logException(ee);
                }
                // Returning true marks Enter as handled, so the focused control does not process
                // it as well.
                return true;
            }
            // Every other key is passed on to base.ProcessCmdKey.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        public void exitSpot()
        {
            try
            {
                // Calls clearPopupList once for each spot-gold exchange entry. All calls clear the
                // same two lists, so the result is the same as a single call.
                foreach (var item in GlobalValues.ExchangeSpotList)
                {
                    if (GlobalFunctions.isSpotGoldContract(item.code))
                    {
                        clearPopupList();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        Color buyColor = Color.Green;
        Color saleColor = Color.Red;
        BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private void clearPopupList()
        {
            try
            {
                // Sets price and quantity to the placeholder on every entry that has a name.
                // Nameless entries are left as they are, and neither list is emptied.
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
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Shared by every instance. It is also the message type of quote requests and the value
        /// compared with GlobalValues.activedMarketFormKey.
        /// </summary>
        public const int FORM_KEY = 2026;

        
        private void FormSpotGoldList_SizeChanged(object sender, EventArgs e)
        {
            DataGridView_Market_SizeChanged(null, null);
        }
    }
}
