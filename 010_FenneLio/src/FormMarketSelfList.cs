/*
 * Shows a watch list of instruments split into tabs, one tab per saved list, and keeps other
 * windows in step with the row the user picks. Each tab's rows come from a DataGridInfo in
 * GlobalValues.hangqingSelfInfoList, keyed by the exchangeNo field. Every switch, resize or scroll
 * recomputes the window of visible rows, marks those StockInfo items for refresh and asks for
 * quotes, either at once or through a 500 ms timer that merges repeated asks. Selection changes,
 * context-menu actions and chart requests go out as InfoData messages on InfoHandler, and messages
 * from order, hold and fill lists come in through SendInfoToFrom to select the matching row.
 * Deleting, reordering by drag and adding options rewrite the tab's .cfg file as lines of the form
 * exchange@code@name@type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Linq;
using BaseLib.UITools;
using System.Threading;
using System.Threading.Tasks;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.ZDMenuTrip;
namespace FenneLio
{
    public partial class FormMarketSelfList : DummyDoc, FormInterface,SynchroMarketInterface
    {
        #region 变量

        /// <summary>
        /// Identity of this form: GetFromKey returns it, it is written to
        /// GlobalValues.activedMarketFormKey on activation, it is the Info of the 1148 and
        /// Common_ClearStockInfo messages, and it is passed to FormSetColumnHead, so receivers tell
        /// this list apart from other market forms by this number.
        /// </summary>
        public const int FORM_KEY = 2010;

        /// <summary>
        /// 查看持仓 功能
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ViewHoldInfo;

        /// <summary>
        /// 调整列宽菜单项
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private ToolStripMenuItem toolStripMenuItem_ReLoadConfig;
        private ToolStripMenuItem toolStripMenuItem_ViewFiveMarket;
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        private ToolStripMenuItem toolStripMenuItem_SelectHeYue;
        private ToolStripMenuItem toolStripMenuItem_DeleteSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_DeleteAllSelfDefine;
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private ToolStripMenuItem toolStripMenuItem_SetStyle;
        private ToolStripMenuItem toolStripMenuItem_StyleHei;
        private ToolStripMenuItem toolStripMenuItem_StyleBai;
        private ToolStripMenuItem toolStripMenuItem_StyleLv;
        private ToolStripMenuItem toolStripMenuItem_StyleHui;
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private ToolStripMenuItem toolStripMenuItem_ViewContract;
        private ToolStripMenuItem toolStripMenuItem_PicKLine;
        private ToolStripMenuItem toolStripMenuItem_PicTicks;
        private ToolStripMenuItem toolStripMenuItem_PicMinute;
        private ToolStripMenuItem toolStripMenuItem_FrushStockMarket;
        private ContextMenuStrip MarketPopMenu;
        private ToolStripMenuItem toolStripMenuItem_SetSkin;

        #region 任务调度
        /// <summary>
        /// Re-entrancy guard for doMarketSelcetChanged: set true on entry and false on exit or on
        /// exception, so a selection change raised while the method runs returns at once instead of
        /// nesting.
        /// </summary>
        public bool scrollChangeFlag = false;
        /// <summary>
        /// Set by sendMarketDataRequestMessage and cleared by timer_TaskRequestMarket, so any
        /// number of requests made between two ticks turn into a single
        /// sendMarketDataRequestMessageReal call.
        /// </summary>
        public bool needRequestMarket = false;
        /// <summary>
        /// Interval in milliseconds given to timer_RequestMarket when TaskRequestMarket creates it;
        /// for example, twenty scroll events inside one 500 ms period produce only one quote
        /// request on the next tick.
        /// </summary>
        private int RequestMarketStep = 500;//500毫秒更新一次行情
        /// <summary>
        /// Created lazily and only once, by TaskRequestMarket; it stays null until initFormData
        /// runs, so deferred requests made before then are not sent until the timer exists.
        /// </summary>
        private System.Windows.Forms.Timer timer_RequestMarket;
        #endregion
        /// <summary>
        /// 行情更新时用的刷新标志
        /// </summary>
        public int reflag = 0;
        /// <summary>
        /// Backing field for winBackImage; compare and set only through the property so that
        /// changeFormBackGround runs once per real change.
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// Becomes true only when initData reaches its end without an exception.
        /// </summary>
        private bool isLoaded = false;
        private bool marketFreshFlag = true;//true 表示尚未收盘
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 01, 01).Ticks);//记录行情下降到0的时间
        /// <summary>
        /// Returns the StockInfo bound to the first selected row, or null when no row is selected;
        /// the hard cast throws if the bound item is of another type.
        /// </summary>
        public StockInfo CurrentMarketInfo
        {
            get
            {
                if (this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    return (StockInfo)this.dataGrid_HangQing.SelectedRows[0].DataBoundItem;
                }
                return null;
            }
        }

        /// <summary>
        /// Guard for SelectMarketByStockInfo: selecting a row or switching tabs inside it raises
        /// SelectionChanged and other events that can lead back into it, and while this flag is set
        /// those nested calls return true at once. Both the normal and the catch path reset it.
        /// </summary>
        private bool onDocingSelectHangQingRowFlag = false;
        /// <summary>
        /// Guard for BindData so that a tab switch raised while a bind is running does not start a
        /// second, nested bind; reset on exit and in both catch blocks that can run during a
        /// switch.
        /// </summary>
        private bool onDoingTabChangeFlag = false;
        /// <summary>
        /// Grid height seen at the last handled resize; DataGridView_Market_SizeChanged ignores
        /// changes of 2 pixels or less against it, so small layout jitter does not trigger quote
        /// requests.
        /// </summary>
        private int oldHeight;
        /// <summary>
        /// Name of the tab shown now; it is the key for every lookup in
        /// GlobalValues.hangqingSelfInfoList and for the .cfg path built in the drag-drop and save
        /// code. initTabControl_HangQing and bindDataByTabName set it and copy it into
        /// GlobalValues.currSelectedTabName.
        /// </summary>
        private string exchangeNo;
        /// <summary>
        /// Code of the selected row, written by doMarketSelcetChanged and reset to an empty string
        /// when nothing is selected.
        /// </summary>
        public string currContractCode = "";
        /// <summary>
        /// Grid index of the selected row; -1 means no selection, as set by the empty branch of
        /// doMarketSelcetChanged.
        /// </summary>
        public int currSelectedIndex = -1;
        /// <summary>
        /// Also the selected grid index, set together with tab.oldSelectedRow in
        /// doMarketSelcetChanged.
        /// </summary>
        public int currSelectedContract = -1;
        #region 自选行情列号
        /// <summary>
        /// Fixed column positions kept as public fields; these numbers are not recomputed from the
        /// columns that InitColumns loads from the column display file.
        /// </summary>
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
        #endregion
        /// <summary>
        /// 鼠标在行情列表上滚动或者当前行情发生了改变是为False 同步窗体的数据应该是true
        /// </summary>
        private bool needDoMarketSelectChanged = false;
        /// <summary>
        /// True from the moment CellMouseDown queues its deferred click task until doMouseClick or
        /// the finally block of doMarketSelcetChanged clears it. While it is set, SelectionChanged
        /// only records needDoMarketSelectChanged instead of acting, and further mouse-downs return
        /// early.
        /// </summary>
        private bool needDoMarketMouseClick = false;
        /// <summary>
        /// Read by the queued click task, which clears it and skips doMouseClick when it is set,
        /// and by doMouseClick, which opens the minute chart unless the common_OpenPicMinute
        /// setting equals "1".
        /// </summary>
        private bool needDoMarketMouseDBClick = false;

        /// <summary>
        /// Tab name that initTabControl_HangQing uses instead of the saved or global tab whenever
        /// reflag is nonzero.
        /// </summary>
        public string selTab = "";

        /// <summary>
        /// Grids and lists for the bid and ask depth levels; the fiveMarket click handlers read a
        /// PopupInfo from the clicked row of these grids.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();

        /// <summary>
        /// The setter compares by reference and calls changeFormBackGround only on a real change,
        /// so assigning the same image twice does not repaint the form.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;

                    changeFormBackGround();
                }
            }
        }


        /// <summary>
        /// GlobalFunctions.changeFormBackGround touches controls, so calls from other threads are
        /// marshalled with Invoke, which blocks the caller until the UI thread has applied the
        /// change.
        /// </summary>
        public virtual void changeFormBackGround()
        {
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

        /// <summary>
        /// Subscribes the grid and tab events that are not wired in the designer;
        /// isFormControlEventAdded makes repeated calls harmless. Until this runs, switching tabs
        /// does not rebind the grid and scrolling or resizing does not move the refresh window.
        /// tabControl_HangQing_SelectedIndexChanged also reads the same flag to decide whether to
        /// detach SelectionChanged.
        /// </summary>
        public override void addFormControlEvent()
        {
            try
            {
                if (isFormControlEventAdded)
                {
                    return;
                }
                dataGrid_HangQing.CellFormatting += DataGridView_Market_CellFormatting;
                dataGrid_HangQing.Scroll += DataGridView_Market_Scroll;
                dataGrid_HangQing.SelectionChanged += this.DataGridView_Market_SelectionChanged;
                dataGrid_HangQing.SizeChanged += this.DataGridView_Market_SizeChanged;
                this.tabControl_HangQing.SelectedIndexChanged += this.tabControl_HangQing_SelectedIndexChanged;
                isFormControlEventAdded = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first because the later steps touch the designer controls.
        /// The winBackImage setter applies the global background, and initData builds tabs and grid
        /// columns. Exceptions are only logged, so the form is still created in a partial state.
        /// </summary>
        public FormMarketSelfList()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;

                button_selfmarket.Text = GlobalFunctions.getTxtByKey("panel_selfmarket_text_label_selfmarket");
                this.initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            try
            {
                // Registers this instance as the global list; FormMarketSelfList_FormClosing sets
                // the field back to null.
                GlobalValues.FormMarketSelfList = this;
                initTabControl_HangQing();
                this.initDataGridView();
                GlobalFunctions.changeCodeName(this.toolStripMenuItem_SelectHeYue);
                // The holdNumber and oldTradePrice columns are hidden only when the futures-out
                // flag is off and the HK/AM stock flag is on; in every other case they keep the
                // visibility that the column file gave them.
                if (!GlobalValues.CanUseFuturesOutFlag && 
                    ( GlobalValues.CanUseStockHKAMFlag))
                {
                    foreach (DataGridViewColumn item in dataGrid_HangQing.Columns)
                    {
                        if (item.Name == "holdNumber" || item.Name== "oldTradePrice")
                        {
                            item.Visible = false;
                        }
                    }
                }
                if (GlobalValues.showTenMarket)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = true;
                }

                // pnlHold follows the static ZDHoldInfoControl.IsShow through
                // ShowHoldInfo_StatusChanged, and when CanUseHoldTotal is false it is hidden here
                // whatever IsShow holds.
                zdHoldInfoControl1.StatusChanged+= ShowHoldInfo_StatusChanged;
                if (GlobalValues.CanUseHoldTotal)
                {
                    pnlHold.Visible = ZDHoldInfoControl.IsShow;
                }
                else
                {
                    pnlHold.Visible = false;
                }
                isLoaded = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Off the UI thread the language change is posted with BeginInvoke and the caller does not
        /// wait; on the UI thread it is applied at once.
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
        /// <summary>
        /// Unlike changeFormDisplay this uses Invoke, so a caller on another thread waits until the
        /// skin and setFormColor have been applied.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(this.ChangeSkinNODelegate);
            }
            else
            {
                BaseLib.GlobalFunctions.changeFormSkinNo(this);
                setFormColor();
            }
        }
        /// <summary>
        /// Reapplies colors after a skin change: the tab colors, the grid style from
        /// GlobalValues.DrabetorGe, the header border from the market grid config and the splitter
        /// color, then refreshes per-row colors and repaints.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                tabControl_HangQing.ResetColor();
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                panel_tabControl_HangQing.BorderColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                
                splitter1.BackColor = GlobalValues.MarketBackColor;
                // DataSource is null until the first bindDataByTabName, so the per-row style
                // refresh is skipped on a form that has not been bound yet.
                if (dataGrid_HangQing.DataSource != null)
                {
                    BusinessFunction.RefreshStockInfoStyle(dataGrid_HangQing.DataSource as BindingCollection<StockInfo>);
                }
                this.dataGrid_HangQing.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches incoming messages on InfoType. Some branches forward the message to
        /// InfoHandler; the order, hold and fill branches look up the instrument and select it in
        /// this list. Every exception is logged and dropped, so a failing message never reaches the
        /// sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Converts the MarketInfo to a StockInfo, trying the HK-stock lookup first and the
                // futures lookup second, then returns without changing the grid.
                if (obj.InfoType == 2006)
                {
                    CommonClassLib.MarketInfo marketInfo = obj.Info as CommonClassLib.MarketInfo;
                    StockInfo info = GlobalFunctions.getStockInfoStockHK(marketInfo);
                    if (info == null)
                    {
                        info = GlobalFunctions.getStockInfoFutures(marketInfo);
                    }
                    if (info != null)
                    {
                        if (info.code == this.currContractCode)
                        {
                        }
                    }
                    return;
                }
                else if (obj.InfoType == 1038)
                {
                    // Reinitializes on the UI thread with Invoke, so the sending thread waits
                    // until binding and the first quote request are done.
                    this.Invoke(new Action(delegate() { this.initFormData(exchangeNo); }));
                }
                else if (obj.InfoType == 1178)
                {
                    // Forwarded on the UI thread. InfoHandler is called without a null check, so
                    // with no subscriber the call throws and the catch below only logs it.
                    this.Invoke(new Action(delegate() { InfoHandler(this, new InfoEvent(obj)); }));

                }
                else if (obj.InfoType == 1197)
                {
                    // 1197 and 1239 are forwarded on the calling thread with no marshalling;
                    // subscribers that touch controls must handle the thread switch themselves.
                    InfoHandler(this, new InfoEvent(obj));
                    return;
                }else if (obj.InfoType == 1239)
                {
                    InfoHandler(this, new InfoEvent(obj));
                    return;
                }
                else if (obj.InfoType == 1077)
                {
                    // Replies to 1077 with a new 1158 message that carries the global current tab
                    // name, not the incoming Info.
                    InfoData tabNameInfo = new InfoData();
                    tabNameInfo.InfoType = 1158;
                    tabNameInfo.Info = GlobalValues.currSelectedTabName;
                    InfoHandler(this, new InfoEvent(tabNameInfo));
                }
                else if (obj.InfoType == InfoType.OrderList_Send_OrderInfo)
                {
                    // The lookup order is HK stock by code, then futures by code and exchange,
                    // then spot gold by code, and the first hit is selected. For example, a code
                    // known both as an HK stock and as a future selects the HK stock entry.
                    WeiTuoInfo info = obj.Info as WeiTuoInfo;
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoSpotGold(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                }
                else if (obj.InfoType == InfoType.GuaDanList_Send_GuaDanInfo)
                {
                    // Same three-step lookup as for orders, applied to a pending-order row.
                    GuaDanInfo info = obj.Info as GuaDanInfo;
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoSpotGold(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                }
                else if (obj.InfoType == InfoType.HoldList_Send_HoldInfo)
                {
                    // The payload may be one of three hold types, tried in this order; if none
                    // matches, code stays empty and nothing is selected.
                    string code = "";
                    string place = "";
                    ChiCangDetailInfo holdDetail = obj.Info as ChiCangDetailInfo;
                    if (holdDetail != null)
                    {
                        code = holdDetail.code;
                        place = holdDetail.jiaoyisuo_code;
                    }
                    else
                    {
                        HoldInfoDispStockHK holdStockHK = obj.Info as HoldInfoDispStockHK;
                        if (holdStockHK != null)
                        {
                            code = holdStockHK.FCommodityNo;
                            place = holdStockHK.FExchangeNo;
                        }
                        else
                        {
                            HoldInfoInner holdInner = obj.Info as HoldInfoInner;
                            if (holdInner != null)
                            {
                                code = holdInner.code;
                                place = holdInner.jiaoyisuo_code;
                            }
                        }
                    }
                    // Same HK, futures, spot-gold lookup, using the code and exchange taken from
                    // whichever hold type matched.
                    if (code != "")
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(code);
                        if (stock != null)
                        {
                            SelectMarketByStockInfo(stock);
                            return;
                        }
                        stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(code, place);
                        if (stock != null)
                        {
                            SelectMarketByStockInfo(stock);
                            return;
                        }
                        stock = GlobalFunctions.getStockInfoSpotGold(code);
                        if (stock != null)
                        {
                            SelectMarketByStockInfo(stock);
                            return;
                        }
                    }
                }
                else if (obj.InfoType == InfoType.FillList_Send_FillDetailInfo)
                {
                    // Same lookup chain for a fill-detail row.
                    ChengJiaoDetailInfo info = obj.Info as ChengJiaoDetailInfo;
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                    stock = GlobalFunctions.getStockInfoSpotGold(info.code);
                    if (stock != null)
                    {
                        SelectMarketByStockInfo(stock);
                        return;
                    }
                }
                else if (obj.InfoType == 2012)
                {
                    // Reapplies the grid style and repaints, then sets the selection colors of the
                    // selected row from the global market row colors.
                    this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);

                    GlobalFunctions.refreshDataGrid(dataGrid_HangQing);

                    if (this.dataGrid_HangQing.Rows.Count > 0)
                    {
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                        this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                    }

                }
                else if (obj.InfoType == 2014)
                {
                    //定时刷新行情
                    if (!String.IsNullOrEmpty(exchangeNo) && !isSendingMarketDataRequest)
                    {
                        // Only regenerates the request data for the current tab through
                        // generateMarketRequestStringByExchangeNo; nothing is sent here, and the
                        // step is skipped while sendMarketDataRequestMessageReal is running.
                        generateMarketRequestStringByExchangeNo(exchangeNo);
                    }
                }
                else if (obj.InfoType == 1248)
                {
                    // Unlike the 1178, 1197 and 1239 branches, this forward checks for a
                    // subscriber first.
                    if (InfoHandler != null)
                    {
                        InfoHandler(this, new InfoEvent(obj));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// The host stores its registry key here; FormMarketSelfList_FormClosing passes it to
        /// GlobalFunctions.RemoveForm.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;


        /// <summary>
        /// Single outgoing channel of the form: selection sync, chart opening, quote requests,
        /// style broadcasts and tab-name replies are all raised here.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;


        /// <summary>
        /// 根据code 定位行情位置
        /// </summary>
        /// <param name="stock"></param>
        public bool SelectMarketByStockInfo(StockInfo stock)
        {
            // Returns true when the stock was found and selected, when loading is in progress,
            // when the stock is already the selected row's object, or during a nested call; it
            // returns false only when no tab holds the code or when an exception occurs.
            try
            {
                // During a global load the grid is being rebuilt, so the call reports success
                // without selecting anything.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return true;
                }
                // Compares object references: an equal code on a different StockInfo instance does
                // not take this shortcut.
                if (this.dataGrid_HangQing.SelectedRows.Count > 0 && (this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo) == stock)
                {
                    return true;
                }
                if (onDocingSelectHangQingRowFlag)
                {
                    return true;
                }
                onDocingSelectHangQingRowFlag = true;
                //1.先找到当前页中
                bool found = false;
                // Searches the current tab first and matches on code only, so two instruments that
                // share a code but differ in MarketType resolve to the first grid row with that
                // code.
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (tab != null && tab.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                {
                    foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                    {
                        StockInfo rowStock = row.DataBoundItem as StockInfo;
                        if (rowStock.code == stock.code)
                        {
                            row.Selected = true;
                            found = true;
                            GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                            break;
                        }
                    }
                }
                // Other tabs are scanned in list order. Setting SelectedTab raises
                // SelectedIndexChanged, which rebinds the grid to that tab, so the row loop below
                // walks the new tab's rows. found becomes true as soon as a tab's collection holds
                // the code, even if the row scan then finds no row.
                if (!found)
                {
                    //2.如果没有在当前页找到就在其它页中找
                    foreach (DataGridInfo dataGridInfo in GlobalValues.hangqingSelfInfoList)
                    {
                        if (dataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                        {
                            // Tab pages are matched on Text against the DataGridInfo exchangeNo,
                            // while other code matches page.Name; initTabControl_HangQing sets
                            // both to the same list name.
                            foreach (TabPage page in tabControl_HangQing.TabPages)
                            {
                                if (page.Text == dataGridInfo.exchangeNo)
                                {
                                    tabControl_HangQing.SelectedTab = page;
                                    break;
                                }
                            }
                            foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                            {
                                StockInfo rowStock = row.DataBoundItem as StockInfo;
                                if (rowStock.code == stock.code)
                                {
                                    row.Selected = true;
                                    found = true;
                                    GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                                    break;
                                }
                            }
                            found = true;
                            break;
                        }
                    }
                }
                // The guard is cleared before every return, including the exception path below, so
                // one failure does not block later selections.
                onDocingSelectHangQingRowFlag = false;
                return found;
            }
            catch (Exception ex)
            {
                onDocingSelectHangQingRowFlag = false;
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 判断某个商品信息是否存在
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="onlyCurrentTab">只判断当前tab页</param>
        public bool ExistStockInfo(StockInfo stock, bool onlyCurrentTab = true)
        {
            // Needs both the current tab's collection and one of the bound grid rows to hold the
            // code. With onlyCurrentTab left true, only the current tab counts; with false, a
            // match in any tab's collection is enough.
            try
            {
                //1.先找到当前页中
                bool exists = false;
                //是否只是用来判断要添加的商品信息是否已存在当前自选列表中
                //获取当前tab页
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (tab != null && tab.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                {
                    foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                    {
                        StockInfo rowStock = row.DataBoundItem as StockInfo;
                        if (rowStock.code == stock.code)
                        {
                            exists = true;
                            break;
                        }
                    }
                }
                //不需要判断是否已存在于所有tab页中
                if (onlyCurrentTab)
                {
                    return exists;
                }
                if (!exists)
                {
                    //2.如果没有在当前页找到就在其它页中找
                    foreach (DataGridInfo dataGridInfo in GlobalValues.hangqingSelfInfoList)
                    {
                        if (dataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                        {
                            exists = true;
                            break;
                        }
                    }
                }
                return exists;
            } catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 选中对应的项
        /// </summary>
        /// <param name="type"></param>
        public void ChangeSelectedStockInfoByType(string type)
        {
            // Does nothing while a global load is in progress; otherwise GlobalFunctions applies
            // the type-based selection to this grid.
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                GlobalFunctions.ChangeSelectedStockInfoByType(type, dataGrid_HangQing);
            }catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region  事件
        private void FormMarketSelfList_Load(object sender, EventArgs e)
        {
            try
            {

                // The context menu and its items exist only after this call, so code that runs
                // before Load, such as initData in the constructor, cannot rely on the
                // toolStripMenuItem fields.
                initContentMenu();
                // Moves the header panel to index 1 of pnlMain's children, ahead of
                // button_selectOption; the child order sets the z-order and the order in which the
                // docked header and the filled grid are laid out.
                this.pnlMain.Controls.SetChildIndex(this.panel_tabControl_HangQing, 1);
                
                //查看持仓菜单项 是否显示
                if (GlobalValues.CanUseHoldTotal)
                {
                    toolStripMenuItem_ViewHoldInfo.Visible = true;
                }
                else
                {
                    toolStripMenuItem_ViewHoldInfo.Visible = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 左侧表格

        #region Form Control Event
        /// <summary>
        /// Rebuilds the tab pages from the saved list names, chooses which tab becomes exchangeNo,
        /// prepares each tab's data, then sizes the tab strip and moves the manage button after it.
        /// </summary>
        public void initTabControl_HangQing()
        {
            try
            {
                this.tabControl_HangQing.Height = 24;
                this.tabControl_HangQing.Margin = new Padding(0);
                this.tabControl_HangQing.Padding = new Point(0, 0);
                this.tabControl_HangQing.TabPages.Clear();
                // Each list name becomes the Name, Text and Tag of a page; the rest of the form
                // relies on Name and Text being equal.
                List<string> tabNameList = GlobalFunctions.getSelfDefineTabNameList();
                if (tabNameList.Count > 0)
                {
                    foreach (string selfDefineName in tabNameList)
                    {
                        TabPage pageNew = new TabPage();
                        pageNew.Name = selfDefineName;
                        pageNew.Text = selfDefineName;
                        pageNew.Tag = selfDefineName;
                        pageNew.Margin = new Padding(0);
                        pageNew.Padding = new Padding(0);
                        pageNew.ForeColor = GlobalValues.MainFontColor;
                        this.tabControl_HangQing.TabPages.Add(pageNew);
                    }
                }
                
                // With reflag 0, a global current tab wins. Without one, the first page is used,
                // unless a saved MarketSelfTab value matches a page's Text. For example, with
                // pages A, B, C, no global name and a saved value B, the result is B; with a saved
                // value Z it is A. With no pages at all, SelectedTab is null, the Name access
                // throws and the catch skips the layout below.
                if (reflag == 0)
                {
                    string timetabName = GlobalFunctions.getIniValueFromDic("FormTab", "MarketSelfTab", GlobalValues.SelfParamSetConfig);
                    if (timetabName == "" )
                    {
                        if (GlobalValues.currSelectedTabName != null)
                        {
                            exchangeNo = GlobalValues.currSelectedTabName;
                        }
                        else
                        {
                            exchangeNo = this.tabControl_HangQing.SelectedTab.Name;
                            GlobalValues.currSelectedTabName = exchangeNo;
                        }
                    }
                    else
                    {
                        if (GlobalValues.currSelectedTabName != null)
                        {
                            exchangeNo = GlobalValues.currSelectedTabName;
                        }
                        else
                        {
                            exchangeNo = this.tabControl_HangQing.SelectedTab.Name;
                            GlobalValues.currSelectedTabName = exchangeNo;
                            for (int i = 0; i < this.tabControl_HangQing.TabPages.Count; i++)
                            {
                                if (this.tabControl_HangQing.TabPages[i].Text == timetabName)
                                {
                                    exchangeNo = timetabName;
                                    GlobalValues.currSelectedTabName = exchangeNo;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A nonzero reflag makes selTab the tab to show; reflag is reset so the next
                    // call goes back to the saved or global choice.
                    exchangeNo = this.selTab;
                    GlobalValues.currSelectedTabName = exchangeNo;
                    this.reflag = 0;
                }
                // Prepares display data for every page, not only the selected one; setting
                // SelectedTab raises SelectedIndexChanged, which binds the grid only once
                // addFormControlEvent has subscribed it.
                foreach (TabPage page in this.tabControl_HangQing.TabPages)
                {
                    GlobalFunctions.initMarketDataDisplaySelfDefine(page.Name);
                    if (page.Name == exchangeNo)
                    {
                        this.tabControl_HangQing.SelectedTab = page;
                    }
                }
                this.initMarketTabDisplayRows();

                // 计算itemWidth
                int itemWidth = this.panel_tabControl_HangQing.Width - this.button_selfmarket.Width - 45;
                int usedWidth = this.switchMarketMenu1.Width;

                int tabPageWidth = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing);

                // The tab strip is given the width of its headers but never more than the panel
                // width less the button and a 45-pixel margin. For example, a 373-pixel panel and
                // an 87-pixel button give itemWidth 241: headers of 300 pixels produce width 246,
                // headers of 150 pixels produce width 153. The button then sits 38 pixels right of
                // the strip, at X 191 in the second case.
                if (GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) >= itemWidth)
                {
                    this.tabControl_HangQing.Width = itemWidth + 5;
                }
                else
                {
                    this.tabControl_HangQing.Width = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) + 3;
                }


                //重置 button_selfmarket 的位置
                this.button_selfmarket.Location = new Point(
                    this.tabControl_HangQing.Location.X + this.tabControl_HangQing.Width + 38,
                    this.button_selectOption.Location.Y);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Detaches SelectionChanged while BindData rebinds, so replacing the data source does not
        /// fire selection handling for each intermediate row; bindDataByTabName ends with a single
        /// explicit doMarketSelcetChanged instead. Focus returns to the grid so arrow keys work at
        /// once.
        /// </summary>
        private void tabControl_HangQing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体Tab切换操作");
                //行情数据快速地来回切换时，导致内存被挤爆 暂进行屏蔽 
                if (isFormControlEventAdded)
                {
                    dataGrid_HangQing.SelectionChanged -= DataGridView_Market_SelectionChanged;
                }
                this.BindData();
                if (isFormControlEventAdded)
                {
                    dataGrid_HangQing.SelectionChanged += DataGridView_Market_SelectionChanged;
                }


                this.dataGrid_HangQing.Focus();
            }
            catch (Exception ex)
            {
                // An exception in BindData is already caught there, so this reset covers failures
                // in the detach, reattach or focus steps.
                this.onDoingTabChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        /// <summary>
        /// Binds the selected tab's data to the grid. refresh reloads every tab's display data
        /// first and keepSort chooses whether a missing tab keeps the grid's current sort; the
        /// reload menu item passes true and false to get a fresh, unsorted list.
        /// </summary>
        public void BindData(bool refresh = false, bool keepSort = true)
        {
            try
            {
                if (this.tabControl_HangQing == null || this.tabControl_HangQing.SelectedTab == null)
                {
                    return;
                }
                if (this.onDoingTabChangeFlag)
                {
                    return;
                }
                // Stays set across bindDataByTabName so that SelectedIndexChanged raised during
                // the bind returns at the check above.
                onDoingTabChangeFlag = true;
                //自选列表只有一个DataGridView:DataGridView_Market
                string tabName = this.tabControl_HangQing.SelectedTab.Name;
                if (refresh)
                {
                    foreach (TabPage page in tabControl_HangQing.TabPages)
                    {
                        GlobalFunctions.initMarketDataDisplaySelfDefine(page.Name);
                    }
                }

                this.bindDataByTabName(tabName,keepSort);
                onDoingTabChangeFlag = false;
            }
            catch (Exception ex)
            {
                onDoingTabChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes tabName current for the form and globally, creates its DataGridInfo if it does not
        /// exist, binds it, refreshes, recomputes the visible-row window and runs selection
        /// handling once.
        /// </summary>
        public void bindDataByTabName(string tabName,bool keepSort=true)
        {
            try
            {
                this.exchangeNo = tabName;
                GlobalValues.currSelectedTabName = exchangeNo;
                DataGridInfo tabInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (tabInfo == null)
                {
                    // The sort column and order are read before the new tab's data exists, so a
                    // list created here can be shown in the order the user had chosen on the
                    // previous tab.
                    DataGridViewColumn column = dataGrid_HangQing.SortedColumn;
                    SortOrder order = dataGrid_HangQing.SortOrder;
                    GlobalFunctions.initMarketDataDisplaySelfDefine(tabName);
                    tabInfo = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    if (keepSort)
                    {
                        if (column != null&&order!=SortOrder.None)
                        {
                            dataGrid_HangQing.Sort(column, order == SortOrder.Ascending ? ListSortDirection.Ascending: ListSortDirection.Descending);
                        }
                    }
                }
                // tabInfo is still null if initMarketDataDisplaySelfDefine created nothing; the
                // grid then keeps its old data source and GlobalValues.activedMarketDataGridInfo
                // is not changed.
                if (tabInfo != null)
                {
                    this.dataGrid_HangQing.bindData(tabInfo.StockDataCollection);
                    GlobalValues.activedMarketDataGridInfo = tabInfo;
                }
                GlobalFunctions.refreshDataGrid(dataGrid_HangQing);
                this.initMarketTabDisplayRows();
                doMarketSelcetChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Matches on page.Name; selecting a different page raises SelectedIndexChanged, which
        /// rebinds the grid, while selecting the page already shown does nothing.
        /// </summary>
        public void activeTabByTabName(string tabName)
        {
            try
            {
                foreach (TabPage page in this.tabControl_HangQing.TabPages)
                {
                    if (page.Name == tabName)
                    {
                        this.tabControl_HangQing.SelectedTab = page;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #region 表格数据展示
        /// <summary>
        /// Binds the grid the first time, when it has no data source yet, starts the shared request
        /// timer, and recomputes which rows need quotes, which also sends an immediate request.
        /// </summary>
        private void initFormData(string ExchangeCode)
        {
            try
            {
                if (dataGrid_HangQing.DataSource == null)
                {
                    this.tabControl_HangQing_SelectedIndexChanged(null, null);
                }
                this.TaskRequestMarket();
                this.initMarketTabDisplayRows();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps quote refresh limited to rows near the viewport. It clears needFreshFlag on the
        /// old window, sets it on the new one, calls updateMarketData for rows that already have
        /// MarketData, saves the window in the tab, and sends a request at once.
        /// </summary>
        private void initMarketTabDisplayRows()
        {
            try
            {
                if (dataGrid_HangQing == null)
                {
                    return;
                }

                // The local copy is what the lambda below captures, so the lookup sees the tab
                // that was current when the method started.
                string exchangeNo = this.exchangeNo;
                
                //当前选中的页
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);

                if (tab != null)
                {
                    // Incoming market data is paused while the flags change; the finally block
                    // always turns it back on, also when tab is null or an exception occurs.
                    GlobalValues.startReceiveMarketDataFlag = false;

                    // Worked window: VerticalScrollingOffset 230 with row height 23 gives begin
                    // 10; 12 displayed rows give end 22; with 30 rows totalCount is 29. The
                    // margins below widen it to rows 9 through 23, so one row on each side of the
                    // viewport gets quotes as well. An end past the last index is clamped to
                    // totalCount.
                    int displayRowBegin = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int displayRowEnd = displayRowBegin + dataGrid_HangQing.DisplayedRowCount(true);
                    int totalCount = dataGrid_HangQing.RowCount - 1;
                    if (displayRowBegin > 0)
                    {
                        displayRowBegin--;
                    }
                    if (displayRowEnd < totalCount)
                    {
                        displayRowEnd++;
                    }
                    else if (displayRowEnd > totalCount)
                    {
                        displayRowEnd = totalCount;
                    }
                    // The clearing loop stops before oldEndRow while the setting loop includes
                    // displayRowEnd; the row in tab.oldSelectedRow is never cleared, so the
                    // selected instrument keeps updating after it scrolls out of view.
                    for (int i = tab.oldBeginRow; i < tab.oldEndRow; i++)
                    {

                        if (i >= 0 && tab.StockDataCollection.Count > i)
                        {
                            if (tab.oldSelectedRow < 0 || tab.oldSelectedRow != i)
                            {
                                tab.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    for (int i = displayRowBegin; i <= displayRowEnd; i++)
                    {
                        if (i >= 0 && tab.StockDataCollection.Count > i)
                        {
                            if (tab.StockDataCollection[i].MarketData != null)
                            {
                                tab.StockDataCollection[i].updateMarketData();
                            }
                            tab.StockDataCollection[i].needFreshFlag = true;
                        }
                    }

                    tab.oldBeginRow = displayRowBegin;
                    tab.oldEndRow = displayRowEnd;
                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + tab.oldBeginRow + ";结束行"
                         + tab.oldEndRow + ";总行数：" + tab.StockDataCollection.Count + ";交易所：" + tab.exchangeNo);
                    // Sends at once instead of through the timer, since a tab switch should show
                    // quotes without waiting for the next tick.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion

        #region DataGridView

        #region Init

        /// <summary>
        /// The column file follows the license flags: futures-out without HK/AM stocks uses
        /// SelfFutures, no futures-out with HK/AM or CN stocks uses SelfStock, and every other mix,
        /// such as futures-out plus HK/AM, uses SelfDefine. toolStripMenuItem_SetColumnHead_Click
        /// and FormMarketSelfList_FormClosing repeat this choice and must be kept the same.
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                dataGrid_HangQing.BorderStyle = BorderStyle.None;
                this.dataGrid_HangQing.ReadOnly = true;
                this.dataGrid_HangQing.AllowDrop = true;
                // With automatic columns off, only the columns defined in the display file are
                // shown, whatever properties StockInfo has.
                dataGrid_HangQing.AutoGenerateColumns = false;
                if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_SelfFutures);
                }
                else if (!GlobalValues.CanUseFuturesOutFlag && (GlobalValues.CanUseStockHKAMFlag|| GlobalValues.CanUseStockCNFlag))
                {
                    dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_SelfStock);
                }
                else
                {
                    dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_SelfDefine);
                }
                
                dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                // Virtual mode is set after the columns and style are in place.
                dataGrid_HangQing.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 菜单

        /// <summary>
        /// Builds the right-click menu. The item set depends on the license flags, and the
        /// futures-out flag takes precedence over the HK/AM flag. The reload item is always
        /// appended last.
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                this.toolStripMenuItem_ReLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewFiveMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SelectHeYue = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_DeleteAllSelfDefine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetStyle = new System.Windows.Forms.ToolStripMenuItem();
                // The InfoHandler delegate is read at this moment and handed over as a value, so
                // subscribers added to InfoHandler later are not seen by the skin menu.
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.toolStripMenuItem_ViewContract = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicKLine = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicTicks = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_PicMinute = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_FrushStockMarket = new System.Windows.Forms.ToolStripMenuItem();
                //行情快捷菜单---查看持仓
                this.toolStripMenuItem_ViewHoldInfo = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleHei = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleBai = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleLv = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleHui = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                this.MarketPopMenu = new ZDContextMenuStrip();
                // The menu belongs to the grid, so right-clicking elsewhere on the form does not
                // open it.
                this.dataGrid_HangQing.ContextMenuStrip = MarketPopMenu;

                // Only the futures-out set has the contract and chart items, and only the HK/AM
                // set has the stock-refresh item. The five-level and style items are configured
                // below but are not placed in this menu here.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.toolStripMenuItem_ViewHoldInfo,
                            this.toolStripMenuItem_ViewTenMarket,
                            this.toolStripMenuItem_SelectHeYue,
                            this.toolStripMenuItem_DeleteSelfDefine,
                            this.toolStripMenuItem_DeleteAllSelfDefine,
                            this.toolStripMenuItem_SetColumnHead,
                            this.toolStripMenuItem_SetSkin,
                            this.toolStripMenuItem_ViewContract,
                            this.toolStripMenuItem_PicKLine,
                            this.toolStripMenuItem_PicTicks,
                            this.toolStripMenuItem_PicMinute,
                            this.toolStripMenuItem_AutoSizeColumnsWidth
                        });
                }
                else if (GlobalValues.CanUseStockHKAMFlag)
                {
                    this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.toolStripMenuItem_ViewHoldInfo,
                            this.toolStripMenuItem_ViewTenMarket,
                            this.toolStripMenuItem_SelectHeYue,
                            this.toolStripMenuItem_DeleteSelfDefine,
                            this.toolStripMenuItem_DeleteAllSelfDefine,
                            this.toolStripMenuItem_SetColumnHead,
                            this.toolStripMenuItem_SetSkin,
                            this.toolStripMenuItem_FrushStockMarket,
                            this.toolStripMenuItem_AutoSizeColumnsWidth
                        });
                }
                else
                {
                    this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                            this.toolStripMenuItem_ViewHoldInfo,
                            this.toolStripMenuItem_ViewTenMarket,
                            this.toolStripMenuItem_SelectHeYue,
                            this.toolStripMenuItem_DeleteSelfDefine,
                            this.toolStripMenuItem_DeleteAllSelfDefine,
                            this.toolStripMenuItem_SetColumnHead,
                            this.toolStripMenuItem_SetSkin,
                            this.toolStripMenuItem_AutoSizeColumnsWidth
                        });
                }
                this.MarketPopMenu.Items.Add(this.toolStripMenuItem_ReLoadConfig);

                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 198);
                // The Opening handler runs each time the menu is about to show and passes the menu
                // to GlobalFunctions.ContextMenuStripOpening.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(MarketPopMenu_Opening);


                //
                // toolStripMenuItem_ViewFiveMarket
                // 
                this.toolStripMenuItem_ViewFiveMarket.Name = "toolStripMenuItem_ViewFiveMarket";
                this.toolStripMenuItem_ViewFiveMarket.Size = new System.Drawing.Size(120, 22);
                // With CheckOnClick, Checked toggles before Click is raised, so the click handlers
                // read the new state.
                this.toolStripMenuItem_ViewFiveMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewFiveMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewFiveMarket_1");
                this.toolStripMenuItem_ViewFiveMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewFiveMarket_Click);
                // 
                // toolStripMenuItem_ViewHoldInfo    //查看持仓
                // 
                this.toolStripMenuItem_ViewHoldInfo.Name = "toolStripMenuItem_ViewHoldInfo";
                this.toolStripMenuItem_ViewHoldInfo.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ViewHoldInfo.CheckOnClick = true;
                this.toolStripMenuItem_ViewHoldInfo.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ShowHoldCtrl");
                this.toolStripMenuItem_ViewHoldInfo.Click += new System.EventHandler(this.toolStripMenuItem_ShowHoldInfo_Click);
                // 
                // toolStripMenuItem_ViewTenMarket
                // 
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
                this.toolStripMenuItem_ViewTenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);
                // 
                // toolStripMenuItem_SelectHeYue
                // 
                this.toolStripMenuItem_SelectHeYue.Name = "toolStripMenuItem_SelectHeYue";
                this.toolStripMenuItem_SelectHeYue.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SelectHeYue.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SelectHeYue_1");
                this.toolStripMenuItem_SelectHeYue.Click += new System.EventHandler(this.toolStripMenuItem_SelectHeYue_Click);
                // 
                // toolStripMenuItem_DeleteSelfDefine
                // 
                this.toolStripMenuItem_DeleteSelfDefine.Name = "toolStripMenuItem_Delete";
                this.toolStripMenuItem_DeleteSelfDefine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Delete_1");
                this.toolStripMenuItem_DeleteSelfDefine.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
                // 
                // toolStripMenuItem_DeleteAllSelfDefine
                // 
                this.toolStripMenuItem_DeleteAllSelfDefine.Name = "toolStripMenuItem_DeleteAll";
                this.toolStripMenuItem_DeleteAllSelfDefine.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DeleteAllSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DeleteAll_1");
                this.toolStripMenuItem_DeleteAllSelfDefine.Click += new System.EventHandler(this.toolStripMenuItem_DeleteAll_Click);
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                // 
                // toolStripMenuItem_ReLoadConfig
                // 
                this.toolStripMenuItem_ReLoadConfig.Name = "toolStripMenuItem_ReLoadConfig";
                this.toolStripMenuItem_ReLoadConfig.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ReLoadConfig.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ReLoadConfig_1");
                this.toolStripMenuItem_ReLoadConfig.Click += new System.EventHandler(this.toolStripMenuItem_ReLoadConfig_Click);
                // 
                // toolStripMenuItem_SetStyle
                // 
                this.toolStripMenuItem_SetStyle.Name = "toolStripMenuItem_SetStyle";
                this.toolStripMenuItem_SetStyle.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetStyle.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetStyle_1");
                // 
                // toolStripMenuItem_StyleHei
                // 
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
                //子菜单项
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHei);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleBai);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleLv);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHui);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleSelf);
                // 
                // toolStripMenuItem_ViewContract
                // 
                this.toolStripMenuItem_ViewContract.Name = "toolStripMenuItem_ViewContract";
                this.toolStripMenuItem_ViewContract.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ViewContract.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewContract_1");
                this.toolStripMenuItem_ViewContract.Click += new System.EventHandler(this.toolStripMenuItem_ViewContract_Click);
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
                this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
                this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Changes the grid's column widths through GlobalFunctions.ChangeGridViewColumnWidth,
        /// passing false as its second argument.
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单调整列宽操作");
                GlobalFunctions.ChangeGridViewColumnWidth(this.dataGrid_HangQing,false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ViewFiveMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示五档行情操作");
                showFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Checked has already toggled by the time Click runs, so the global flag takes the new
        /// state, and showFiveMarket broadcasts it.
        /// </summary>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示十档行情操作");
                if (toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                showFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the contract-picker dialog for the current tab as a modal window, then restores
        /// the selection. First the row whose code and MarketType match the row selected after the
        /// dialog closes is reselected. Then, if nothing was selected before the dialog, row 0 is
        /// selected; otherwise the row at the earlier code's index in the tab collection is
        /// selected.
        /// </summary>
        private void toolStripMenuItem_SelectHeYue_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开设置合约操作");
                // The dialog gets the tab's Text, which names its list, and a snapshot of this
                // form's InfoHandler, so its messages reach the same subscribers.
                FormSelectHeYue formSelectHeYue = new FormSelectHeYue(this.tabControl_HangQing.SelectedTab.Text);
                formSelectHeYue.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                GlobalFunctions.AddForm(formSelectHeYue);
                string currentSelectedCode = "";
                if (this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    currentSelectedCode = (this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo).code;
                }
                formSelectHeYue.ShowDialog();
                //重新加载行情
                GlobalValues.activedMarketList = this.dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;
                StockInfo selectStockInfo = null;
                if (this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    selectStockInfo = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                }
                // With no selected row after the dialog there is nothing to restore, and the
                // method ends before doMarketSelcetChanged.
                if (selectStockInfo == null)
                {
                    return;
                }

                int rowIndex = -1;
                for (int i = 0; i < GlobalValues.activedMarketList.Count; i++)
                {
                    if (GlobalValues.activedMarketList[i].code == selectStockInfo.code && 
                        GlobalValues.activedMarketList[i].MarketType== selectStockInfo.MarketType)
                    {
                        rowIndex = i;
                        break;
                    }
                }

                if (rowIndex >= 0)
                {
                    this.dataGrid_HangQing.Rows[rowIndex].Selected = true;
                    StockInfo stock = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    // Recomputes the refresh window and requests quotes, since the dialog may have
                    // added or removed rows.
                    initMarketTabDisplayRows();
                }


                if (currentSelectedCode == "" && this.dataGrid_HangQing.Rows.Count != 0)
                {
                    this.dataGrid_HangQing.Rows[0].Selected = true;
                }
                else
                {
                    //new 分类表格
                    DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    var vItemList = tab.StockDataCollection.Where(x => x.code == currentSelectedCode);
                    StockInfo item = vItemList.FirstOrDefault<StockInfo>();
                    int newIndex = tab.StockDataCollection.IndexOf(item);

                    this.dataGrid_HangQing.Rows[newIndex].Selected = true;
                }
                doMarketSelcetChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes the selected instrument from the current tab's list file and from the grid. The
        /// path is SelfConfigPath\ + the name prefix + tab Text + .cfg. Nothing is removed when
        /// isDataCanDel refuses the instrument or when the file does not exist.
        /// </summary>
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除所选操作");
                if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    //1.移除这行代码
                    List<string> contractInfo = new List<string>();
                    string exchangeNo = this.tabControl_HangQing.SelectedTab.Text;
                    string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeNo + ".cfg";
                    StockInfo info = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;

                    if (!GlobalFunctions.isDataCanDel(info))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480",info.code), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    if (File.Exists(path))
                    {
                        string[] lines = GlobalFunctions.getFileContent(path);
                        // Index 0 of the file is skipped, so the first line is not copied into the
                        // rewritten list. Every remaining line whose code field equals the code
                        // is dropped.
                        for (int i = 1; i < lines.Length; i++)
                        {
                            string line = lines[i];
                            // Lines use the exchange@code@name@type format written by the
                            // drag-drop and option code, so fields[1] is the code; for example
                            // "EX@ABC@Name@4" is dropped when the selected code is ABC. Lines with
                            // fewer than two fields are kept as they are.
                            string[] fields = line.Split('@');
                            if (fields.Length < 2 || fields[1] != info.code)
                            {
                                contractInfo.Add(line);
                            }
                        }
                        GlobalFunctions.SaveAddSelfDefineDetail(contractInfo, exchangeNo);
                        // The file is saved before the grid row is removed, so on a failure
                        // between the two steps the file is already updated while the grid still
                        // shows the row.
                        this.dataGrid_HangQing.Rows.Remove(this.dataGrid_HangQing.Rows[this.dataGrid_HangQing.SelectedRows[0].Index]);
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100001"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the whole current tab after confirmation. Every row is checked with isDataCanDel
        /// first, and the first refused row stops everything with a message naming its code, so
        /// either all rows go or none do.
        /// </summary>
        private void toolStripMenuItem_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单删除全部操作");
                if (this.dataGrid_HangQing.Rows.Count > 0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"),
                        MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        List<string> contractInfo = new List<string>();
                        string exchangeNo = this.tabControl_HangQing.SelectedTab.Text;
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeNo + ".cfg";

                        //校验商品是否可删除
                        for (int i = 0; i < this.dataGrid_HangQing.Rows.Count; i++)
                        {
                            StockInfo info = this.dataGrid_HangQing.Rows[i].DataBoundItem as StockInfo;

                            if (!GlobalFunctions.isDataCanDel(info))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", info.code), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                return;
                            }
                        }

                        if (File.Exists(path))
                        {
                            // Saves an empty list for the tab before the bound list is cleared.
                            GlobalFunctions.SaveAddSelfDefineDetail(contractInfo, exchangeNo);
                            // The rows go from the bound list, as Rows.Clear takes them on Windows; Mono's leaves the list as it was.
                            ((System.Collections.IList)this.dataGrid_HangQing.DataSource).Clear();
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100001"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        }
                    }

                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100002"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Opens the column-header settings dialog for the same column file that initDataGridView
        /// loaded, with this grid and the form key.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {

            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开设置列头操作");

                string columDisplayFile;

                if(GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    columDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_SelfFutures;
                }
                else if(!GlobalValues.CanUseFuturesOutFlag && (GlobalValues.CanUseStockHKAMFlag|| GlobalValues.CanUseStockCNFlag))
                {
                    columDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_SelfStock;
                }
                else
                {
                    columDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_SelfDefine;
                }

                DoubleBufferDataGridView datagrid = this.dataGrid_HangQing;
                FormSetColumnHead setWin = new FormSetColumnHead(this.GetFromKey(), columDisplayFile, datagrid);
                setWin.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// refresh true reloads every tab's display data and keepSort false skips restoring the
        /// current sort, so the list returns to its stored order.
        /// </summary>
        private void toolStripMenuItem_ReLoadConfig_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开默认排序操作");
                this.BindData(true,false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each style item stores its style name, rewrites the style file, reloads
        /// GlobalValues.DrabetorGe from it and broadcasts InfoType 2012, the same type whose branch
        /// in SendInfoToFrom reapplies the grid style.
        /// </summary>
        private void toolStripMenuItem_StyleHei_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开经典黑风格操作");
                GlobalValues.selectedStyle = "hei";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infoData = new InfoData();
                infoData.InfoType = 2012;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_StyleBai_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开象牙白风格操作");
                GlobalValues.selectedStyle = "bai";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infoData = new InfoData();
                infoData.InfoType = 2012;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_StyleLv_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开清新绿风格操作");
                GlobalValues.selectedStyle = "lv";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infoData = new InfoData();
                infoData.InfoType = 2012;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_StyleHui_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开天空灰风格操作");
                GlobalValues.selectedStyle = "hui";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);
                InfoData infoData = new InfoData();
                infoData.InfoType = 2012;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the settings dialog modally and chains its InfoHandler to this form's, so style
        /// changes made there reach the same subscribers.
        /// </summary>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开自定义风格操作");
                FormSetting winSet = new FormSetting();
                winSet.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                winSet.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the selected instrument's PDF file from CommodityInfo\ + commodityNo + .PDF under
        /// the current directory. When the language is en-US it returns without opening or showing
        /// a message. A failure to open shows the no-reader message; a missing file shows the
        /// not-found message.
        /// </summary>
        private void toolStripMenuItem_ViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开合约定义操作");
                if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    StockInfo info = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    string filePath = GlobalFunctions.getCurrentDirectory() + "\\CommodityInfo\\" + info.commodityNo + ".PDF";
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            if (GlobalValues.currentLanguage == "en-US")
                            {
                                return;
                            }
                            Process.Start(filePath);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotPDFRead"));
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotExists"));
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The chart messages carry only their InfoType and no Info.
        /// </summary>
        private void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开K线图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开闪电图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单打开分时图操作");
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the global loading flag first, because sendMarketDataRequestMessageReal returns
        /// at once while that flag is set.
        /// </summary>
        private void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单刷新实时行情操作");
                GlobalValues.IsLoadingDataFlag = false;
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快捷菜单打开时
        /// </summary>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            // Logs the action and passes the menu to GlobalFunctions.ContextMenuStripOpening; a
            // sender that is not a ContextMenuStrip is ignored.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体打开右键菜单操作");
                ContextMenuStrip popup = sender as ContextMenuStrip;
                if (popup == null)
                {
                    return;
                }
                GlobalFunctions.ContextMenuStripOpening(popup);
                var uc = popup.SourceControl;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        #region DataGridView_Market Event



        /// <summary>
        /// Recomputes the refresh window after the grid's height changes, using the same margins
        /// and clamping as initMarketTabDisplayRows. It returns when the form is not docked in a
        /// pane, when the form is not the pane's active content, when the height moved 2 pixels or
        /// less, or when the window is unchanged. A call with a null sender, as
        /// FormMarketSelfList_SizeChanged makes, returns at the second check.
        /// </summary>
        private void DataGridView_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (PanelPane == null)
                {
                    return;
                }
                if (sender == null || this.dataGrid_HangQing == null || PanelPane.ActiveContent != this
                    || Math.Abs(oldHeight - this.dataGrid_HangQing.Height) <= 2)
                {
                    return;
                }
                GlobalFunctions.logOperation("自选行情窗体行情列表大小改变操作:width=" + this.dataGrid_HangQing.Width + ";height="
                    + this.dataGrid_HangQing.Height + ";oldheight=" + oldHeight);
                // oldHeight is updated before the window check, so a resize that leaves the window
                // unchanged still becomes the new baseline.
                oldHeight = this.dataGrid_HangQing.Height;
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if(tab != null)
                {
                    GlobalValues.startReceiveMarketDataFlag = false;
                    int displayRowBegin = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int displayRowEnd = displayRowBegin + dataGrid_HangQing.DisplayedRowCount(true);
                    int totalCount = dataGrid_HangQing.RowCount - 1;
                    if (displayRowBegin > 0)
                    {
                        displayRowBegin--;
                    }
                    if (displayRowEnd < totalCount)
                    {
                        displayRowEnd++;
                    }
                    else if (displayRowEnd > totalCount)
                    {
                        displayRowEnd = totalCount;
                    }
                    // An unchanged window means the same rows are already flagged, so no new
                    // request is sent; the finally block would also set the flag back.
                    if (tab.oldBeginRow == displayRowBegin && tab.oldEndRow == displayRowEnd)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    for (int i = tab.oldBeginRow; i < tab.oldEndRow; i++)
                    {
                        if (i >= 0 && tab.StockDataCollection.Count > i)
                        {
                            //当前选中行可以继续保留
                            if (tab.oldSelectedRow < 0 || tab.oldSelectedRow != i)
                            {
                                tab.StockDataCollection[i].needFreshFlag = false;
                            }

                        }
                    }
                    for (int i = displayRowBegin; i <= displayRowEnd; i++)
                    {
                        if (i >= 0 && tab.StockDataCollection.Count > i)
                        {
                            if (tab.StockDataCollection[i].MarketData != null)
                            {
                                tab.StockDataCollection[i].updateMarketData();
                            }
                            tab.StockDataCollection[i].needFreshFlag = true;
                        }
                    }
                    tab.oldBeginRow = displayRowBegin;
                    tab.oldEndRow = displayRowEnd;
                    GlobalFunctions.logOperation("行情列表大小改变后请求行情，开始行：" + tab.oldBeginRow + ";结束行"
                        + tab.oldEndRow + ";总行数：" + tab.StockDataCollection.Count + ";交易所：" + tab.exchangeNo);
                    // Only the market form that is active now sends a request, so resizing a list
                    // in the background does not cause requests.
                    if (GlobalValues.activedMarketFormKey == this.GetFromKey())
                    {
                        sendMarketDataRequestMessageReal();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread through the task queued in dataGrid_HangQing_CellMouseDown, after
        /// the click's own selection change. It either runs a full selection change or resends the
        /// current stock, then performs any selection change that was deferred, then any pending
        /// double-click action.
        /// </summary>
        public void doMouseClick(object sender, EventArgs e)
        {
            try
            {
                if (needDoMarketMouseClick)
                {
                    if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                    {
                        StockInfo stock = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                        //本身是选中的行，但回调还是此行，需要再发送一次，避免当行的报价出不来
                        if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.code != stock.code)
                        {
                            doMarketSelcetChanged(null, null);
                            needDoMarketSelectChanged = false;
                        }
                        else
                        {
                            sendStockInfo(stock);
                        }
                    }
                    needDoMarketMouseClick = false;
                }
                // SelectionChanged only sets this flag while a click is pending, so the deferred
                // selection change runs here instead.
                if (needDoMarketSelectChanged)
                {
                    doMarketSelcetChanged(null, null);
                    needDoMarketSelectChanged = false;
                }
                // Opens the minute chart only when common_OpenPicMinute is not "1", while
                // DataGrid_HangQing_CellMouseDoubleClick opens it only when the value is "1", so
                // for any setting just one of the two paths opens it.
                if (needDoMarketMouseDBClick)
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        toolStripMenuItem_PicMinute_Click(null, null);
                    }
                    needDoMarketMouseDBClick = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// ScrollChange和DataGridView_Market_SelectionChanged不能同时发生，否则更新索引会有问题
        /// 有滚动行为时，行情变为了非实时
        /// </summary>
        private void doMarketSelcetChanged(object sender, EventArgs e)
        {
            // Central selection handler. It stores the selected index in the tab, colors the
            // selected row, and when the selected StockInfo object differs from the global one,
            // makes it global and broadcasts 1148 and the stock. With no selection it clears the
            // global stock and broadcasts Common_ClearStockInfo.
            try
            {
                // needSynMarketInfo is false while SynchroStockInfo is broadcasting, so a
                // selection echoed back by another window during that broadcast is ignored here.
                if (scrollChangeFlag || !GlobalValues.needSynMarketInfo)
                {
                    return;
                }
                scrollChangeFlag = true;
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                // An oldEndRow of -1 means the tab has no refresh window yet, so one is computed
                // and quotes are requested before the selection is handled.
                if (tab != null && tab.StockDataCollection.Count > 0 && tab.oldEndRow == -1)
                {
                    this.initMarketTabDisplayRows();
                }
                if (tab != null && this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                {
                    // oldSelectedRow lets the window-clearing loops keep refresh on the selected
                    // row after it scrolls out of view.
                    tab.oldSelectedRow = this.dataGrid_HangQing.SelectedRows[0].Index;
                    this.currSelectedContract = this.dataGrid_HangQing.SelectedRows[0].Index;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.MarketDataSelectedBackColor;
                    this.dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.MarketDataSelectedForeColor;
                    StockInfo stockInfo = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                    if (stockInfo != null && !GlobalFunctions.isNull(stockInfo.code))
                    {
                        this.currContractCode = stockInfo.code;
                        //获取当前行的索引
                        this.currSelectedIndex = this.dataGrid_HangQing.SelectedRows[0].Index;
                        //只有在不为空并且和旧的选中行不同时会去请求行情
                        if ((GlobalValues.currSelectedStockInfo != stockInfo) && !GlobalValues.IsLoadingDataFlag)
                        {
                            if (GlobalValues.currSelectedStockInfo == null)
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=null,新的=" + stockInfo.code);
                            }
                            else
                            {
                                GlobalFunctions.logOperation("当前选中行情改变！旧的=" + GlobalValues.currSelectedStockInfo.code + ",新的=" + stockInfo.code);
                            }


                            GlobalValues.currSelectedStockInfo = stockInfo;
                            //更新绝对金额的现价
                            InfoData infoData = new InfoData();
                            // The 1148 message carries this form's key, sent before the stock
                            // itself.
                            infoData.InfoType = 1148;
                            infoData.Info = GetFromKey();
                            InfoHandler(this, new InfoEvent(infoData));
                            sendStockInfo(stockInfo);
                        }
                    }
                }
                else
                {
                    this.currContractCode = "";
                    this.currSelectedIndex = -1;
                    GlobalValues.currSelectedStockInfo = null;
                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.Common_ClearStockInfo;
                        infoData.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
                //scrollChangeFlag被强制置为true会导致鼠标滚轮滚动之后出现行情取不到的情况
                scrollChangeFlag = false;
            }
            catch (Exception ex)
            {
                scrollChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs on every exit, so a pending click flag never outlives the selection change
                // that handled it.
                needDoMarketMouseClick = false;
            }
        }

        /// <summary>
        /// While a click is pending, the change is only recorded and doMouseClick performs it
        /// later, so the click and the selection change do not both broadcast. Focus goes back to
        /// the grid each time.
        /// </summary>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体行情列表选中行改变操作");
                //有时候合约修改看到的价格会不对（索引变了）
                if (!needDoMarketMouseClick)
                {
                    doMarketSelcetChanged(null, null);
                }
                else
                {
                    needDoMarketSelectChanged = true;
                }
                this.dataGrid_HangQing.Focus();
            }
            catch (Exception ex)
            {
                scrollChangeFlag = false;
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the global current stock to info, comparing references, and broadcasts it through
        /// SynchroStockInfo; it does nothing while a load is in progress.
        /// </summary>
        public void sendStockInfo(StockInfo info)
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                if (GlobalValues.currSelectedStockInfo != info)
                {
                    GlobalValues.currSelectedStockInfo = info;
                }
                SynchroStockInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Broadcasts the global current stock as Common_SynchroStockInfo when linking is on.
        /// needSynMarketInfo is false during the broadcast, so forms that react by changing their
        /// own selection do not broadcast back; the catch restores it too, so one failure does not
        /// stop later syncs.
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        /// <summary>
        /// A horizontal scroll only repaints. A vertical scroll moves the refresh window by
        /// difference. Scrolling down from rows 9–23 to 11–25 clears rows 8 to 10 and sets rows 21
        /// to 25. Scrolling up from 9–23 to 7–21 sets rows 6 to 9 and clears rows 22 and 23. The
        /// request then goes through the timer, so fast scrolling produces at most one request per
        /// tick.
        /// </summary>
        private void DataGridView_Market_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体行情列表滚动条滚动操作");
                GlobalValues.startReceiveMarketDataFlag = false;
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    this.dataGrid_HangQing.Invalidate();
                    GlobalValues.startReceiveMarketDataFlag = true;
                    return;
                }
                // The window is computed from the scroll offset before the tab lookup; the margin
                // and clamping are applied below, only when the tab exists.
                int displayRowBegin = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                int displayRowEnd = displayRowBegin + dataGrid_HangQing.DisplayedRowCount(true); //开始行

                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);

                if (tab != null)
                {
                    int oldDisplayRowBegin = tab.oldBeginRow;
                    int oldDisplayRowEnd = tab.oldEndRow;
                    int totalCount = dataGrid_HangQing.RowCount - 1;
                    if (displayRowBegin > 0)
                    {
                        displayRowBegin--;
                    }
                    if (displayRowEnd < totalCount)
                    {
                        displayRowEnd++;
                    }
                    else if (displayRowEnd > totalCount)
                    {
                        displayRowEnd = totalCount;
                    }
                    // An unchanged window after the margins means no flag changes and no request.
                    if (tab.oldBeginRow == displayRowBegin && tab.oldEndRow == displayRowEnd)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }
                    
                    if (displayRowBegin > oldDisplayRowBegin)
                    {
                        for (int i = oldDisplayRowBegin-1; i < displayRowBegin; i++)
                        {
                            if (i >= 0 && tab.StockDataCollection.Count > i)
                            {
                                tab.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                        for (int i = oldDisplayRowEnd - 2; i <= displayRowEnd; i++)
                        {
                            if (i >= 0 && tab.StockDataCollection.Count > i)
                            {
                                if (tab.StockDataCollection[i].MarketData != null)
                                {
                                    tab.StockDataCollection[i].updateMarketData();
                                }
                                tab.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                    }
                    else if (displayRowBegin < oldDisplayRowBegin)
                    {
                        for (int i = displayRowBegin - 1; i <= oldDisplayRowBegin; i++)
                        {
                            if (i >= 0 && tab.StockDataCollection.Count > i)
                            {
                                if (tab.StockDataCollection[i].MarketData != null)
                                {
                                    tab.StockDataCollection[i].updateMarketData();
                                }
                                tab.StockDataCollection[i].needFreshFlag = true;
                            }
                        }
                        for (int i = displayRowEnd + 1; i <= oldDisplayRowEnd; i++)
                        {
                            if (i >= 0 && tab.StockDataCollection.Count > i)
                            {
                                tab.StockDataCollection[i].needFreshFlag = false;
                            }
                        }
                    }
                    tab.oldBeginRow = displayRowBegin;
                    tab.oldEndRow = displayRowEnd;
                    GlobalFunctions.logOperation("行情列表滚动后请求行情，开始行：" + tab.oldBeginRow + ";结束行"
                        + tab.oldEndRow + ";总行数：" + tab.StockDataCollection.Count + ";交易所：" + tab.exchangeNo);
                    sendMarketDataRequestMessage();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion
        #region Common

        /// <summary>
        /// Each tick sends at most one request and only if one was asked for since the last tick;
        /// clearing the flag before sending lets new asks made during the send wait for the next
        /// tick.
        /// </summary>
        private void timer_TaskRequestMarket(object sender, EventArgs e)
        {
            try
            {
                if (needRequestMarket)
                {
                    needRequestMarket = false;
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates and starts the shared timer only on the first call; later calls do nothing, so
        /// repeated initFormData calls do not add ticks.
        /// </summary>
        public void TaskRequestMarket()
        {
            try
            {
                if (timer_RequestMarket == null)
                {
                    timer_RequestMarket = new System.Windows.Forms.Timer();
                    timer_RequestMarket.Interval = this.RequestMarketStep;
                    timer_RequestMarket.Enabled = true;
                    timer_RequestMarket.Tick += new System.EventHandler(this.timer_TaskRequestMarket);
                    timer_RequestMarket.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Only marks a request as wanted; sending happens on the next timer tick, and only after
        /// TaskRequestMarket has created the timer.
        /// </summary>
        public void sendMarketDataRequestMessage()
        {
            try
            {
                needRequestMarket = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// True while sendMarketDataRequestMessageReal is building and sending a request; the 2014
        /// branch of SendInfoToFrom skips its regeneration while it is set.
        /// </summary>
        bool isSendingMarketDataRequest = false;
        
        /// <summary>
        /// Builds a MARKET01 request marked "+T", regenerates the current tab's request data, and
        /// sends it as TYPE_SEND_MESSAGE_AskMarket, then logs it. It does nothing while a load is
        /// in progress, and nothing is sent when InfoHandler has no subscriber.
        /// </summary>
        public void sendMarketDataRequestMessageReal()
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                isSendingMarketDataRequest = true;
                NetInfo netObj = new NetInfo();
                netObj.code = CommandCode.MARKET01;
                generateMarketRequestStringByExchangeNo(exchangeNo);

                //开市后可以请求昨日的行情
                netObj.todayCanUse = "+T";

                if (InfoHandler != null)
                {

                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                    infoData.Info = netObj;
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalFunctions.logSended(netObj.MyToString());
                }
                isSendingMarketDataRequest = false;
            }catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 进入分时界面设置跳转时 Begin 行与 End 行 两个次数
        /// </summary>
        /// <param name="exchangeNo"></param>
        private void generateMarketRequestStringByExchangeNo(string exchangeNo,int selectedRowIndex = -1,StockInfo selectedDataInfo= null)
        {
            // Passes the DataGridInfo of the given tab, which may be null, and the optional
            // selected stock to GlobalFunctions.generateMarketRequestStringByDataGridInfo.
            try
            {
                DataGridInfo data = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                GlobalFunctions.generateMarketRequestStringByDataGridInfo(data, selectedDataInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Colors the price columns from the StockInfo's Color_* properties and copies the color
        /// into SelectionForeColor, so a selected row keeps its colors instead of using the
        /// highlight color. upDown and upDownPercent share Color_upDown.
        /// </summary>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A row index at or past Rows.Count is skipped, so formatting requested while rows
                // are being removed does not look up a row that no longer exists.
                if (e == null || e.RowIndex >= this.dataGrid_HangQing.Rows.Count)
                {
                    return;
                }
                string columnName = this.dataGrid_HangQing.Columns[e.ColumnIndex].Name;
                StockInfo info = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                if (columnName == "currPrice")
                {
                    e.CellStyle.ForeColor = info.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "buyPrice")
                {
                    e.CellStyle.ForeColor = info.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "salePrice")
                {
                    e.CellStyle.ForeColor = info.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "high")
                {
                    e.CellStyle.ForeColor = info.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "low")
                {
                    e.CellStyle.ForeColor = info.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "open")
                {
                    e.CellStyle.ForeColor = info.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "close")
                {
                    e.CellStyle.ForeColor = info.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDown")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "upDownPercent")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "nominalPrice")
                {
                    e.CellStyle.ForeColor = info.Color_nominalPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                // Applies to every column of the row: when currPrice is "—" and its color is none
                // of the buy, sell or default row colors, the cell is drawn in the default row
                // color.
                if (info.currPrice == "—" && info.Color_currPrice != GlobalValues.buyForeColor
                    && info.Color_currPrice != GlobalValues.saleForeColor && info.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the minute chart for a real row with a non-empty code, and only when
        /// common_OpenPicMinute equals "1"; with any other value doMouseClick opens it instead.
        /// </summary>
        private void DataGrid_HangQing_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) != "1")
                {
                    return;
                }
                GlobalFunctions.logOperation("自选行情窗体双击一条行情数据操作DataGrid_HangQing_CellMouseDoubleClick");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null)
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            this.toolStripMenuItem_PicMinute_Click(null, null);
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

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Saves the column layout to the same file choice as initDataGridView, records the
        /// selected tab's Text under FormTab/MarketSelfTab, which initTabControl_HangQing reads on
        /// the next start, clears the global references to this form and unregisters it by AddKey.
        /// </summary>
        private void FormMarketSelfList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体关闭窗体操作");

                string conlumnFileName = "";

                if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    conlumnFileName = GlobalValues.ColumnDisplayFile_HangQing_SelfFutures;
                }
                else if (!GlobalValues.CanUseFuturesOutFlag && (GlobalValues.CanUseStockHKAMFlag|| GlobalValues.CanUseStockCNFlag))
                {
                    conlumnFileName = GlobalValues.ColumnDisplayFile_HangQing_SelfStock;
                }
                else
                {
                    conlumnFileName = GlobalValues.ColumnDisplayFile_HangQing_SelfDefine;
                }

                string fileName = "";
                // The global list reference and active market key are cleared before saving, so
                // other code stops using this form even if a save step below throws.
                GlobalValues.FormMarketSelfList=null;
                GlobalValues.activedMarketFormKey = -1;

                
                fileName = GlobalFunctions.GetConfigFileOrDefaultFile(conlumnFileName);

                GlobalFunctions.SavehangqingheadInfo(dataGrid_HangQing, fileName, conlumnFileName);

                GlobalFunctions.updateDictionaryValue("FormTab", "MarketSelfTab", this.tabControl_HangQing.SelectedTab.Text,
                    GlobalValues.SelfParamSetConfig, true);

                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送拖拽行情信息
        /// </summary>
        private void dataGrid_HangQing_MouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Starts a row drag once the left button is held and the pointer has moved more than
            // 10 pixels on either axis from the point stored in dataGrid_HangQing_CellMouseDown.
            // For example, a press at (50,10) and a move to (50,25) differ by 15 on Y and start
            // the drag. The dragged row is kept in currSelectedRow for dataGrid_HangQing_DragDrop
            // and in GlobalValues.dragData for other targets.
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                if (e.Button == MouseButtons.Left)
                {
                    if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0
                        && e.Clicks < 2)
                    {
                        if (Math.Abs(mouseDownPosition.X - e.X) > 10 || Math.Abs(mouseDownPosition.Y - e.Y) > 10)
                        {
                            GlobalValues.dragData=(StockInfo)this.dataGrid_HangQing.SelectedRows[0].DataBoundItem;
                            this.currSelectedRow = this.dataGrid_HangQing.SelectedRows[0];
                            this.dataGrid_HangQing.AllowDrop = true;
                            this.dataGrid_HangQing.DoDragDrop(this.dataGrid_HangQing.SelectedRows[0], DragDropEffects.Move);
                        }
                    }
                }
            }catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 多窗口同步

        /// <summary>
        /// Broadcasts this form's key as Common_SynchroForm when linking is on; needSynForm is
        /// false during the broadcast so receivers do not broadcast back, and the catch restores it
        /// as well.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(infoData));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }
        /// <summary>
        /// With ten levels on, the five-level item is hidden and unchecked, the grid takes the
        /// form's width, and Common_Send_ViewTenMarket is sent with "0"; with ten levels off the
        /// same message is sent with "1".
        /// </summary>
        public void showFiveMarket()
        {
            try
            {
                if (GlobalValues.showTenMarket)
                {
                    toolStripMenuItem_ViewFiveMarket.Visible = false;
                    toolStripMenuItem_ViewFiveMarket.Checked = false;
                    this.dataGrid_HangQing.Width = this.Width;

                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.Info = "0";
                        infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this, new InfoEvent(infoData));
                    }

                }
                else
                {
                    if (InfoHandler != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.Info = "1";
                        infoData.InfoType = InfoType.Common_Send_ViewTenMarket;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 窗体激活时更新一次所有的行情--切换到当前tab页需要刷新行情
        /// </summary>
        public void WindowActived()
        {
            // Runs when this list becomes the active window. It registers the grid and its data as
            // the active market list, clears the global stock if the list is empty, syncs the menu
            // checks, recomputes the refresh window, which requests quotes, broadcasts the form
            // sync and lays out the header controls.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // The grid is registered as GlobalValues.MarketGridView even when the floating
                // check below returns early.
                GlobalValues.MarketGridView = this.dataGrid_HangQing;

                // A floating window that is neither its pane's active content nor activated stops
                // here, so it does not take over the active market list.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                GlobalValues.activedMarketFormKey = GetFromKey();
                GlobalValues.activedMarketList = this.dataGrid_HangQing.DataSource as BindingCollection<StockInfo>;

                // An empty or unbound list leaves other windows without a stock, so the clear
                // message is sent with this form's key.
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
                toolStripMenuItem_ViewTenMarket.Checked = GlobalValues.showTenMarket;


                //查看持仓状态
                toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;

                GlobalFunctions.logOperation("自选行情列表窗体激活后请求行情。");
                this.initMarketTabDisplayRows();
                this.SynchroForm();

                //重置 合约定义 的位置
                int start = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) + 20 + this.switchMarketMenu1.Width;
                // The option button is placed 20 pixels after the tab headers plus the switch menu
                // width; for example, headers of 150 and a 106-pixel menu put it at X 276.
                this.button_selectOption.Location = new Point(start, this.button_selectOption.Location.Y);

                
                // 计算itemWidth
                int itemWidth = this.panel_tabControl_HangQing.Width - this.button_selfmarket.Width - 45;

                start = this.switchMarketMenu1.Width + GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing);

                if (GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) >= itemWidth)
                {
                    this.tabControl_HangQing.Width = itemWidth + 5;
                }
                else
                {
                    this.tabControl_HangQing.Width = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) + 3;
                }


                //重置 button_selfmarket 的位置
                this.button_selfmarket.Location = new Point(
                    this.tabControl_HangQing.Location.X + this.tabControl_HangQing.Width + 38,
                    this.button_selectOption.Location.Y);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Exceptions raised during base message processing are logged instead of propagating out
        /// of the message loop.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMarketSelfList_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体激活窗体操作");
                // Only marks this form as the active market form; WindowActived does the list and
                // quote work.
                GlobalValues.activedMarketFormKey = GetFromKey();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Enter and F6 both ask for the minute chart, and returning true keeps the key from the
        /// grid, where Enter would move the selection down a row; all other keys take the default
        /// path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return || keyData == Keys.F6)
            {
                try
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    this.InfoHandler(this, new InfoEvent(infoData));
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void FormMarketSelfList_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView_Market_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The menu item is created in initContentMenu on Load, so calls before Load find it null
        /// and are skipped.
        /// </summary>
        public void viewTenMarket(bool isFlag)
        {
            try
            {
                if (toolStripMenuItem_ViewTenMarket != null)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = isFlag;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A click on the sell-side depth grid is passed on with "Buy" and one on the buy side with
        /// "Sale", so fiveMarketInfo gives the order the opposite direction of the clicked level.
        /// </summary>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体五档行情卖点击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体五档行情卖双击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体五档行情买点击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自选行情窗体五档行情买双击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketInfo(int currRowIndex, string buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                // A row is ignored only when both price and quantity are empty or "—"; for
                // example, a price of "—" with quantity "5" still goes on.
                PopupInfo info = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                if (string.IsNullOrEmpty(info.price) || info.price == "—")
                {
                    if (string.IsNullOrEmpty(info.quantity) || info.quantity == "—")
                    {
                        return;
                    }
                }
                // "Buy" gives BuyOrSale 0; every other flag, "Sale" included, gives 1.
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
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passes a clicked depth level straight to the open order form that matches the selected
        /// stock's MarketType, choosing between two sets of form keys by
        /// GlobalValues.useNewTradeFlag. Other market types leave formKey at -1, and nothing is
        /// sent when the form is not open. For example, a FuturesOut stock with the new-trade flag
        /// set goes to form 1003 as InfoType 1154.
        /// </summary>
        public void sendFiveStockInfo(PopupInfo info)
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                StockInfo stock = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                //找到对应的下单窗体
                int formKey = -1;
                if (GlobalValues.useNewTradeFlag)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        formKey = 1002;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        formKey = 1003;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        formKey = 1010;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        formKey = 1015;
                    }
                }
                else
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        formKey = 1022;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        formKey = 1020;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        formKey = 1023;
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        formKey = 1021;
                    }
                }
                // Delivered through the form's SendInfoToFrom, not through InfoHandler, so only
                // that order form receives it.
                if (formKey > 0 && GlobalFunctions.FormIsExist(formKey))
                {
                    FormInterface form = GlobalFunctions.getFormByFormKey(formKey);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 1154;
                    infoData.Info = info;
                    form.SendInfoToFrom(infoData);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestMarket()
        {
            try
            {
                // Recomputes the refresh window, which also sends a quote request at once.
                initMarketTabDisplayRows();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void switchMarketMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler != null)
            {
                InfoData tmpData = new InfoData();
                // The switch menu itself is sent as Info, so receivers can read which item was
                // chosen.
                tmpData.Info = sender;
                tmpData.InfoType = InfoType.Common_SwitchSynchroForm;
                InfoHandler(this, new InfoEvent(tmpData));
            }
        }

        /// <summary>
        /// The row being dragged, set in dataGrid_HangQing_MouseMove and read in
        /// dataGrid_HangQing_DragDrop to find the moved item by code.
        /// </summary>
        DataGridViewRow currSelectedRow = null;
        /// <summary>
        /// Cell-relative point of the last mouse-down; the 10-pixel drag threshold is measured from
        /// it.
        /// </summary>
        Point mouseDownPosition = new Point(0, 0);

        /// <summary>
        /// Moves the dragged row to where it was dropped. The move is first done on the grid's
        /// bound list and the moved row is reselected; then the tab's .cfg file is read into a new
        /// DataGridInfo, the same move is done on that order, and the file is rewritten. Lists of
        /// fewer than two rows are not reordered.
        /// </summary>
        private void dataGrid_HangQing_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //没有足够的行数时不能拖
                if (this.dataGrid_HangQing.Rows.Count < 2)
                {
                    return;
                }
                // Index of the last visible row: first displayed row + displayed rows - 1; a drop
                // below it counts as a drop on that row.
                int lastRowIndex = this.dataGrid_HangQing.FirstDisplayedScrollingRowIndex - 1 + this.dataGrid_HangQing.DisplayedRowCount(true);

                Rectangle clientArea = this.dataGrid_HangQing.RectangleToScreen(new Rectangle(0, 0, this.dataGrid_HangQing.Width, this.dataGrid_HangQing.ColumnHeadersHeight));

                Rectangle rect = this.dataGrid_HangQing.RectangleToScreen(this.dataGrid_HangQing.GetRowDisplayRectangle(lastRowIndex, false));
                Point p = new Point();
                p.X = e.X;
                p.Y = e.Y;
                // DragEventArgs coordinates are screen coordinates, so the header rectangle and
                // the rows are converted to screen space first. A drop on the header is moved to
                // the first row's top-left corner, which counts as its upper half.
                if (clientArea.Contains(e.X, e.Y))
                {
                    Rectangle firstRectAngle = this.dataGrid_HangQing.GetRowDisplayRectangle(0, false);
                    Rectangle firstRect = this.dataGrid_HangQing.RectangleToScreen(firstRectAngle);
                    p.X = firstRect.X;
                    p.Y = firstRect.Y;
                }
                else if (e.Y > rect.Y + rect.Height)
                {//如果鼠标在末行的表格数据区里，则认为拖到最下面，否则为移到指定好的位置
                    Rectangle lastRectAngle = this.dataGrid_HangQing.GetRowDisplayRectangle(lastRowIndex, false);
                    Rectangle lastRect = this.dataGrid_HangQing.RectangleToScreen(lastRectAngle);
                    p.X = lastRect.X;
                    // A drop below the last visible row is moved 2 pixels above that row's bottom
                    // edge, which counts as its lower half, so the item lands after it.
                    p.Y = lastRect.Y + lastRect.Height - 2;
                }
                for (int i = 0; i < this.dataGrid_HangQing.RowCount; ++i)
                {
                    Rectangle recRowAgle = this.dataGrid_HangQing.GetRowDisplayRectangle(i, false);
                    Rectangle recRow = this.dataGrid_HangQing.RectangleToScreen(recRowAgle);

                    if (recRow.Contains(p.X, p.Y))
                    {
                        BindingList<StockInfo> stocks = this.dataGrid_HangQing.DataSource as BindingList<StockInfo>;
                        StockInfo item = null;
                        int currSelectedIndex = -1;
                        for (int j = 0; j < stocks.Count; j++)
                        {
                            if (stocks[j].code == (this.currSelectedRow.DataBoundItem as StockInfo).code)
                            {
                                item = stocks[j];
                                currSelectedIndex = j;
                                break;
                            }
                        }
                        // Dropping a row onto itself changes nothing and ends the search.
                        if (i == currSelectedIndex)
                        {
                            break;
                        }

                        // Lower half places the item after the target, upper half before it.
                        // Removing first shifts later indexes down by one, which is why the insert
                        // index depends on direction. Moving index 2 onto the lower half of row 5
                        // gives RemoveAt(2), Insert(5); onto the lower half of row 1 it gives
                        // RemoveAt(2), Insert(2). Moving onto the upper half of row 5 gives
                        // Insert(4), and onto the upper half of row 1 gives Insert(1).
                        if (p.Y - recRow.Y >= recRow.Height / 2)//移到了行下半部分
                        {
                            //之前为最后一行以外的地方
                            if (i < this.dataGrid_HangQing.RowCount - 1)
                            {
                                if (i > currSelectedIndex)
                                {
                                    stocks.RemoveAt(currSelectedIndex);
                                    stocks.Insert(i, item);
                                }
                                else
                                {
                                    stocks.RemoveAt(currSelectedIndex);
                                    stocks.Insert(i + 1, item);
                                }
                            }
                            //这里无法在this.dataGrid_HangQing本身的table直接做操作，so采取此方法先执行上面的移动方法然后再移回去（下同）
                            else
                            {
                                // A lower-half drop on the last row appends the item; the target
                                // cannot be above the dragged row in this case.
                                if (i > currSelectedIndex)
                                {
                                    stocks.RemoveAt(currSelectedIndex);
                                    stocks.Add(item);
                                }
                            }
                        }
                        else
                        {//移到了行上半部分
                            if (i > currSelectedIndex)
                            {
                                stocks.RemoveAt(currSelectedIndex);
                                stocks.Insert(i - 1, item);
                            }
                            else
                            {
                                stocks.RemoveAt(currSelectedIndex);
                                stocks.Insert(i, item);
                            }
                        }

                        // Reselects the moved item, now at its new index; this raises
                        // SelectionChanged like any other selection change.
                        for (int j = 0; j < this.dataGrid_HangQing.RowCount; j++)
                        {
                            if ((this.dataGrid_HangQing.Rows[j].DataBoundItem as StockInfo) == item)
                            {
                                this.dataGrid_HangQing.Rows[j].Selected = true;
                                break;
                            }
                        }
                        BindingList<StockInfo> newList = new BindingList<StockInfo>();
                        DataGridInfo tab = new DataGridInfo();
                        // The move is replayed on the order stored in the file, not on the grid
                        // list, and that order is what gets written back.
                        tab.setDataByFileSelfDefine(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + this.exchangeNo + ".cfg");

                        // tagIndex is where the dragged code sits in the file and stays at the
                        // grid index if the code is not found; currSelectedIndex2 is where the
                        // code now shown at grid row i sits in the file.
                        int currSelectedIndex2 = -1, tagIndex = currSelectedIndex;
                        for (int j = 0; j < tab.StockDataCollection.Count; j++)
                        {
                            var vNewSetStockValue = tab.StockDataCollection[j];
                            if (vNewSetStockValue.code == item.code)
                            {
                                tagIndex = j;
                            }
                            if (vNewSetStockValue.code == (this.dataGrid_HangQing.Rows[i].DataBoundItem as StockInfo).code)
                            {
                                currSelectedIndex2 = j;
                            }
                        }
                        if (p.Y - recRow.Y >= recRow.Height / 2)//移到了行下半部分
                        {
                            //之前为最后一行以外的地方
                            if (currSelectedIndex2 < tab.StockDataCollection.Count - 1)
                            {
                                if (currSelectedIndex2 > tagIndex)
                                {
                                    tab.StockDataCollection.RemoveAt(tagIndex);
                                    tab.StockDataCollection.Insert(currSelectedIndex2, item);
                                }
                                else
                                {
                                    tab.StockDataCollection.RemoveAt(tagIndex);
                                    tab.StockDataCollection.Insert(currSelectedIndex2 + 1, item);
                                }
                            }
                            else
                            {
                                if (currSelectedIndex2 > tagIndex)
                                {
                                    tab.StockDataCollection.RemoveAt(tagIndex);
                                    tab.StockDataCollection.Add(item);
                                }
                            }
                        }
                        else
                        {//移到了行上半部分
                            if (currSelectedIndex2 > tagIndex)
                            {
                                tab.StockDataCollection.RemoveAt(tagIndex);
                                tab.StockDataCollection.Insert(currSelectedIndex2 - 1, item);
                            }
                            else
                            {
                                tab.StockDataCollection.RemoveAt(tagIndex);
                                tab.StockDataCollection.Insert(currSelectedIndex2, item);
                            }
                        }

                        // Each line is exchange@code@name@type, with type 1 to 5 for HK stock, CN
                        // stock, AM stock, futures-out and futures-inner; any other type gives an
                        // empty line. Items are written from the last to the first, and the save
                        // runs after every line, so the final call carries the full list.
                        List<string> contractInfo = new List<string>();
                        if (tab.StockDataCollection.Count > 0)
                        {
                            for (int j = tab.StockDataCollection.Count - 1; j >= 0; j--)
                            {
                                StockInfo info = tab.StockDataCollection[j];
                                string line = "";
                                if (info.MarketType == GlobalConstants.MarketType_StockHK)
                                {
                                    line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "1";
                                }
                                else if (info.MarketType == GlobalConstants.MarketType_StockCN)
                                {
                                    line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "2";
                                }
                                else if (info.MarketType == GlobalConstants.MarketType_StockAM)
                                {
                                    line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "3";
                                }
                                else if (info.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "4";
                                }
                                else if (info.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "5";
                                }

                                contractInfo.Add(line);

                                GlobalFunctions.SaveAddSelfDefineDetail(contractInfo, this.exchangeNo);

                            }
                        }
                        // Only the row under the drop point is handled; the row search stops here.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HangQing_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any drag entering the grid is accepted as a move, whatever data it carries.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_SelectOption_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体选择期权操作");
                // The option picker gets this form as marketList, through which addOneStock and
                // saveSelectOptionData are public.
                FormSelectOption FormSelectOptionWin = new FormSelectOption();
                FormSelectOptionWin.marketList = this;
                FormSelectOptionWin.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Adds the stock to the current tab's collection in memory only, unless one with the same
        /// code and MarketType is already there; saveSelectOptionData writes the collection to the
        /// file.
        /// </summary>
        public void addOneStock(StockInfo stock)
        {
            try
            {
                if (stock != null)
                {
                    DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    if (tab != null)
                    {
                        if (tab.StockDataCollection.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                        {
                            tab.StockDataCollection.Add(stock);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Writes the current tab's collection to its list file in the same exchange@code@name@type
        /// format as the drag-drop code, last item first; an empty collection saves an empty list.
        /// </summary>
        public void saveSelectOptionData()
        {
            try
            {
                DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                if (tab != null)
                {
                    List<string> contractInfo = new List<string>();
                    if (tab.StockDataCollection.Count > 0)
                    {
                        for (int j = tab.StockDataCollection.Count - 1; j >= 0; j--)
                        {
                            StockInfo info = tab.StockDataCollection[j];
                            string line = "";
                            if (info.MarketType == GlobalConstants.MarketType_StockHK)
                            {
                                line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "1";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_StockCN)
                            {
                                line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "2";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_StockAM)
                            {
                                line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "3";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_FuturesOut)
                            {
                                line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "4";
                            }
                            else if (info.MarketType == GlobalConstants.MarketType_FuturesInner)
                            {
                                line = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@" + "5";
                            }
                            contractInfo.Add(line);
                            GlobalFunctions.SaveAddSelfDefineDetail(contractInfo, this.exchangeNo);

                        }
                    }
                    else
                    {
                        GlobalFunctions.SaveAddSelfDefineDetail(contractInfo, this.exchangeNo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HangQing_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Stored before the pending-click check, so drag distance is measured from the
                // latest press even when that press is otherwise ignored.
                mouseDownPosition = new Point(e.X, e.Y);

                //行情订阅状态会发生错误
                if (needDoMarketMouseClick)
                {
                    return;
                }
                GlobalFunctions.logOperation("自选行情窗体单击一条行情数据操作dataGrid_HangQing_CellMouseDown");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    StockInfo info = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (info != null)
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            // Records for other code whether the press was on a bid or an ask
                            // column, using the codes 1 and 2 from the comment above, and 0 for
                            // any other column.
                            GlobalValues.currMouseDoubleClickFlag = true;
                            //0 其他 1 申买 2申卖
                            if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyPrice" || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "buyNumber")
                            {
                                GlobalValues.currMouseClickBuySale = 1;
                            }
                            else if (this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "salePrice" || this.dataGrid_HangQing.Columns[e.ColumnIndex].Name == "saleNumber")
                            {
                                GlobalValues.currMouseClickBuySale = 2;
                            }
                            else
                            {
                                GlobalValues.currMouseClickBuySale = 0;
                            }


                            if (!needDoMarketMouseClick)
                            {
                                GlobalFunctions.logOperation("鼠标单击行情数据！");
                                needDoMarketMouseClick = true;
                                // The task runs on a pool thread and at once marshals back with
                                // Invoke, which cannot run until the UI thread finishes this
                                // handler and the selection change the click causes. So
                                // doMouseClick sees the row the click selected, and
                                // SelectionChanged, seeing needDoMarketMouseClick set, leaves the
                                // work to it.
                                Task task = new Task(() =>
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        if (!needDoMarketMouseDBClick)
                                        {
                                            doMouseClick(null, null);
                                        }
                                        else
                                        {
                                            needDoMarketMouseDBClick = false;
                                        }

                                    }));

                                });
                                task.Start();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 按K盘码顺序切换到品种
        /// </summary>
        /// <param name="marketType"></param>
        /// <returns></returns>
        public bool ExistedStockType(int marketType)
        {
            // Selects the first row of the current tab whose MarketType fits the group: 0
            // futures-out, 1 futures-inner, 2 HK/AM/KRX stocks, 3 CN stocks. For group 0 the first
            // item whose jiaoyisuo is not "NY-INE" is preferred. Selection runs on the UI thread
            // through Invoke and the quote request goes through the timer. Other values or no
            // match return false.
            StockInfo stockInfo = new StockInfo();
            string[] typeRank = null;

            if (marketType == 0)
            {
                typeRank = new string[] { GlobalConstants.MarketType_FuturesOut };
            }
            else if (marketType == 1)
            {
                typeRank = new string[] { GlobalConstants.MarketType_FuturesInner };
            }
            else if (marketType == 2)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockHK,
                                          GlobalConstants.MarketType_StockAM,
                                          GlobalConstants.MarketType_KRX };
            }
            else if (marketType == 3)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockCN };
            }
            if (typeRank == null)
            {
                return false;
            }
            List<StockInfo> stocksOfType = ExistedStockTypeInRank(typeRank, false);
            if (stocksOfType == null || stocksOfType.Count == 0)
            {
                return false;
            }
            StockInfo curStock = stocksOfType[0];
            if (marketType == 0)
            {
                curStock = stocksOfType.FirstOrDefault(x => x.jiaoyisuo != "NY-INE");
                if (curStock == null)
                {
                    curStock = stocksOfType[0];
                }
            }
            this.Invoke(new Action(() => { SelectMarketByStockInfo(curStock); }));
            sendMarketDataRequestMessage();
            return true;
        }

        /// <summary>
        /// 按tab顺序切换到品种
        /// </summary>
        /// <param name="selectedTabType"></param>
        /// <returns></returns>
        public bool ExistedStockTypeByTab(int selectedTabType)
        {
            // Maps a tab type to market types: 0 HK/AM/KRX, 1 HK, 2 and 9 futures-out, 3 CN, 4
            // futures-inner, 5 AM, 7 spot, 8 KRX; any other value returns false. isCheckExchange
            // stays false, so matching is always by MarketType and the first matching row of the
            // current tab is selected.
            StockInfo stockInfo = new StockInfo();
            string[] typeRank = null;
            bool isCheckExchange = false;
            if (selectedTabType == 0)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockHK,
                                          GlobalConstants.MarketType_StockAM,
                                          GlobalConstants.MarketType_KRX };
            }
            else if (selectedTabType == 1)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockHK };
            }
            else if (selectedTabType == 2 || selectedTabType == 9)
            {
                typeRank = new string[] { GlobalConstants.MarketType_FuturesOut };
            }
            else if (selectedTabType == 3)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockCN };
            }
            else if (selectedTabType == 4)
            {
                typeRank = new string[] { GlobalConstants.MarketType_FuturesInner };
            }
            else if (selectedTabType == 5)
            {
                typeRank = new string[] { GlobalConstants.MarketType_StockAM };
            }
            //现金黄金
            else if (selectedTabType == 7)
            {
                typeRank = new string[] { GlobalConstants.MarketType_Spot };
            }
            else if (selectedTabType == 8)
            {
                //韩交所
                typeRank = new string[] { GlobalConstants.MarketType_KRX };
            }
            if (typeRank == null)
            {
                return false;
            }
            List<StockInfo> result = ExistedStockTypeInRank(typeRank, isCheckExchange);
            if (result == null || result.Count == 0)
            {
                return false;
            }
            this.Invoke(new Action(() => { SelectMarketByStockInfo(result[0]); }));

            sendMarketDataRequestMessage();
            return true;
        }

        /// <summary>
        /// 在自选列表中找到特定交易所的品种
        /// 如果有，返回选中的该品种；如果找不到，返回空列表
        /// </summary>
        /// <param name="marketRank"></param>
        /// <returns></returns>
        private List<StockInfo> ExistedStockTypeInRank(string[] marketRank, bool isCheckExchange = false)
        {
            // Searches only the current tab and keeps its row order, not the order of marketRank.
            // For example, rank {HK, AM, KRX} over rows [AM stock, HK stock] returns [AM, HK], so
            // callers that take item 0 select the AM stock.
            List<StockInfo> rtnList = new List<StockInfo>();
            if (marketRank == null)
            {
                return rtnList;
            }

            string exchangeNo = this.exchangeNo;

            //当前选中的页
            DataGridInfo tab = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == exchangeNo);

            if (tab != null && tab.StockDataCollection.Count > 0)
            {
                foreach (StockInfo item in tab.StockDataCollection)
                {
                    if (!isCheckExchange)
                    {
                        if (marketRank.Contains(item.MarketType))
                        {
                            rtnList.Add(item);
                        }
                    }
                    else
                    {
                        if (marketRank.Contains(item.jiaoyisuo))
                        {
                            rtnList.Add(item);
                        }
                    }
                }
            }
            return rtnList;
        }

        private void FormMarketSelfList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys also change the grid's selection; the scrollChangeFlag guard and the
        /// reference check in doMarketSelcetChanged keep this extra call from broadcasting the same
        /// stock twice.
        /// </summary>
        private void FormMarketSelfList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                doMarketSelcetChanged(null, null);
            }
        }

        private void button_selfmarket_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the list-management dialog modally.
                FormSelfDefineManage form = new FormSelfDefineManage();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_tabControl_HangQing_SizeChanged(object sender, EventArgs e)
        {
            // Same width rule as initTabControl_HangQing: the tab strip is never wider than the
            // panel less the button and 45 pixels, and the manage button follows it 38 pixels to
            // the right.
            int itemWidth = this.panel_tabControl_HangQing.Width - this.button_selfmarket.Width - 45;
            int usedWidth = this.switchMarketMenu1.Width;
            //获取tabpage 的宽度
            int tabPageWidth = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing);
            if (GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) >= itemWidth)
            {
                this.tabControl_HangQing.Width = itemWidth + 5;
            }
            else
            {
                this.tabControl_HangQing.Width = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HangQing) + 3;
            }
            this.button_selfmarket.Location = new Point(this.tabControl_HangQing.Location.X + this.tabControl_HangQing.Width + 38,this.button_selectOption.Location.Y);
        }

        #region 查看持仓
        /// <summary>
        /// 显示持仓
        /// </summary>
        private void toolStripMenuItem_ShowHoldInfo_Click(object sender, EventArgs e)
        {
            // Only sets the static flag; the panel, splitter and menu check change in
            // ShowHoldInfo_StatusChanged.
            try
            {
                GlobalFunctions.logOperation("自选行情窗体右键菜单是否显示持仓表示操作");
                if (toolStripMenuItem_ViewHoldInfo.Checked)
                {
                    //展现持仓信息的逻辑放到行情页面  
                    ZDHoldInfoControl.IsShow = true;
                }
                else
                {
                    ZDHoldInfoControl.IsShow = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the hold panel, its splitter and the menu check in line with the static
        /// ZDHoldInfoControl.IsShow whenever the control reports a status change.
        /// </summary>
        private void ShowHoldInfo_StatusChanged(object sender, EventArgs e)
        {
            pnlHold.Visible = ZDHoldInfoControl.IsShow;
            splitter1.Visible = ZDHoldInfoControl.IsShow;
            toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;
        }
        #endregion



        /// <summary>
        /// Entry point of SynchroMarketInterface: reruns the selection handling so the current row
        /// is synced again, with any exception logged.
        /// </summary>
        public void DoSynchroMarket()
        {
            try
            {
                doMarketSelcetChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
