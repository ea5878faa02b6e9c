/*
 * Shows two market-quote grids and a news and IPO panel inside a docked form. The grids are bound
 * to collections in GlobalValues.hangqingInfoListStockHK, looked up by exchange key: "HKEX" for
 * dataGrid_HangQing, and "WLNXZ" or GlobalValues.StockHKWLNXZCode for dataGrid_NXZ. Messages
 * pushed through SendInfoToFrom restyle the grids, rebuild the data, or move the selection to a
 * stock, switching tabs when needed. On load a NewsClient is created from the news server settings
 * in the config, and the steps run in order: connect, then log in, then query four news
 * categories. The exchangeNo field chooses the data collection and the grid that these methods
 * work on.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Registrator;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraEditors;
using DevExpress.Accessibility;
using NewsLib;

namespace FenneLio
{
    public partial class FormStockHKList : DummyDoc, FormInterface
    {
        #region 右键相关 右键菜单
        private ToolStripMenuItem toolStripMenuItem_ViewFiveMarket;
        private ToolStripMenuItem toolStripMenuItem_ViewTenMarket;
        private ToolStripMenuItem toolStripMenuItem_AddSelfDefine;//添加个人分类
        private ToolStripMenuItem toolStripMenuItem_SetColumnHead;//设置表头

        //颜色选择菜单
        private ToolStripMenuItem toolStripMenuItem_SetStyle;// 风格形式切换(改为颜色切换),下面有各类型颜色切换入口
        private ToolStripMenuItem toolStripMenuItem_StyleHei;// 黑 系统默认
        private ToolStripMenuItem toolStripMenuItem_StyleBai;// 白 客户定义风格1
        private ToolStripMenuItem toolStripMenuItem_StyleLv; // 绿 
        private ToolStripMenuItem toolStripMenuItem_StyleHui;// 灰 
        private ToolStripMenuItem toolStripMenuItem_StyleSelf;// 自选

        private ToolStripMenuItem toolStripMenuItem_PicKLine;//画图--K线图
        private ToolStripMenuItem toolStripMenuItem_PicTicks;//画图--分笔图
        private ToolStripMenuItem toolStripMenuItem_PicMinute;//画图--分时图
        private ToolStripMenuItem toolStripMenuItem_FrushStockMarket;//刷新行情

        private ContextMenuStrip MarketPopMenu;

        //屏幕滚动变化标记，true-可以滚动变化。若为false，则滚动时，不触发行情更新。
        public bool scrollChangeFlag = false;
        //显示区是否需要刷新的标志
        public bool needRequestMarket;

        private System.Windows.Forms.Timer timer_RequestMarket;
        private int RequestMarketStep = 500;

        /// <summary>
        /// Created in FormStockHKList_Load from config values; its connected and login-result
        /// events run the login and then the news queries, so every handler is attached before
        /// Connect is called.
        /// </summary>
        private NewsClient client;

        #endregion

        private int oldHeight;
        private int oldHeightNXZ;
        /// <summary>
        /// Set to "HKEX" in the constructor. It is the key used to look up a DataGridInfo, and
        /// displayStockInfo compares it with GlobalValues.StockHKWLNXZCode to decide which grid to
        /// search.
        /// </summary>
        private string exchangeNo;
        private int ScreenIndex;
        /// <summary>
        /// SendInfoToFrom declares local variables with this same name, so those branches never
        /// read or write this field.
        /// </summary>
        public StockInfo stock;
        private int rowNumMain;
        private int colNumMain;
        private int rowNumSub;
        private int colNumSub;
        private Panel selectedMainPanel;
        private bool mainMenuSizeAdjust;
        private bool onShowingSubMenuFlag;
        private bool needShowSubMenuFlag;
        private Panel panelUpper;
        private Panel selectedSubPanel;
        private System.Windows.Forms.Timer timer_AdjustMenuWidth;
        private IContainer components;
        private Panel panel_T;
        private Panel panel_FiveMarket;
        private DoubleBufferDataGridView dataGrid_HangQing;
        private Panel panel_NXZ;
        private Panel panel_Search;
        private DoubleBufferDataGridView dataGrid_NXZ;
        private TableLayoutPanel tableLayoutPanel_wolunCondition;
        private ComboBox comboBox_commondity;
        private Label label_name;
        private ComboBox comboBox_wolunDate_1;
        private ComboBox comboBox_woluntype_1;
        private Label label_currPrice;
        private Label label_UpDown;
        private Label label_totalNumber;
        private TabControlEx tabControl_HangQing;
        private TabPage tabPage_T;
        private TabPage tabPage_NXZ;
        private Panel panel_plate_sub;
        private Panel panel_plate_main;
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
        private ZDTextBoxBack txt_input;
        private ZDButton zdButton2;
        private ZDButton zdButton1;
        private Button btn_search;
        private Label lbl_input;
        private TabPage tabPage_IPO;
        private DoubleBufferDataGridView dataGrid_IPOInfoList;

        #region  定义背景色
        private Image WinBackImage;
        /// <summary>
        /// Returns the bound item of the first selected row of the main grid, or null when no row
        /// is selected. The direct cast expects every bound item to be a StockInfo.
        /// </summary>
        public StockInfo CurrentMarketInfo
        {
            get
            {
                if (dataGrid_HangQing.SelectedRows.Count > 0)
                    return (StockInfo)dataGrid_HangQing.SelectedRows[0].DataBoundItem;
                return null;
            }
        }
        /// <summary>
        /// The background is repainted only when a different Image reference is assigned; assigning
        /// the same image again does nothing. The constructor gives it GlobalValues.background.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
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
        /// Called from another thread, it uses Invoke, so the caller waits until the UI thread has
        /// applied the background.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            else
                GlobalFunctions.changeFormBackGround(this);
        }
        #endregion

        public string currContractCode = "";//请求行情的合约代码
        public int currSelectedIndex = -1;//用户当前选择行情的行索引
        public int currSelectedContract = -1;//用户当前选择行情的合约编号

        public int columnIndex_currPrice = 5;//行情列索引（动态创建）：最新价
        public int columnIndex_currNumber = 6;//行情列索引（动态创建）：现量
        public int columnIndex_buyPrice = 7;//行情列索引（动态创建）：买入价
        public int columnIndex_buyNumber = 8;//行情列索引（动态创建）：买价量
        public int columnIndex_salePrice = 9;//行情列索引（动态创建）：卖出价
        public int columnIndex_saleNumber = 10;//行情列索引（动态创建）：卖量
        public int columnIndex_upDown = 12;//行情列索引（动态创建）：涨跌
        public int columnIndex_upDownPercent = 13;  //行情列索引（动态创建）：涨跌幅
        public int columnIndex_high = 16;//行情列索引（动态创建）：最高
        public int columnIndex_low = 15;//行情列索引（动态创建）：最低
        public int columnIndex_minReducePrice = 22;//行情列索引（动态创建）：跌停价
        public int columnIndex_maxAddPrice = 21;//行情列索引（动态创建）：涨停价
        public int columnIndex_open = 14;  //行情列索引（动态创建）：今开
        //以上数字对应表头的序号，请注意同步修改

        #region 五档行情
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color	saleColor=Color.Red;
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();    //委托列表
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();     //委托列表
        #endregion

        #region 私有函数
        /// <summary>
        /// Holds -1 until setAddKey stores the value passed in.
        /// </summary>
        public int AddKey = -1;
        private int nameIndex = -1;
        private int codeIndex = -1;
        private int nameIndexNXZ = -1;
        private int codeIndexNXZ = -1;
        #endregion

        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        private int menuHeight = 20;
        private int arrowWidth = 20;

        /// <summary>
        /// InitializeComponent must run first, because every later step touches designer controls.
        /// Language and background are set before the instance is published as
        /// GlobalValues.FormStockHKMarketList. Any exception is logged and not rethrown, so a
        /// failing step still leaves a constructed form with only part of its setup done.
        /// </summary>
        public FormStockHKList()
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;

                GlobalValues.FormStockHKMarketList = this;
                initDataGridView();
                this.ReadFormSetInfo();

                exchangeNo = "HKEX";
                initwolunTab();
                // This sets the TabIndex (tab-order) property of the selected page, not which page
                // is selected. initTabControl_HangQing reads it as a marker: with 1, panel_NXZ is
                // shown until Load sets the marker back to 0.
                tabControl_HangQing.SelectedTab.TabIndex = 1;
                initTabControl_HangQing();
                this.tabControl_HangQing.SelectedIndexChanged += new EventHandler(tabControl_HangQing_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The panel is chosen from SelectedTab.TabIndex. With 0 or 2, panel_T is shown and
        /// panel_NXZ hidden; with any other value, such as 1 from the constructor, the reverse. If
        /// no tab is selected, the resulting exception is logged and neither panel changes.
        /// </summary>
        public void initTabControl_HangQing()
        {
            try
            {
                if (tabControl_HangQing.SelectedTab.TabIndex == 0 || tabControl_HangQing.SelectedTab.TabIndex == 2)
                {
                    panel_NXZ.Visible = false;
                    panel_T.Visible = true;
                }
                else
                {
                    panel_NXZ.Visible = true;
                    panel_T.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// From a non-UI thread the language change is queued with BeginInvoke and the caller
        /// returns at once. changeFormSkinNo, by contrast, waits on Invoke.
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
        /// On the UI thread the global skin is applied first and the grid and tab colours
        /// afterwards, so setFormColor sees the new GlobalValues colours. From other threads the
        /// caller blocks on Invoke of the inherited delegate.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);

                this.setFormColor();
            }
        }
        /// <summary>
        /// The two market grids use setStyle with the second argument true, while the IPO and five
        /// news grids use setSearchListStyle. An exception in any call skips the steps after it and
        /// is only logged.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                tabControl_HangQing.ResetColor();
                dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_NXZ.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_IPOInfoList.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsNOWInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsRUMInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsTAInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsHKInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_NewsRECInfo.setSearchListStyle(GlobalValues.DrabetorGe);
                tabControlEx_NewsType.BackColor = GlobalValues.MainBackColor3;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles messages by their InfoType code. 2006 is filtered against the current contract
        /// code. 1038 rebuilds the data on the UI thread. The order, pending-order, holding, fill
        /// and self-selected messages take a stock code from the payload and select that stock.
        /// 2012 reapplies the grid styles. Any other type is ignored, and all exceptions are
        /// logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == 2006)//行情推送
                {
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(obj.Info as MarketInfo);
                    if (stock == null)
                        return;
                    // Pushes for any contract other than currContractCode are dropped here.
                    if (stock.code != currContractCode)
                        return;
                }
                else if (obj.InfoType == 1038)//Refresh指令刷新整个窗口
                {
                    // Invoke blocks the sender until initFormData and fillwolunData have both
                    // finished on the UI thread, in that order.
                    this.Invoke(new Action(() =>
                    {
                        initFormData(exchangeNo);
                        fillwolunData();
                    }));
                }
                else if (obj.InfoType == InfoType.OrderList_Send_OrderInfo)
                {
                    // 回到行情列表，选中当前的股票
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK((obj.Info as WeiTuoInfo).code);
                    // The payload is cast with as, so a payload of another type gives null, the
                    // property access throws, and the catch logs it. When the code matches no
                    // known stock, nothing is selected.
                    if (stock != null)
                        SelectMarketByStockInfo(stock);

                }
                else if (obj.InfoType == InfoType.GuaDanList_Send_GuaDanInfo)
                {
                    // 回到行情列表，选中当前的股票
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK((obj.Info as GuaDanInfo).code);
                    if (stock != null)
                        SelectMarketByStockInfo(stock);
                }
                else if (obj.InfoType == InfoType.HoldList_Send_HoldInfo)
                {
                    // 回到行情列表，选中当前的股票
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK((obj.Info as HoldInfoDispStockHK).FCommodityNo);
                    if (stock != null)
                        SelectMarketByStockInfo(stock);
                }
                else if (obj.InfoType == InfoType.FillList_Send_FillDetailInfo)
                {
                    // 回到行情列表，选中当前的股票
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK((obj.Info as ChengJiaoDetailInfo).code);
                    if (stock != null)
                        SelectMarketByStockInfo(stock);
                }
                else if (obj.InfoType == InfoType.SelfMarket_Send_StockInfo)
                {
                    StockInfo stock = obj.Info as StockInfo;
                    if (stock != null)
                        SelectMarketByStockInfo(stock);
                }
                else if (obj.InfoType == 2012)     //背景颜色改变
                {
                    // Styles are reapplied to both grids, but only dataGrid_HangQing is refreshed.
                    dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                    dataGrid_NXZ.setStyle(GlobalValues.DrabetorGe, true);
                    GlobalFunctions.refreshDataGrid(dataGrid_HangQing);

                    // The selection colours go to the first selected row of the main grid when tab
                    // 0 is active, and to dataGrid_NXZ for any other tab.
                    if (tabControl_HangQing.SelectedIndex == 0)
                    {
                        if (dataGrid_HangQing.Rows.Count > 0)
                        {
                            dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                            dataGrid_HangQing.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
                        }
                    }
                    else
                    {
                        if (dataGrid_NXZ.Rows.Count > 0)
                        {
                            dataGrid_NXZ.SelectedRows[0].DefaultCellStyle.SelectionBackColor = GlobalValues.rowBackColor_market;
                            dataGrid_NXZ.SelectedRows[0].DefaultCellStyle.SelectionForeColor = GlobalValues.brush_font_data_market;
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
        /// Always the constant 2001, whatever AddKey holds.
        /// </summary>
        public int GetFromKey()
        {
            return 2001;
        }
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        public event InfoEvent.InfoEventHander InfoHandler;

        #region 根据股票代码定位合约 选中合约行
        /// <summary>
        /// Works on dataGrid_NXZ when exchangeNo equals GlobalValues.StockHKWLNXZCode, and on
        /// dataGrid_HangQing otherwise. It selects the first row whose bound stock has the same
        /// code and scrolls it into view through displayDataGridRow. If no code matches, the
        /// selection is left as it was.
        /// </summary>
        private void displayStockInfo(StockInfo stock)
        {
            try
            {
                if (exchangeNo != GlobalValues.StockHKWLNXZCode)
                {
                    StockInfo selStock = dataGrid_HangQing.SelectedRows.Count > 0 ? dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo : null;
                    // The early exit compares the objects with ==, but the scan below compares
                    // codes, so a different StockInfo instance with the same code still runs the
                    // scan and selects that row again.
                    if (selStock != null && selStock == stock)
                        return;

                    foreach (DataGridViewRow row in dataGrid_HangQing.Rows)
                    {
                        StockInfo tmpStock = row.DataBoundItem as StockInfo;
                        // This is a linear scan over every row, and break stops at the first
                        // match. A row whose bound item is not a StockInfo makes this line throw,
                        // which ends up in the catch.
                        if (tmpStock.code == stock.code)
                        {
                            row.Selected = true;
                            GlobalFunctions.displayDataGridRow(dataGrid_HangQing, row.Index);
                            break;
                        }
                    }
                }
                else
                {
                    StockInfo selStock = dataGrid_NXZ.SelectedRows.Count > 0 ? dataGrid_NXZ.SelectedRows[0].DataBoundItem as StockInfo : null;
                    if (selStock != null && selStock == stock)
                        return;

                    foreach (DataGridViewRow row in dataGrid_NXZ.Rows)
                    {
                        StockInfo tmpStock = row.DataBoundItem as StockInfo;
                        if (tmpStock.code == stock.code)
                        {
                            row.Selected = true;
                            GlobalFunctions.displayDataGridRow(dataGrid_NXZ, row.Index);
                            break;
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

        #region 根据合约代码 跳转
        /// <summary>
        /// 根据合约代码 跳转
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="isCurrTab">是否只能在当前tab跳转，true，在当前tab跳转，false，允许跳转到其他行情tab</param>
        public bool SelectMarketByStockInfo(StockInfo stock, bool isCurrTab = false)
        {
            try
            {
                // Returns true only after a row was selected. It returns false for null input,
                // when the code is found nowhere, when isCurrTab blocks a tab switch, or on an
                // exception.
                if (stock == null)
                    return false;

                // The current exchange is checked first. If exchangeNo has no DataGridInfo at all,
                // the method returns false without searching the other tabs.
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);
                if (dataGridInfo != null)
                {
                    StockInfo findStock = dataGridInfo.StockDataCollection.FirstOrDefault(p => p.code == stock.code);
                    if (findStock != null)
                    {
                        displayStockInfo(stock);
                        return true;
                    }
                    else
                    {
                        // Each tab's Tag is mapped to an exchange key: "HKEX" to itself, "WLNXZ"
                        // to GlobalValues.StockHKWLNXZCode, and the plate tag to the page Name.
                        // Any other tag gives "". For example, with exchangeNo "HKEX" and a stock
                        // that is only in the warrant collection, the first lookup fails, the page
                        // tagged "WLNXZ" matches, and that page becomes the selected tab.
                        for (int i = 0; i < tabControl_HangQing.TabPages.Count; i++)
                        {
                            string tmpExchangeNo = "";
                            if (tabControl_HangQing.TabPages[i].Tag.ToString() == "HKEX")
                            {
                                tmpExchangeNo = "HKEX";
                            }
                            else if (tabControl_HangQing.TabPages[i].Tag.ToString() == "WLNXZ")
                            {
                                tmpExchangeNo = GlobalValues.StockHKWLNXZCode;
                            }
                            else if (tabControl_HangQing.TabPages[i].Tag.ToString() == GlobalValues.plateTabPageTagValue)
                            {
                                tmpExchangeNo = tabControl_HangQing.TabPages[i].Name;
                            }

                            DataGridInfo dataGridInfoItem = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == tmpExchangeNo);
                            if (dataGridInfoItem != null)
                            {
                                if (dataGridInfoItem.StockDataCollection.FirstOrDefault(p => p.code == stock.code) != null)
                                {
                                    // With isCurrTab true, a match on a page other than the
                                    // selected one returns false and leaves the tab as it is.
                                    if (isCurrTab && tabControl_HangQing.SelectedTab != tabControl_HangQing.TabPages[i])
                                        return false;
                                    tabControl_HangQing.SelectedTab = tabControl_HangQing.TabPages[i];

                                    displayStockInfo(stock);

                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 加载窗口
        /// <summary>
        /// Sets up the display before the network work: it selects the first commodity, applies the
        /// ten-level setting, shows the five-level panel, and sets the TabIndex marker to 0 so
        /// panel_T is visible. It then adds the plate tab when there is plate data, prepares the
        /// news grids, and finally builds and connects the news client.
        /// </summary>
        private void FormStockHKList_Load(object sender, EventArgs e)
        {
            try
            {
                #region 复合委托
                if (comboBox_commondity.Items.Count > 0)
                {
                    comboBox_commondity.SelectedIndex = 0;
                }
                #endregion
                if (GlobalValues.showTenMarket == true)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = true;
                }
                showFiveMarket();

                tabControl_HangQing.SelectedTab.TabIndex = 0;
                initTabControl_HangQing();
                setCodeNameColumnIndex();
                setCodeNameColumnIndexNXZ();

                //加载板块
                if (GlobalValues.plateDataDicStockHK.Count > 0)
                {
                    // The page's Tag is set to plateTabPageTagValue so that
                    // SelectMarketByStockInfo recognises it, and the page Name "BanKuaiStockHK" is
                    // the exchange key it then looks up.
                    string tabName = GlobalFunctions.getTxtByKey("tabControl_HangQing_tabPage_classification");
                    TabPage tabpatetmp = new TabPage();
                    tabpatetmp.Name = "BanKuaiStockHK";
                    tabpatetmp.Text = tabName;
                    tabpatetmp.Tag = GlobalValues.plateTabPageTagValue;
                    tabpatetmp.Margin = new Padding(0);
                    tabpatetmp.Padding = new Padding(0);
                    tabpatetmp.ForeColor = GlobalValues.MainFontColor;
                    tabControl_HangQing.Controls.Add(tabpatetmp);
                }

                string ipAddress = "";
                string port = "";

                initTabControl();
                initDataGrid();
                bindNewsData();
                //connect server
                if (GlobalValues.IsMoNiFlag == false)
                {
                    // The settings section is chosen as follows. Type "0" uses newsServerTest in
                    // both modes. Any other Type uses newsServer when IsMoNiFlag is false and
                    // newsServerMoNi when it is true. PORT is read as text and turned into a
                    // number with PaseInt.
                    if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")
                    {
                        ipAddress = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                        port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                        client = new NewsClient(ipAddress,GlobalFunctions.PaseInt(port), false);
                    }
                    else
                    {
                        ipAddress = GlobalFunctions.getIniValueFromDic("newsServer", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                        port = GlobalFunctions.getIniValueFromDic("newsServer", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                        client = new NewsClient(ipAddress, GlobalFunctions.PaseInt(port), false);
                    }
                }
                else
                {
                    if (GlobalFunctions.getIniValueFromDic("newsServerType", "Type", GlobalValues.FrontServerNewsStockHKConfig) == "0")
                    {
                        ipAddress = GlobalFunctions.getIniValueFromDic("newsServerTest", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                        port = GlobalFunctions.getIniValueFromDic("newsServerTest", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                        client = new NewsClient(ipAddress, GlobalFunctions.PaseInt(port), false);
                    }
                    else
                    {
                        ipAddress = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "IP", GlobalValues.FrontServerNewsStockHKConfig);
                        port = GlobalFunctions.getIniValueFromDic("newsServerMoNi", "PORT", GlobalValues.FrontServerNewsStockHKConfig);
                        client = new NewsClient(ipAddress, GlobalFunctions.PaseInt(port), false);
                    }
                }

                // All four handlers are attached before Connect, so no connection, login or news
                // event can arrive while a handler is still missing.
                client.OnIPONewsArrived += client_OnIPONewsArrived;
                client.OnStockNewsArrived += client_OnStockNewsArrived;

                client.OnConnected += client_OnConnected;
                client.OnLoginResultArrived += client_OnLoginResultArrived;

                // Connect starts the chain: OnConnected runs Login, and OnLoginResultArrived then
                // sends the news queries.
                client.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region Client
        /// <summary>
        /// A failed login does not retry; only the server's message is logged.
        /// </summary>
        void client_OnLoginResultArrived(bool loginResult, string loginMsg)
        {
            try
            {
                if (loginResult)
                {
                    // Asks for up to 100 items in each of the NOW, RUM, TA and ".HK" categories.
                    client.QueryHKStock("NOW", 100);
                    client.QueryHKStock("RUM", 100);
                    client.QueryHKStock("TA", 100);
                    client.QueryHKStock(".HK", 100);
                }
                else
                {
                    GlobalFunctions.logOperation(loginMsg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void client_OnConnected(object sender, EventArgs e)
        {
            try
            {
                // The same CurrentUserStockHK value is passed as both login arguments.
                client.Login(GlobalValues.CurrentUserStockHK, GlobalValues.CurrentUserStockHK);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 绑定数据
        /// <summary>
        /// Binds whichever of the two collections exist and logs their row counts; a missing key
        /// leaves that grid unbound. The selection handler is then called directly with null sender
        /// and arguments, to handle the selection that exists after binding.
        /// </summary>
        public void bindData()
        {
            try
            {
                DataGridInfo hqinfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "HKEX");
                if (hqinfo != null)
                {
                    dataGrid_HangQing.bindData(hqinfo.StockDataCollection);
                    GlobalFunctions.logOperation("港股行情行数：" + hqinfo.StockDataCollection.Count);
                }

                DataGridInfo hqinfoNXZ = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == "WLNXZ");
                if (hqinfoNXZ != null)
                {
                    dataGrid_NXZ.bindData(hqinfoNXZ.StockDataCollection);
                    GlobalFunctions.logOperation("涡轮及牛熊证行情行数：" + hqinfoNXZ.StockDataCollection.Count);
                }

                // This runs even when neither collection was found.
                DataGridView_Market_SelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 初始化数据
        /// <summary>
        /// Used by the refresh message (1038). The grids are bound only while dataGrid_HangQing has
        /// no DataSource, so later refreshes keep the existing binding. After that, market data is
        /// requested and the visible-row window is reset.
        /// </summary>
        private void initFormData(string ExchangeCode)
        {
            try
            {
                if (dataGrid_HangQing.DataSource == null)
                {
                    bindData();
                }
                TaskRequestMarket();
                initMarketTabDisplayRows();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 合约列表必输请求行情
        //由于如果客户端数据维护的有问题会导致“行情的第一行”与第二行以及以后合约所包含的请求数据不一致的问题
        //所以客户端在切换合约品种或刷新窗口后要及时进行复位操作，不能保持之前的加载状态
        private void initMarketTabDisplayRows()
        {
            try
            {
                if (dataGrid_HangQing == null)
                {
                    return;
                }

                // While the window is recomputed, startReceiveMarketDataFlag is false so that
                // incoming market data is held back. The finally block sets it to true on every
                // exit, including the early return and when no DataGridInfo is found.
                string tmpExchangeNo = this.exchangeNo;
                DataGridInfo dataGridInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == tmpExchangeNo);
                if (dataGridInfo != null)
                {
                    //临时关闭行情数据入口
                    GlobalValues.startReceiveMarketDataFlag = false;

                    // The visible window comes from the scroll offset and a fixed row height. For
                    // example, offset 600 with row height 20 gives startRow 30; with 25 displayed
                    // rows, endRow is 55. With 100 rows, tmpRowNum is 99, and widening by one row
                    // on each side gives 29 to 56.
                    int startRow = dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int endRow = startRow + dataGrid_HangQing.DisplayedRowCount(true);

                    // On an empty grid tmpRowNum is -1. endRow starts at 0, which is above -1, so
                    // it is clamped to -1 and the refresh loop below never runs.
                    int tmpRowNum = dataGrid_HangQing.RowCount - 1;

                    if (startRow > 0)
                        startRow--;
                    if (endRow < tmpRowNum)
                        endRow++;
                    else if (endRow > tmpRowNum)
                        endRow = tmpRowNum;

                    //查看上一次请求的行范围外，本次不包含的数据，设置更新标志
                    for (int i = dataGridInfo.oldBeginRow; i < dataGridInfo.oldEndRow; i++)
                    {
                            // The old window runs from oldBeginRow up to, but not including,
                            // oldEndRow. Indexes outside the collection are skipped, and the
                            // previously selected row keeps its needFreshFlag.
                            if (i < 0 || dataGridInfo.StockDataCollection.Count <= i)
                                continue;
                        if (dataGridInfo.oldSelectedRow >= 0 && dataGridInfo.oldSelectedRow == i)
                            continue;

                        dataGridInfo.StockDataCollection[i].needFreshFlag = false;
                    }
                    //刷新显示可见的行情数据
                    for (int i = startRow; i <= endRow; i++)
                    {
                        if (i < 0 || dataGridInfo.StockDataCollection.Count <= i)
                            continue;

                        // Rows that already hold MarketData are redrawn from it before the request
                        // goes out, so they show the data they have.
                        if (dataGridInfo.StockDataCollection[i].MarketData != null)
                            dataGridInfo.StockDataCollection[i].updateMarketData();

                        // Every row in the new window, end row included, gets needFreshFlag true;
                        // this also turns the flag back on for rows in both windows that the loop
                        // above cleared.
                        dataGridInfo.StockDataCollection[i].needFreshFlag = true;
                    }

                    // The stored window becomes the old range that the next call clears.
                    dataGridInfo.oldBeginRow = startRow;
                    dataGridInfo.oldEndRow = endRow;

                    GlobalFunctions.logOperation("行情tab切换后请求行情，开始行：" + dataGridInfo.oldBeginRow + ";结束行" + dataGridInfo.oldEndRow + ";总行数：" + dataGridInfo.StockDataCollection.Count + ";交易所：" + dataGridInfo.exchangeNo);
                    //发送请求
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                //打开行情数据入口
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion
    }
}
