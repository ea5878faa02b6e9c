/*
 * Account search window that shows a funds grid for each trading market the user may use and, on
 * demand, holdings grids beside it, with one outer tab per market and inner tabs for stock
 * exchanges and futures kinds. Load runs InitData, which builds each permitted grid's columns from
 * its column display file, binds the grids to shared global lists, removes tab pages the user may
 * not use, moves the buttons next to the tab headers and starts in funds-only mode. Refresh
 * requests, tab-change synchronisation and the selected contract leave the form through the
 * InfoHandler event as InfoData messages. A Fresh_Button_Reset message arriving through
 * SendInfoToFrom re-enables the refresh button. Clicking a holding broadcasts its contract and can
 * fill an open order window, and closing saves every grid's column layout back to the files it was
 * built from.
 */
using BaseLib;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Menu;

namespace VelnoVik.search
{
    /// <summary>
    /// 资金查询窗体
    /// </summary>
    public partial class FormSearchAccount : DummyDoc, FormInterface
    {
        /// <summary>
        /// 窗体ID
        /// </summary>
        public const int FORM_KEY = 1008;

        /// <summary>
        /// 打开右键菜单前操作的表格
        /// </summary>
        private DoubleBufferDataGridView activeDgvBeforeMenuOpen;

        /// <summary>
        /// 按钮移动基准宽度
        /// </summary>
        private int hideWidth;

        /// <summary>
        /// 按钮是否已移动
        /// </summary>
        private bool moveFlag;

        /// <summary>
        /// 窗体背景图片
        /// </summary>
        private Image WinBackImage;

        /// <summary>
        /// 窗体背景图片，变化时重绘背景
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // This is a reference comparison. Assigning the image already held does nothing,
                // and only a different object stores the new value and triggers a repaint.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    // Called after the field is stored, so the form handed to
                    // GlobalFunctions.changeFormBackGround already carries the new image through
                    // winBackImage.
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 数据变化委托事件,与外面关联
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 统一的窗体加载key，做数据区分用
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormSearchAccount()
        {
            try
            {
                // Must run first, because every later step, including the background setter below,
                // touches controls created here.
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                // Assigned through the property rather than the field, so the background is
                // painted once during construction. If the global image equals the current one,
                // nothing is repainted.
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form can still be shown with whatever
                // InitializeComponent managed to build.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更改窗体背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The image setter may be reached from a worker thread. Invoke blocks until the
            // repaint has run on the UI thread, and the return keeps the same work from running a
            // second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        /// <summary>
        /// 更改窗体语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Unlike changeFormSkinNo, the language change is queued with BeginInvoke. A
                    // caller on another thread therefore returns before the texts have been
                    // updated.
                    this.BeginInvoke(ChangeLanguageDelegate);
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
        /// 更改窗体皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the skin has been applied on the UI thread by the time
                // this returns. The return prevents a second pass on the calling thread.
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            GlobalFunctions.changeFormSkinNo(this);
            // SetFormColor runs after the shared skin pass, so the grid styles and splitter
            // colours it sets are the ones left in place.
            SetFormColor();
        }

        /// <summary>
        /// 接收外部消息
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Re-applies the search list style from GlobalValues.DrabetorGe to the grids
                // listed below, so an altered style setting reaches grids that are already on
                // screen.
                if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    this.dataGrid_AccountStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_AccountFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_AccountStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_AccountFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_AccountStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldINE.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockKR.setSearchListStyle(GlobalValues.DrabetorGe);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // Info carries a market type code as read by changeTabDisplayByType, for
                    // example 1 for the HK stock tab or 9 for the INE tab. Unboxing throws if Info
                    // is not an int, and the catch below logs it.
                    int type = (int)obj.Info;
                    if (this.InvokeRequired)
                    {
                        // Tab selection must happen on the UI thread. Invoke waits for it, so the
                        // tab has changed by the time SendInfoToFrom returns.
                        this.Invoke(new Action(() =>
                        {
                            changeTabDisplayByType(type);
                        }));
                    }
                    else
                    {
                        changeTabDisplayByType(type);
                    }
                }
                else if (obj.InfoType == InfoType.Fresh_Button_Reset)
                {
                    // Re-enables the refresh button that FreshBtnSet disabled and clears
                    // GlobalValues.SearchFormIsFreshing. It is marshalled the same way as the tab
                    // change.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            FreshBtnReset();
                        }));
                    }
                    else
                    {
                        FreshBtnReset();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取得窗体ID
        /// </summary>
        public int GetFromKey()
        {
            // FORM_KEY identifies this window type in GlobalValues.activedSearchFormKey, in
            // GlobalValues.ClickFreshFormKey, in the column-setting dialog and in sync messages.
            return FORM_KEY;
        }

        /// <summary>
        /// 设置窗体加载key
        /// </summary>
        public void setAddKey(int addKey)
        {
            // AddKey stays -1 until this is called. FormSearchAccount_FormClosing later passes it
            // to GlobalFunctions.RemoveForm to unregister this instance.
            AddKey = addKey;
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        public void bindData()
        {
            try
            {
                // Each block binds only when the user holds the matching permission, using the
                // same conditions as InitData. Grids skipped here sit on pages or inner tabs that
                // InitTabPage removes for the same missing permission.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    // The grids bind directly to shared global lists rather than to copies made
                    // here. button_Frush_Click clears some of these lists when it requests fresh
                    // data.
                    this.dataGrid_AccountFutures.DataSource = GlobalValues.ZiJinDataList;
                    this.dataGrid_HoldFutures.DataSource = GlobalValues.ChiCangDataList;
                    this.dataGrid_HoldINE.DataSource = GlobalValues.ChiCangDataListIne;
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    this.dataGrid_AccountStockHK.DataSource = GlobalValues.ZiJinDataListStockHK;
                    // The three stock holdings grids read from the per-exchange TradeDataManager
                    // objects rather than from GlobalValues. The funds grid for all three uses
                    // ZiJinDataListStockHK.
                    this.dataGrid_HoldStockHK.DataSource = TradeDataManager.StockHKEX.ChiCangDataList;
                    this.dataGrid_HoldStockAM.DataSource = TradeDataManager.StockNASD.ChiCangDataList;
                    this.dataGrid_HoldStockKR.DataSource = TradeDataManager.StockKRX.ChiCangDataList;
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    this.dataGrid_AccountStockCN.DataSource = GlobalValues.ZiJinDataListStockCN;
                    this.dataGrid_HoldStockCN.DataSource = GlobalValues.ChiCangDetailDataListStockCN;
                }
                // Inner futures grids are bound only when InnerTradeFlag is false. With the flag
                // set, InitTabPage removes tabPageFuturesCN altogether.
                if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                {
                    this.dataGrid_AccountFuturesCN.DataSource = GlobalValues.ZiJinDataListFuturesCNInner;
                    this.dataGrid_HoldFuturesCN.DataSource = GlobalValues.ChiCangDataCNList;
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    this.dataGrid_AccountSpotGold.DataSource = GlobalValues.ZiJinDataListSpot;
                    this.dataGrid_HoldSpotGold.DataSource = GlobalValues.ChiCangDetailDataListSpot;
                }
                // Binding ends as a completed refresh would: the button is re-enabled and the
                // global freshing flag is cleared.
                FreshBtnReset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据港股用户类型切换列显示
        /// </summary>
        public void changeColumnsDisplayByStockUserType()
        {
            try
            {
                // Column switching applies only when PackageTypeStockHK is "1". For any other
                // package the HK funds columns keep the visibility loaded from their file.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    bool showMarginLimit = false;
                    bool showTradeLimit = false;
                    // User type M shows MarginLimit and hides tradeLimit, and C does the reverse.
                    // Any other value hides both columns.
                    if (GlobalValues.userTypeStockHK == "M")
                    {
                        showMarginLimit = true;
                    }
                    else if (GlobalValues.userTypeStockHK == "C")
                    {
                        showTradeLimit = true;
                    }

                    // Columns are matched by Name, so this needs the columns built by InitColumns,
                    // which is why InitData calls it after the grid initialisers. A column whose
                    // name differs keeps its loaded visibility.
                    foreach (DataGridViewColumn column in this.dataGrid_AccountStockHK.Columns)
                    {
                        if (column.Name == "MarginLimit")
                        {
                            column.Visible = showMarginLimit;
                        }
                        if (column.Name == "tradeLimit")
                        {
                            column.Visible = showTradeLimit;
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
        /// 根据类型切换显示页
        /// </summary>
        public void changeTabDisplayByType(int type)
        {
            try
            {
                // Type codes map to outer pages. Codes 1, 5 and 8 all select the stock page
                // without changing its inner exchange tab. Codes 2 and 9 select futures and then
                // an inner tab, 3 selects CN stock, 4 selects inner futures and 7 selects spot.
                // Any other value, such as 6, leaves the selection as it is.
                if (type == 1)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                }
                else if (type == 2 || type == 9)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageFutures);
                    // The outer page is selected first and the inner tab second. For example, type
                    // 9 selects tabPageFutures and then tabPage_INE, while type 2 selects
                    // tabPage_Futures.
                    if (type == 9)
                    {
                        this.tabFutures.SelectTab(this.tabPage_INE);
                    }
                    else
                    {
                        this.tabFutures.SelectTab(this.tabPage_Futures);
                    }
                }
                else if (type == 3)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockCN);
                }
                else if (type == 4 && !GlobalValues.InnerTradeFlag)
                {
                    // Type 4 is ignored when InnerTradeFlag is set, because InitTabPage removes
                    // this page in that mode.
                    this.tabControl_AccountSearch.SelectTab(this.tabPageFuturesCN);
                }
                else if (type == 5)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                }
                else if (type == 7)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageSpotGold);
                }
                else if (type == 8)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据当前激活的交易窗体切换显示页
        /// </summary>
        public void changeTabDisplay()
        {
            try
            {
                // There are two sets of trade window keys. With useNewTradeFlag, the keys 1002,
                // 1003, 1010, 1015 and 1016 are checked, and otherwise 1022, 1020, 1023, 1021 and
                // 1024. A key matches only if its form exists and is also the active trade form.
                // The first match decides the page, and no match leaves the current page selected.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1002) && GlobalValues.activedTradeFormKey == 1002)
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                    }
                    else if (GlobalFunctions.FormIsExist(1003) && GlobalValues.activedTradeFormKey == 1003)
                    {
                        // Key 1003 is the window FillStock casts to FormTradeFutures, so
                        // activating it brings the futures funds page forward.
                        this.tabControl_AccountSearch.SelectTab(this.tabPageFutures);
                    }
                    else if (GlobalFunctions.FormIsExist(1010) && GlobalValues.activedTradeFormKey == 1010)
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                    }
                    else if (GlobalFunctions.FormIsExist(1015) && GlobalValues.activedTradeFormKey == 1015)
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageFuturesCN);
                    }
                    else if (GlobalFunctions.FormIsExist(1016) && GlobalValues.activedTradeFormKey == 1016)
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                    }
                }
                else if (GlobalFunctions.FormIsExist(1022) && GlobalValues.activedTradeFormKey == 1022)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                }
                else if (GlobalFunctions.FormIsExist(1020) && GlobalValues.activedTradeFormKey == 1020)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageFutures);
                }
                else if (GlobalFunctions.FormIsExist(1023) && GlobalValues.activedTradeFormKey == 1023)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockCN);
                }
                else if (GlobalFunctions.FormIsExist(1021) && GlobalValues.activedTradeFormKey == 1021)
                {
                    // Key 1021 leads to the international futures page when InnerTradeFlag is set,
                    // in step with InitTabPage removing the inner futures page in that mode.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageFutures);
                    }
                    else
                    {
                        this.tabControl_AccountSearch.SelectTab(this.tabPageFuturesCN);
                    }
                }
                else if (GlobalFunctions.FormIsExist(1024) && GlobalValues.activedTradeFormKey == 1024)
                {
                    this.tabControl_AccountSearch.SelectTab(this.tabPageStockHKAccount);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取得当前选中页的类型
        /// </summary>
        public int getSelectTabType()
        {
            // A value of -1 means no recognised page. It is also what is returned after an
            // exception is logged, for example a null SelectedTab once every page has been
            // removed.
            int type = -1;
            try
            {
                // Outer pages are compared by Text, not by reference, so the result depends on
                // each page title being distinct from the others.
                string selectTabName = this.tabControl_AccountSearch.SelectedTab.Text;
                // The stock page yields 1, 5 or 8 according to its inner exchange tab, mirroring
                // changeTabDisplayByType. For example, the stock page with tabPage_stockKRX
                // selected gives 8. If the inner tab matches none of the three, every later test
                // fails too and -1 is returned.
                if (selectTabName == this.tabPageStockHKAccount.Text && this.tabControlEx_type.SelectedTab.Text == this.tabPage_stockHK.Text)
                {
                    type = 1;
                }
                else if (selectTabName == this.tabPageFutures.Text)
                {
                    type = 2;
                    // Inside futures, the INE inner tab overrides 2 with 9. This test compares the
                    // TabPage reference directly instead of its text.
                    if (this.tabFutures.SelectedTab == this.tabPage_INE)
                    {
                        type = 9;
                    }
                }
                else if (selectTabName == this.tabPageStockCN.Text)
                {
                    type = 3;
                }
                else if (selectTabName == this.tabPageFuturesCN.Text)
                {
                    type = 4;
                }
                else if (selectTabName == this.tabPageStockHKAccount.Text && this.tabControlEx_type.SelectedTab.Text == this.tabPage_stockAM.Text)
                {
                    type = 5;
                }
                else if (selectTabName == this.tabPageSpotGold.Text)
                {
                    type = 7;
                }
                else if (selectTabName == this.tabPageStockHKAccount.Text && this.tabControlEx_type.SelectedTab.Text == this.tabPage_stockKRX.Text)
                {
                    type = 8;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return type;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormSearchAccount_Load(object sender, EventArgs e)
        {
            try
            {
                // All setup happens in Load rather than in the constructor, so it runs when the
                // form is first shown, with the permission flags and global lists read at that
                // moment.
                this.InitData();

                // MouseDown on every grid records which grid was pressed last. A right click
                // raises MouseDown before the shared context menu opens, so
                // toolStripMenuItem_SetColumnHead_Click knows which grid the menu was opened over.
                this.dataGrid_AccountFutures.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_AccountFuturesCN.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_AccountSpotGold.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_AccountStockAM.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_AccountStockCN.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_AccountStockHK.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);

                this.dataGrid_HoldFutures.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldFuturesCN.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldSpotGold.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldStockAM.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldStockCN.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldStockHK.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldStockKR.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
                this.dataGrid_HoldINE.MouseDown += new MouseEventHandler(this.dataGrid_MouseClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 激活事件
        /// </summary>
        private void FormSearchAccount_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体激活操作");

                // The form acts only when docked. If floating, it acts only when its pane's active
                // content is this form or IsActivated is set, so activating a floating pane that
                // shows other content changes nothing here.
                if (!IsFloat || FloatPane.ActiveContent == this || IsActivated)
                {
                    // Marks this form as the active search window. FormSearchAccount_FormClosing
                    // resets the value to -1.
                    GlobalValues.activedSearchFormKey = GetFromKey();

                    // Follows the currently active trade window to the matching market page.
                    this.changeTabDisplay();

                    // After the first successful move, moveFlag turns this into a no-op, so
                    // repeated activation does not shift the buttons again.
                    this.MoveButtons();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void FormSearchAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体关闭操作");
                // The file names chosen here must match the ones InitColumns loaded from and the
                // ones toolStripMenuItem_SetColumnHead_Click hands to the dialog, or saved layouts
                // would not be read back. The HK funds file switches to StockHK2 when
                // PackageTypeStockHK is "1". The inner futures funds file switches to FuturesInner
                // when InnerTradeFlag is false, the same choices the grid initialisers make.
                string fileName_futures = GlobalValues.ColumnDisplayFile_Account_Futures;
                string fileName_stock = GlobalValues.ColumnDisplayFile_Account_StockCN;
                string fileName_stockHK = GlobalValues.ColumnDisplayFile_Account_StockHK;
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    fileName_stockHK = GlobalValues.ColumnDisplayFile_Account_StockHK2;
                }
                string fileName_futuresInner = GlobalValues.ColumnDisplayFile_Account_FuturesCN;
                if (!GlobalValues.InnerTradeFlag)
                {
                    fileName_futuresInner = GlobalValues.ColumnDisplayFile_Account_FuturesInner;
                }
                string fileName_stockAM = GlobalValues.ColumnDisplayFile_Account_StockAM;
                string fileName_spot = GlobalValues.ColumnDisplayFile_Account_SpotGold;

                string fileName_hold_futures = GlobalValues.ColumnDisplayFile_Hold_Futures;
                string fileName_hold_ine = GlobalValues.ColumnDisplayFile_Hold_INE;
                string fileName_hold_futuresInner = GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                string fileName_hold_spot = GlobalValues.ColumnDisplayFile_Hold_SpotGold;
                string fileName_hold_stockAM = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                string fileName_hold_stockHK = GlobalValues.ColumnDisplayFile_Hold_StockHK;
                string fileName_hold_stockKRX = GlobalValues.ColumnDisplayFile_Hold_StockKRX;
                string fileName_hold_stockCN = GlobalValues.ColumnDisplayFile_Hold_StockCN;

                // Each path starts empty and is filled in by the lookups below, one per grid.
                string configFilePath_futures = ""; string configFilePath_stock = "";
                string configFilePath_stockHK = ""; string configFilePath_futuresInner = "";
                string configFilePath_stockAM = ""; string configFilePath_spot = "";
                string configFilePath_hold_futrues = ""; string configFilePath_hold_ine = "";
                string configFilePath_hold_futuresInner = ""; string configFilePath_hold_spot = "";
                string configFilePath_hold_stockAM = ""; string configFilePath_hold_stockHK = "";
                string configFilePath_hold_stockKRX = ""; string configFilePath_hold_stockCN = "";

                // 保存列配置至指定文件
                configFilePath_futures = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_futures);
                // Every file name is resolved to a path through
                // GlobalFunctions.GetConfigFileOrDefaultFile before saving. The name is also
                // passed to the save call alongside the path.
                configFilePath_stock = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_stock);
                configFilePath_stockHK = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_stockHK);
                configFilePath_futuresInner = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_futuresInner);
                configFilePath_stockAM = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_stockAM);
                configFilePath_spot = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_spot);
                configFilePath_hold_futrues = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_futures);
                configFilePath_hold_ine = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_ine);
                configFilePath_hold_futuresInner = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_futuresInner);
                configFilePath_hold_spot = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_spot);
                configFilePath_hold_stockAM = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_stockAM);
                configFilePath_hold_stockHK = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_stockHK);
                configFilePath_hold_stockKRX = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_stockKRX);
                configFilePath_hold_stockCN = GlobalFunctions.GetConfigFileOrDefaultFile(fileName_hold_stockCN);

                // Layouts are saved for all fourteen grids, including those whose market was never
                // initialised because its permission flag was off.
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountFutures, configFilePath_futures, fileName_futures);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountStockCN, configFilePath_stock, fileName_stock);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountStockHK, configFilePath_stockHK, fileName_stockHK);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountFuturesCN, configFilePath_futuresInner, fileName_futuresInner);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountStockAM, configFilePath_stockAM, fileName_stockAM);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_AccountSpotGold, configFilePath_spot, fileName_spot);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldFutures, configFilePath_hold_futrues, fileName_hold_futures);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldFuturesCN, configFilePath_hold_futuresInner, fileName_hold_futuresInner);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldINE, configFilePath_hold_ine, fileName_hold_ine);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldSpotGold, configFilePath_hold_spot, fileName_hold_spot);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldStockAM, configFilePath_hold_stockAM, fileName_hold_stockAM);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldStockCN, configFilePath_hold_stockCN, fileName_hold_stockCN);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldStockHK, configFilePath_hold_stockHK, fileName_hold_stockHK);
                GlobalFunctions.SavehangqingheadInfo(this.dataGrid_HoldStockKR, configFilePath_hold_stockKRX, fileName_hold_stockKRX);

                // Unregisters this instance by the key given to setAddKey. All the steps share one
                // try, so an exception in any save above skips both this call and the reset below.
                GlobalFunctions.RemoveForm(AddKey);

                // A value of -1 tells the rest of the program that no search form is currently
                // active.
                GlobalValues.activedSearchFormKey = -1;
            }
            catch (Exception ex)
            { 
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单元格格式更改事件
        /// </summary>
        private void dataGrid_HoldSpotGold_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                // RowIndex -1 is the header row. The upper bound skips formatting requests for
                // rows that are not currently in the grid.
                if (e.RowIndex == -1 || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }

                // Spot holdings rows are bound to HoldInfoDispStockHK objects, the same type
                // dataGrid_HoldSpotGold_CellClick reads.
                BaseLib.Bean.HoldInfoDispStockHK info = dataGrid.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;

                // Only the FDirect column is coloured. Buy direction gets buyForeColor, sale
                // direction gets saleForeColor, and any other value keeps the default cell colour.
                if (dataGrid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (info.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.FDirect == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 记录当前操作行
        /// </summary>
        private void dataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // This is a hard cast. Only the grids wired in FormSearchAccount_Load route MouseDown
            // here, so the sender is one of them.
            activeDgvBeforeMenuOpen = (DoubleBufferDataGridView)sender;
        }

        /// <summary>
        /// 设置栏显示
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体右键菜单打开设置列头显示操作");

                // Both dataGridView and config must be set for the dialog to open. An outer tab
                // not matched below leaves them empty, and nothing happens.
                DoubleBufferDataGridView dataGridView = null;
                string config = "";

                string selectTabName = tabControl_AccountSearch.SelectedTab.Text;
                // On the stock page, the HK funds grid, the US holdings grid and the KRX holdings
                // grid are matched explicitly. Anything else, including no recorded grid, falls
                // back to the HK holdings grid. For example, right-clicking dataGrid_HoldStockKR
                // and choosing the item edits the KRX holdings file for that grid.
                if (selectTabName == tabPageStockHKAccount.Text)
                {
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountStockHK)
                    {
                        // Uses the same package switch as InitDataGridStockHK and
                        // FormSearchAccount_FormClosing, so the dialog edits the file the grid was
                        // built from and saved to.
                        if (GlobalValues.PackageTypeStockHK == "1")
                        {
                            config = GlobalValues.ColumnDisplayFile_Account_StockHK2;
                        }
                        else
                        {
                            config = GlobalValues.ColumnDisplayFile_Account_StockHK;
                        }
                        dataGridView = this.dataGrid_AccountStockHK;
                    }
                    else if(activeDgvBeforeMenuOpen == this.dataGrid_HoldStockAM)
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                        dataGridView = this.dataGrid_HoldStockAM;
                    }
                    else if (activeDgvBeforeMenuOpen == this.dataGrid_HoldStockKR)
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_StockKRX;
                        dataGridView = this.dataGrid_HoldStockKR;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_StockHK;
                        dataGridView = this.dataGrid_HoldStockHK;
                    }
                }
                else if (selectTabName == tabPageFutures.Text)
                {
                    // On the futures page, the choice is the funds grid, the INE holdings grid, or
                    // by default the international futures holdings grid.
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountFutures)
                    {
                        config = GlobalValues.ColumnDisplayFile_Account_Futures;
                        dataGridView = this.dataGrid_AccountFutures;
                    }
                    else if (activeDgvBeforeMenuOpen == this.dataGrid_HoldINE)
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_INE;
                        dataGridView = this.dataGrid_HoldINE;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_Futures;
                        dataGridView = this.dataGrid_HoldFutures;
                    }
                }
                else if (selectTabName == tabPageStockCN.Text)
                {
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountStockCN)
                    {
                        config = GlobalValues.ColumnDisplayFile_Account_StockCN;
                        dataGridView = this.dataGrid_AccountStockCN;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_StockCN;
                        dataGridView = this.dataGrid_HoldStockCN;
                    }
                }
                else if (selectTabName == tabPageFuturesCN.Text)
                {
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountFuturesCN)
                    {
                        // Mirrors InitDataGridFuturesCN: InnerTradeFlag picks the FuturesCN file,
                        // otherwise FuturesInner.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            config = GlobalValues.ColumnDisplayFile_Account_FuturesCN;
                        }
                        else
                        {
                            config = GlobalValues.ColumnDisplayFile_Account_FuturesInner;
                        }
                        dataGridView = this.dataGrid_AccountFuturesCN;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                        dataGridView = this.dataGrid_HoldFuturesCN;
                    }
                }
                else if (selectTabName == tabPageStockAM.Text)
                {
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountStockAM)
                    {
                        config = GlobalValues.ColumnDisplayFile_Account_StockAM;
                        dataGridView = this.dataGrid_AccountStockAM;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                        dataGridView = this.dataGrid_HoldStockAM;
                    }
                }
                else if (selectTabName == tabPageSpotGold.Text)
                {
                    if (activeDgvBeforeMenuOpen == this.dataGrid_AccountSpotGold)
                    {
                        config = GlobalValues.ColumnDisplayFile_Account_SpotGold;
                        dataGridView = this.dataGrid_AccountSpotGold;
                    }
                    else
                    {
                        config = GlobalValues.ColumnDisplayFile_Hold_SpotGold;
                        dataGridView = this.dataGrid_HoldSpotGold;
                    }
                }

                if (dataGridView != null && config != "")
                {
                    // FormSetColumnHead receives this form's key, the column file name and the
                    // grid itself. ShowDialog blocks until the user closes it.
                    FormSetColumnHead form = new FormSetColumnHead(this.GetFromKey(), config,dataGridView);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新报价
        /// </summary>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the refresh button handler, which never reads sender or e, so passing
                // nulls is harmless.
                this.button_Frush_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单元自动设置列宽
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单调整列宽操作");
                // These checks walk from the clicked menu item to its parent ContextMenuStrip and
                // then to the control the menu was opened on. The method returns quietly if any
                // link is not the expected type.
                if (!(sender is ToolStripMenuItem))
                {
                    return;
                }
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                if (!((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) is DataGridView))
                {
                    return;
                }
                // Resizes the columns of the grid the menu was opened from, taken from
                // SourceControl rather than from activeDgvBeforeMenuOpen.
                GlobalFunctions.ChangeGridViewColumnWidth(((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DataGridView), false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 托盘菜单自定义风格
        /// </summary>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体右键菜单打开选项自定义风格操作");

                // The settings dialog is given this form's current InfoHandler subscribers, so
                // messages it raises reach the same listeners as this form's own messages.
                FormSetting form = new FormSetting();
                form.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                // The flag is set before the modal dialog opens, so the dialog can read it while
                // it is shown.
                GlobalValues.isSearchStyleFlag = true;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开右键菜单
        /// </summary>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体打开右键菜单操作");
                // Nothing is changed when the sender is not a ContextMenuStrip.
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null)
                {
                    return;
                }
                Control sourceContrl = menu.SourceControl;
                // Each time the menu opens, Refresh is placed at the top and column auto-size at
                // the bottom. Both items come from InitContentMenuItem, which InitData runs before
                // any InitContentMenu call.
                menu.Items.Insert(0, this.toolStripMenuItem_Refresh);
                menu.Items.Add(this.toolStripMenuItem_AutoSizeColumnsWidth);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 页Tab切换
        /// </summary>
        private void tabControl_AccountSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体Tab切换操作");

                // The search-tab sync is sent only when the active market window key is 2010.
                // SynchroForm below runs on every tab change. Both do nothing unless
                // GlobalValues.linkageFlag is set.
                if(GlobalValues.activedMarketFormKey == 2010)
                {
                    this.SynchroSearchForm();
                }

                this.SynchroForm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 股票类型tab改变
        /// </summary>
        private void tabControlEx_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Inner exchange tab changes run the same synchronisation as outer tab changes.
            this.tabControl_AccountSearch_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 国际期货或能源期货切换
        /// </summary>
        private void tabFutures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between the international and INE inner tabs is synchronised like an outer
            // tab change.
            this.tabControl_AccountSearch_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void button_Frush_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金查询窗体刷新按钮操作");

                // Dispatch is by the selected outer tab's Text. Each branch first checks that the
                // market's current user string is non-empty, and otherwise shows a localised
                // message. On success it raises a refresh request through InfoHandler and calls
                // FreshBtnSet, which keeps the button disabled until FreshBtnReset runs.
                if (tabControl_AccountSearch.SelectedTab.Text == tabPageStockHKAccount.Text)
                {
                    if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.AccountSearch_Send_FrushInfoStockHK;
                        // InfoHandler is invoked without a null check. With no subscriber the call
                        // throws, the catch logs it and FreshBtnSet is never reached, so the
                        // button stays enabled.
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                        // The HK funds list is cleared after the request is raised. The futures
                        // branch below clears its list before raising the request.
                        GlobalValues.ZiJinDataListStockHK.Clear();
                    }
                }
                else if (tabControl_AccountSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    if (String.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.AccountSearch_Send_FrushInfoFutures;
                        GlobalValues.ZiJinDataList.Clear();
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                    }
                }
                else if (tabControl_AccountSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // Which user must be logged in depends on InnerTradeFlag: the international
                    // futures user when it is set, otherwise the inner futures user. The same flag
                    // picks the request type and the list that is cleared.
                    if ((!GlobalValues.InnerTradeFlag && String.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                        || (GlobalValues.InnerTradeFlag && String.IsNullOrEmpty(GlobalValues.CurrentUserFutures)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        if (GlobalValues.InnerTradeFlag)
                        {
                            data.InfoType = InfoType.AccountSearch_Send_FrushInfoFutures;
                            GlobalValues.ZiJinDataListFuturesCN.Clear();
                        }
                        else
                        {
                            data.InfoType = InfoType.AccountSearch_Send_FrushInfoFuturesInner;
                            GlobalValues.ZiJinDataListFuturesCNInner.Clear();
                        }
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                    }
                }
                else if (tabControl_AccountSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // CN stock refresh raises its own request type and clears no list here.
                    if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100060"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.AccountSearch_Send_FrushInfoStockCN;
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                    }
                }
                else if (tabControl_AccountSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.AccountSearch_Send_FrushInfoStockAM;
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                        GlobalValues.ZiJinDataListStockHK.Clear();
                    }
                }
                else if (tabControl_AccountSearch.SelectedTab.Text == tabPageSpotGold.Text)
                {
                    if (String.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100511"));
                    }
                    else
                    {
                        InfoData data = new InfoData();
                        // Spot refresh is requested with OrderList_Send_FrushInfoSpot and clears
                        // no list here.
                        data.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                        InfoHandler(this, new InfoEvent(data));
                        this.FreshBtnSet();
                    }
                }            
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换菜单
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // Without subscribers the menu click is dropped. Otherwise Info carries the sender
            // object exactly as received from the switch menu.
            if (InfoHandler == null)
            {
                return;
            }
            InfoData info = new InfoData();
            info.Info = sender;
            info.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(info));
        }

        /// <summary>
        /// Switches to funds-only mode. ShowOrHideHold(false) also gives this button the selected
        /// colours and the other button the normal ones.
        /// </summary>
        private void btnAccountOnly_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("资金查询窗体显示资金按钮操作");
            this.ShowOrHideHold(false);
        }

        /// <summary>
        /// Switches to funds-and-holdings mode, splitting each market page between its funds grid
        /// and its holdings view.
        /// </summary>
        private void btnAccountAndHold_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("资金查询窗体显示资金/持仓按钮操作");
            this.ShowOrHideHold(true);
        }

        private void dataGrid_HoldFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货持仓数据操作");

                // These handlers read the first selected row rather than e.RowIndex, and a click
                // with no selection does nothing. The bound ChiCangInfo's code is resolved to a
                // StockInfo, broadcast through SendStockInfo, and then passed with the holding to
                // FillStock as the futuresInfo argument.
                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    ChiCangInfo holdInfo = dataGrid.SelectedRows[0].DataBoundItem as ChiCangInfo;
                    if (holdInfo != null)
                    {
                        StockInfo info = GlobalFunctions.getStockInfoFutures(holdInfo.code);
                        SendStockInfo(info);
                        FillStock(info, null, holdInfo);
                    }                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldFuturesCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国内期货持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    // Inner futures rows are HoldInfoInner objects. They are resolved with
                    // getStockInfoFuturesInner and passed to FillStock as the fourth argument,
                    // with the stock and futures holding arguments left null.
                    BaseLib.Bean.HoldInfoInner holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                    if (holdInfo != null)
                    {
                        StockInfo info = GlobalFunctions.getStockInfoFuturesInner(holdInfo.code);
                        SendStockInfo(info);
                        FillStock(info, null, null, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldINE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条上海能源持仓数据操作");
                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    // INE rows share the HoldInfoInner type with inner futures but are resolved
                    // through getStockInfoFutures. FillStock sends them to FillINEHold when the
                    // contract's exchange is NY-INE.
                    BaseLib.Bean.HoldInfoInner holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                    if (holdInfo != null)
                    {
                        StockInfo info = GlobalFunctions.getStockInfoFutures(holdInfo.code);
                        SendStockInfo(info);
                        FillStock(info, null, null, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldSpotGold_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国内股票持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    // Spot holdings use HoldInfoDispStockHK and are looked up by FCommodityNo
                    // through getStockInfoSpotGold. FillStock then routes them by the returned
                    // MarketType.
                    BaseLib.Bean.HoldInfoDispStockHK holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        StockInfo info = GlobalFunctions.getStockInfoSpotGold(holdInfo.FCommodityNo);
                        SendStockInfo(info);
                        FillStock(info, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条美股持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    BaseLib.Bean.HoldInfoDispStockHK holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        // The US, CN, HK and KRX holdings handlers all resolve through
                        // getStockInfoStockHK. The market that FillStock acts on comes from the
                        // MarketType of the returned StockInfo, not from which grid was clicked.
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        SendStockInfo(info);
                        FillStock(info, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldStockCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国内股票持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    BaseLib.Bean.HoldInfoDispStockHK holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        // Same sequence as the other stock handlers: look up, broadcast, then
                        // optionally fill an order window.
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        SendStockInfo(info);
                        FillStock(info, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldStockHK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条港股持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    BaseLib.Bean.HoldInfoDispStockHK holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        // If the lookup returns null, SendStockInfo skips the broadcast, and
                        // FillStock then fails on MarketType once autofill is on. The catch here
                        // logs that.
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        SendStockInfo(info);
                        FillStock(info, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldStockKR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条韩股持仓数据操作");

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    BaseLib.Bean.HoldInfoDispStockHK holdInfo = dataGrid.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        // KRX holdings are handled by the HK and KRX branch of FillStock.
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        SendStockInfo(info);
                        FillStock(info, holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            try
            {
                // The outer tab change handler is attached here in code rather than in
                // InitializeComponent.
                this.tabControl_AccountSearch.SelectedIndexChanged += new EventHandler(this.tabControl_AccountSearch_SelectedIndexChanged);
                // The refresh and auto-size items must exist before MarketPopMenu_Opening can
                // insert them into the menu.
                this.InitContentMenuItem();
                // Each grid group is configured only when its permission flag is set. Several
                // initialisers call InitContentMenu, and the menu from the last of those calls is
                // the one every grid keeps.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    this.InitDataGridFutures();
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    this.InitDataGridStockHK();
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    this.InitDataGridStockCN();
                }
                if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                {
                    this.InitDataGridFuturesCN();
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    this.InitDataGridSpotGold();
                }
                // Binding follows column setup, since the initialisers switch AutoGenerateColumns
                // off before any data source is set.
                this.bindData();
                // InitTabPage also sets hideWidth, which MoveButtons needs on the next line to
                // move the buttons.
                this.InitTabPage(GlobalValues.TradeType);
                this.MoveButtons();
                // Column visibility needs the columns InitDataGridStockHK built, so this runs
                // after the initialisers.
                this.changeColumnsDisplayByStockUserType();
                // The form opens in funds-only mode, with holdings hidden and the funds-only
                // button shown as selected.
                this.ShowOrHideHold(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置窗体颜色
        /// </summary>
        private void SetFormColor()
        {
            try
            {
                // Re-applies colours after a skin change. The splitters take the grid line colour
                // in place of the designer's red.
                this.tabControl_AccountSearch.ResetColor();
                this.dataGrid_AccountFutures.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_AccountStockHK.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_AccountStockCN.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_AccountFuturesCN.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_AccountSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldFutures.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldFuturesCN.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldStockAM.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldStockCN.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldStockHK.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldStockKR.setStyle(GlobalValues.DrabetorGe, true);
                this.dataGrid_HoldINE.setStyle(GlobalValues.DrabetorGe, true);
                this.splitter_Futures.BackColor = GlobalValues.DataGridGridColor;
                this.splitter_FuturesCN.BackColor = GlobalValues.DataGridGridColor;
                this.splitter_SpotGold.BackColor = GlobalValues.DataGridGridColor;
                this.splitter_StockAM.BackColor = GlobalValues.DataGridGridColor;
                this.splitter_StockCN.BackColor = GlobalValues.DataGridGridColor;
                this.splitter_StockHK.BackColor = GlobalValues.DataGridGridColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 联动查询窗体
        /// </summary>
        private void SynchroSearchForm()
        {
            try
            {
                // Linkage is a global switch. When it is off, nothing is sent to other forms.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynSearchWin is cleared while the event is raised, so a listener that syncs
                // back into a search form does not start another round. It is restored afterwards
                // and in the catch, so an exception in a listener cannot leave it false.
                if (InfoHandler != null && GlobalValues.needSynSearchWin)
                {
                    GlobalValues.needSynSearchWin = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_ActiveSearchTab;
                    // Info is this form's key, 1008, not a market type code.
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynSearchWin = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynSearchWin = true;
            }
        }

        /// <summary>
        /// 联动其他窗体
        /// </summary>
        private void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    // Uses the same guard pattern with needSynForm, which is cleared while the
                    // Common_SynchroForm message is raised and restored afterwards or on failure.
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroForm;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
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
        /// 联动选中合约信息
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
                    // Uses the same guard pattern with needSynMarketInfo, which stops a listener
                    // that echoes the selection back from looping.
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    // Sends the globally stored selection, which SendStockInfo sets just before
                    // calling this method.
                    data.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(data));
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
        /// 根据权限初始化页
        /// </summary>
        private void InitTabPage(string tradeType)
        {
            try
            {
                // Removes pages and inner tabs the user may not use. Pages removed here are not
                // re-added anywhere in this form.
                if (!GlobalValues.CanUseStockKRXFlag)
                {
                    this.tabControlEx_type.TabPages.Remove(this.tabPage_stockKRX);
                }
                if (!GlobalValues.CanUseINEFlag)
                {
                    this.tabFutures.TabPages.Remove(this.tabPage_INE);
                }
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    this.tabControl_AccountSearch.TabPages.Remove(this.tabPageFutures);
                }
                // The inner futures page is removed when the permission is missing or
                // InnerTradeFlag is set, the negation of the binding condition in bindData.
                if (!GlobalValues.CanUseFuturesInnerFlag || GlobalValues.InnerTradeFlag)
                {
                    this.tabControl_AccountSearch.TabPages.Remove(this.tabPageFuturesCN);
                }
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    this.tabControl_AccountSearch.TabPages.Remove(this.tabPageStockHKAccount);
                }
                if (!GlobalValues.CanUseStockCNFlag)
                {
                    this.tabControl_AccountSearch.TabPages.Remove(this.tabPageStockCN);
                }
                if (!GlobalValues.CanUseSpotFlag)
                {
                    this.tabControl_AccountSearch.TabPages.Remove(this.tabPageSpotGold);
                }
                // tabPageStockAM is removed regardless of permissions. US holdings are reached
                // through tabPage_stockAM inside the stock page instead.
                this.tabControl_AccountSearch.TabPages.Remove(this.tabPageStockAM);
                // hideWidth becomes the refresh button's X minus 100. With the designer's X of 504
                // that gives 404. MoveButtons only checks that the value is positive.
                hideWidth = 100;
                hideWidth = this.btnFresh.Location.X - hideWidth;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 移动按钮至页签后
        /// </summary>
        private void MoveButtons()
        {
            try
            {
                // Runs once. moveFlag is set before the move, so later calls from Activated do
                // nothing. If InitTabPage failed before setting hideWidth, the value stays 0,
                // which also blocks the move.
                if (hideWidth > 0 && !moveFlag)
                {
                    moveFlag = true;
                    // Worked example with designer sizes: the switch menu is 90 wide, giving 90 +
                    // 50 = 140. If the tab headers measure 300, btnFresh goes to X 440,
                    // btnAccountOnly to 440 + 50 + 10 = 500, and btnAccountAndHold to 500 + 63 +
                    // 10 = 573, all on btnFresh's row.
                    int menuWidth = this.switchMenu1.Width + 50;
                    int headWidth = GlobalFunctions.getTabControlHeadWidth(this.tabControl_AccountSearch);
                    // When the layout has not already been resized for DPI, the header width is
                    // multiplied by SystemDpi. With a value of 1.5, a width of 300 becomes 450.
                    if (!GlobalValues.isResizeByDPI)
                    {
                        headWidth = (int)(headWidth * GlobalValues.SystemDpi);
                    }
                    this.btnFresh.Location = new Point(headWidth + menuWidth, this.btnFresh.Location.Y);
                    this.btnAccountOnly.Left = this.btnFresh.Left + this.btnFresh.Width + 10;
                    this.btnAccountOnly.Top = this.btnFresh.Top;
                    this.btnAccountAndHold.Left = this.btnAccountOnly.Left + this.btnAccountOnly.Width + 10;
                    this.btnAccountAndHold.Top = this.btnFresh.Top;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化国际期货表格
        /// </summary>
        private void InitDataGridFutures()
        {
            try
            {
                // Each grid is set up the same way: read-only, no drop, columns from its column
                // display file, AutoGenerateColumns off so binding shows only those columns, the
                // search list style, then VirtualMode on. The same pattern repeats in every
                // initialiser below.
                this.dataGrid_AccountFutures.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountFutures.ReadOnly = true;
                this.dataGrid_AccountFutures.AllowDrop = false;
                this.dataGrid_AccountFutures.Margin = new Padding(0, 0, 0, 0);
                // The file name given to InitColumns is the one FormSearchAccount_FormClosing
                // saves to, so layout changes persist between sessions.
                this.dataGrid_AccountFutures.InitColumns(GlobalValues.ColumnDisplayFile_Account_Futures, false);
                this.dataGrid_AccountFutures.AutoGenerateColumns = false;
                this.dataGrid_AccountFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountFutures.VirtualMode = true;

                this.dataGrid_HoldFutures.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldFutures.ReadOnly = true;
                this.dataGrid_HoldFutures.AllowDrop = false;
                this.dataGrid_HoldFutures.InitColumns(GlobalValues.ColumnDisplayFile_Hold_Futures, false);
                this.dataGrid_HoldFutures.AutoGenerateColumns = false;
                this.dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFutures.VirtualMode = true;

                this.dataGrid_HoldINE.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldINE.ReadOnly = true;
                this.dataGrid_HoldINE.AllowDrop = false;
                this.dataGrid_HoldINE.InitColumns(GlobalValues.ColumnDisplayFile_Hold_INE, false);
                this.dataGrid_HoldINE.AutoGenerateColumns = false;
                this.dataGrid_HoldINE.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldINE.VirtualMode = true;

                // Builds a fresh shared context menu and assigns it to all fourteen grids, not
                // only the futures ones.
                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化港股/美股/韩股表格
        /// </summary>
        private void InitDataGridStockHK()
        {
            try
            {
                this.dataGrid_AccountStockHK.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountStockHK.ReadOnly = true;
                this.dataGrid_AccountStockHK.AllowDrop = false;
                this.dataGrid_AccountStockHK.Margin = new Padding(0, 0, 0, 0);
                // The package switch picks StockHK2 when PackageTypeStockHK is "1". It must match
                // FormSearchAccount_FormClosing and toolStripMenuItem_SetColumnHead_Click.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    this.dataGrid_AccountStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Account_StockHK2, false);
                }
                else
                {
                    this.dataGrid_AccountStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Account_StockHK, false);
                }
                this.dataGrid_AccountStockHK.AutoGenerateColumns = false;
                this.dataGrid_AccountStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountStockHK.VirtualMode = true;

                this.dataGrid_HoldStockHK.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockHK.ReadOnly = true;
                this.dataGrid_HoldStockHK.AllowDrop = false;
                // All three stock holdings grids get their own column file, and the one used for
                // the KRX grid is ColumnDisplayFile_Hold_StockKRX.
                this.dataGrid_HoldStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockHK, false);
                this.dataGrid_HoldStockHK.AutoGenerateColumns = false;
                this.dataGrid_HoldStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockHK.VirtualMode = true;

                this.dataGrid_HoldStockAM.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockAM.ReadOnly = true;
                this.dataGrid_HoldStockAM.AllowDrop = false;
                this.dataGrid_HoldStockAM.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockAM, false);
                this.dataGrid_HoldStockAM.AutoGenerateColumns = false;
                this.dataGrid_HoldStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockAM.VirtualMode = true;

                this.dataGrid_HoldStockKR.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockKR.ReadOnly = true;
                this.dataGrid_HoldStockKR.AllowDrop = false;
                this.dataGrid_HoldStockKR.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockKRX, false);
                this.dataGrid_HoldStockKR.AutoGenerateColumns = false;
                this.dataGrid_HoldStockKR.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockKR.VirtualMode = true;

                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化沪深股票表格
        /// </summary>
        private void InitDataGridStockCN()
        {
            try
            {
                this.dataGrid_AccountStockCN.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountStockCN.ReadOnly = true;
                this.dataGrid_AccountStockCN.AllowDrop = false;
                this.dataGrid_AccountStockCN.Margin = new Padding(0, 0, 0, 0);
                // CN stock funds and holdings each load and later save their own column file.
                this.dataGrid_AccountStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Account_StockCN, false);
                this.dataGrid_AccountStockCN.AutoGenerateColumns = false;
                this.dataGrid_AccountStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountStockCN.VirtualMode = true;

                this.dataGrid_HoldStockCN.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockCN.ReadOnly = true;
                this.dataGrid_HoldStockCN.AllowDrop = false;
                this.dataGrid_HoldStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockCN, false);
                this.dataGrid_HoldStockCN.AutoGenerateColumns = false;
                this.dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockCN.VirtualMode = true;

                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化现货表格
        /// </summary>
        private void InitDataGridSpotGold()
        {
            try
            {
                this.dataGrid_AccountSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountSpotGold.ReadOnly = true;
                this.dataGrid_AccountSpotGold.AllowDrop = false;
                this.dataGrid_AccountSpotGold.Margin = new Padding(0, 0, 0, 0);
                // Spot funds and holdings follow the same pattern. The holdings grid also gets
                // FDirect colouring from its CellFormatting handler.
                this.dataGrid_AccountSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Account_SpotGold, false);
                this.dataGrid_AccountSpotGold.AutoGenerateColumns = false;
                this.dataGrid_AccountSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountSpotGold.VirtualMode = true;

                this.dataGrid_HoldSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldSpotGold.ReadOnly = true;
                this.dataGrid_HoldSpotGold.AllowDrop = false;
                this.dataGrid_HoldSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Hold_SpotGold, false);
                this.dataGrid_HoldSpotGold.AutoGenerateColumns = false;
                this.dataGrid_HoldSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldSpotGold.VirtualMode = true;

                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化国内期货表格
        /// </summary>
        private void InitDataGridFuturesCN()
        {
            try
            {
                this.dataGrid_AccountFuturesCN.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountFuturesCN.ReadOnly = true;
                this.dataGrid_AccountFuturesCN.AllowDrop = false;
                this.dataGrid_AccountFuturesCN.Margin = new Padding(0, 0, 0, 0);
                // The flag chooses between the FuturesCN and FuturesInner funds files, matching
                // the choice made when closing and in the column dialog.
                if (GlobalValues.InnerTradeFlag)
                {
                    this.dataGrid_AccountFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Account_FuturesCN, false);
                }
                else
                {
                    this.dataGrid_AccountFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Account_FuturesInner, false);
                }
                this.dataGrid_AccountFuturesCN.AutoGenerateColumns = false;
                this.dataGrid_AccountFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountFuturesCN.VirtualMode = true;

                this.dataGrid_HoldFuturesCN.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldFuturesCN.ReadOnly = true;
                this.dataGrid_HoldFuturesCN.AllowDrop = false;
                this.dataGrid_HoldFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_FuturesCN, false);
                this.dataGrid_HoldFuturesCN.AutoGenerateColumns = false;
                this.dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFuturesCN.VirtualMode = true;

                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化美股表格
        /// </summary>
        private void InitDataGridStockAM()
        {
            try
            {
                // Configures the standalone US funds grid with the same pattern as the other
                // initialisers, using ColumnDisplayFile_Account_StockAM.
                this.dataGrid_AccountStockAM.BorderStyle = BorderStyle.None;
                this.dataGrid_AccountStockAM.ReadOnly = true;
                this.dataGrid_AccountStockAM.AllowDrop = false;
                this.dataGrid_AccountStockAM.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_AccountStockAM.InitColumns(GlobalValues.ColumnDisplayFile_Account_StockAM, false);
                this.dataGrid_AccountStockAM.AutoGenerateColumns = false;
                this.dataGrid_AccountStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_AccountStockAM.VirtualMode = true;

                this.InitContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化右键菜单的刷新及列宽项
        /// </summary>
        private void InitContentMenuItem()
        {
            // These two items are created once per form. MarketPopMenu_Opening inserts them into
            // whichever menu is current each time it opens, so they are not part of the AddRange
            // in InitContentMenu.
            this.toolStripMenuItem_Refresh = new ToolStripMenuItem();
            this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            this.toolStripMenuItem_Refresh.Size = new Size(120, 22);
            // Menu texts are looked up by key through getTxtByKey, so they follow the language in
            // effect when the items are built.
            this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
            this.toolStripMenuItem_Refresh.Click += new EventHandler(this.toolStripMenuItem_Refresh_Click);

            this.toolStripMenuItem_AutoSizeColumnsWidth = new ToolStripMenuItem();
            this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
            this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new Size(120, 22);
            this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
            this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitContentMenu()
        {
            try
            {
                // Every call replaces the menu and its items. With several markets enabled, the
                // menu built by the last initialiser is the one left attached to the grids.
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();
                // SetSkinMenu receives InfoHandler as it stands at this call. Delegates are
                // immutable, so handlers subscribed later are not in the value it holds.
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(InfoHandler, this);
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                this.dataGrid_AccountFutures.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_AccountStockAM.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_AccountStockHK.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_AccountStockCN.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_AccountFuturesCN.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_AccountSpotGold.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldFutures.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldINE.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldFuturesCN.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldSpotGold.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldStockAM.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldStockHK.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldStockKR.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_HoldStockCN.ContextMenuStrip = this.MarketPopMenu;

                // The column-head and skin items form the base of the menu. Refresh and auto-size
                // are added around them when the menu opens.
                this.MarketPopMenu.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem_SetColumnHead, this.toolStripMenuItem_SetSkin });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new Size(181, 44);
                // The Opening handler adds the extra items each time the menu is shown.
                this.MarketPopMenu.Opening += new CancelEventHandler(this.MarketPopMenu_Opening);

                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新中，禁用刷新按钮
        /// </summary>
        private void FreshBtnSet()
        {
            // Disables the button and records the click time, this form's key and a busy flag in
            // GlobalValues. FreshBtnReset re-enables the button and clears the flag but leaves the
            // time and key as they are.
            this.btnFresh.Enabled = false;
            GlobalValues.SearchFormClickFreshDt = DateTime.Now;
            GlobalValues.ClickFreshFormKey = GetFromKey();
            GlobalValues.SearchFormIsFreshing = true;
        }

        /// <summary>
        /// 刷新结束，恢复刷新按钮
        /// </summary>
        private void FreshBtnReset()
        {
            this.btnFresh.Enabled = true;
            GlobalValues.SearchFormIsFreshing = false;
        }

        /// <summary>
        /// 显示或隐藏持仓
        /// </summary>
        private void ShowOrHideHold(bool isShow)
        {
            // Visibility is applied first: all six splitters, both inner tab controls and all
            // eight holdings grids follow isShow.
            this.splitter_Futures.Visible = isShow;
            this.splitter_FuturesCN.Visible = isShow;
            this.splitter_SpotGold.Visible = isShow;
            this.splitter_StockCN.Visible = isShow;
            this.splitter_StockAM.Visible = isShow;
            this.splitter_StockHK.Visible = isShow;
            this.tabControlEx_type.Visible = isShow;
            this.tabFutures.Visible = isShow;
            this.dataGrid_HoldFutures.Visible = isShow;
            this.dataGrid_HoldINE.Visible = isShow;
            this.dataGrid_HoldFuturesCN.Visible = isShow;
            this.dataGrid_HoldSpotGold.Visible = isShow;
            this.dataGrid_HoldStockCN.Visible = isShow;
            this.dataGrid_HoldStockAM.Visible = isShow;
            this.dataGrid_HoldStockHK.Visible = isShow;
            this.dataGrid_HoldStockKR.Visible = isShow;

            // Child index 1 places each splitter between the holdings view at index 0 and the
            // funds grid above it. WinForms docks children from the highest index down, so the
            // left-docked funds grid is laid out first, then the splitter, and the fill-docked
            // view at index 0 takes the rest. Width 2 overrides the designer's 3.
            this.splitter_Futures.Parent.Controls.SetChildIndex(this.splitter_Futures, 1);
            this.splitter_Futures.Width = 2;
            this.splitter_FuturesCN.Parent.Controls.SetChildIndex(this.splitter_FuturesCN, 1);
            this.splitter_FuturesCN.Width = 2;
            this.splitter_SpotGold.Parent.Controls.SetChildIndex(this.splitter_SpotGold, 1);
            this.splitter_SpotGold.Width = 2;
            this.splitter_StockAM.Parent.Controls.SetChildIndex(this.splitter_StockAM, 1);
            this.splitter_StockAM.Width = 2;
            this.splitter_StockCN.Parent.Controls.SetChildIndex(this.splitter_StockCN, 1);
            this.splitter_StockCN.Width = 2;
            this.splitter_StockHK.Parent.Controls.SetChildIndex(this.splitter_StockHK, 1);
            this.splitter_StockHK.Width = 2;

            if (isShow)
            {
                // The pressed button gets the selected colours and the other button the normal
                // ones, so the current mode stays visible.
                this.btnAccountOnly.BackColor = GlobalValues.MainBackColor;
                this.btnAccountAndHold.BackColor = GlobalValues.MainSelectBackColor;
                this.btnAccountOnly.ForeColor = GlobalValues.MainFontColor;
                this.btnAccountAndHold.ForeColor = GlobalValues.MainSelectForeColor;

                // Each funds grid takes half the form's width, using integer division: an
                // 850-pixel form gives 425, and an 851-pixel form also gives 425. The holdings
                // view fills what remains after the splitter.
                int halfWidth = this.Width / 2;
                this.dataGrid_AccountFutures.Dock = DockStyle.Left;
                this.dataGrid_AccountFutures.Width = halfWidth;
                this.dataGrid_AccountFuturesCN.Dock = DockStyle.Left;
                this.dataGrid_AccountFuturesCN.Width = halfWidth;
                this.dataGrid_AccountSpotGold.Dock = DockStyle.Left;
                this.dataGrid_AccountSpotGold.Width = halfWidth;
                this.dataGrid_AccountStockAM.Dock = DockStyle.Left;
                this.dataGrid_AccountStockAM.Width = halfWidth;
                this.dataGrid_AccountStockCN.Dock = DockStyle.Left;
                this.dataGrid_AccountStockCN.Width = halfWidth;
                this.dataGrid_AccountStockHK.Dock = DockStyle.Left;
                this.dataGrid_AccountStockHK.Width = halfWidth;
            }
            else
            {
                this.btnAccountOnly.BackColor = GlobalValues.MainSelectBackColor;
                this.btnAccountAndHold.BackColor = GlobalValues.MainBackColor;
                this.btnAccountOnly.ForeColor = GlobalValues.MainSelectForeColor;
                this.btnAccountAndHold.ForeColor = GlobalValues.MainFontColor;

                // With holdings hidden, each funds grid fills its whole page.
                this.dataGrid_AccountFutures.Dock = DockStyle.Fill;
                this.dataGrid_AccountFuturesCN.Dock = DockStyle.Fill;
                this.dataGrid_AccountSpotGold.Dock = DockStyle.Fill;
                this.dataGrid_AccountStockAM.Dock = DockStyle.Fill;
                this.dataGrid_AccountStockCN.Dock = DockStyle.Fill;
                this.dataGrid_AccountStockHK.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 发送选中合约信息
        /// </summary>
        private void SendStockInfo(StockInfo stock)
        {
            try
            {
                // Selections made while data is loading are not broadcast.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                // A null lookup result or a lack of subscribers stops here. Otherwise the
                // selection is stored globally and SynchroStockInfo sends it.
                if (stock != null && InfoHandler != null)
                {
                    GlobalValues.currSelectedStockInfo = stock;
                    this.SynchroStockInfo();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将选中的持仓填入下单窗体
        /// </summary>
        private void FillStock(StockInfo stock, BaseLib.Bean.HoldInfoDispStockHK info, ChiCangInfo futuresInfo = null, BaseLib.Bean.HoldInfoInner futuresCNInfo = null)
        {
            // Autofill is opt-in: unless the common_order_dblclick_hold_autofill_flag entry in the
            // user's parameter set equals "1", nothing is filled. Past this point stock must be
            // non-null, because a null StockInfo throws on MarketType and the calling click
            // handler's catch logs it.
            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) != "1")
            {
                return;
            }

            // Routing is by MarketType first, then by which trade window exists or is active, with
            // useNewTradeFlag choosing between window generations. At most one window is filled,
            // except inner futures in the old mode, where both 1021 and 1051 are filled if
            // present.
            if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
            {
                // INE contracts within the international futures market go to FillINEHold with the
                // HoldInfoInner argument. Other international futures use FillHold with the
                // ChiCangInfo argument.
                if ("NY-INE" == stock.jiaoyisuo)
                {
                    if (GlobalValues.useNewTradeFlag)
                    {
                        // Each cast result is used without a null check, so the existence test on
                        // the key is what guards the call.
                        if (GlobalFunctions.FormIsExist(1003))
                        {
                            (GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures).FillINEHold(futuresCNInfo);
                        }
                    }
                    else if (GlobalFunctions.FormIsExist(1020))
                    {
                        (GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld).FillINEHold(futuresCNInfo);
                    }
                }
                else if (GlobalValues.useNewTradeFlag)
                {
                    // In the new mode, the international futures window 1003 is filled whenever it
                    // exists, whether or not it is the active trade form.
                    if (GlobalFunctions.FormIsExist(1003))
                    {
                        (GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures).FillHold(futuresInfo);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1020)
                {
                    // In the old mode, window 1020 is filled only when it is also the active trade
                    // form. Window 1045 is the next alternative and needs the same two conditions.
                    if (GlobalFunctions.FormIsExist(1020))
                    {
                        (GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld).FillHold(futuresInfo);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1045 && GlobalFunctions.FormIsExist(1045))
                {
                    (GlobalFunctions.getFormByFormKey(1045) as FormTradeFuturesNew).FillHold(futuresInfo);
                }
            }
            else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
            {
                // Inner futures fill through fillHoldData with the HoldInfoInner argument. The new
                // mode uses window 1015.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1015))
                    {
                        (GlobalFunctions.getFormByFormKey(1015) as FormTradeFuturesCN).fillHoldData(futuresCNInfo);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(1021))
                    {
                        (GlobalFunctions.getFormByFormKey(1021) as FormTradeFuturesCNOld).fillHoldData(futuresCNInfo);
                    }
                    // In the old mode both inner futures windows are checked, so each one that
                    // exists receives the holding.
                    if (GlobalFunctions.FormIsExist(1051))
                    {
                        (GlobalFunctions.getFormByFormKey(1051) as FormTradeFuturesCNNew).fillHoldData(futuresCNInfo);
                    }
                }
            }
            else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
            {
                // US holdings fill window 1016 in the new mode. In the old mode they fill
                // whichever of 1024, 1044 or 1046 is the active trade form.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1016))
                    {
                        (GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1024)
                {
                    if (GlobalFunctions.FormIsExist(1024))
                    {
                        (GlobalFunctions.getFormByFormKey(1024) as FormTradeStockAMOld).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1044)
                {
                    if (GlobalFunctions.FormIsExist(1044))
                    {
                        (GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1046 && GlobalFunctions.FormIsExist(1046))
                {
                    (GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld).FillHold(info);
                }
            }
            else if (stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_KRX)
            {
                // HK and KRX share the same windows, so a KRX holding fills the HK stock window
                // 1002 in the new mode. In the old mode it fills whichever of 1022, 1044 or 1046
                // is active.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1002))
                    {
                        (GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1022)
                {
                    if (GlobalFunctions.FormIsExist(1022))
                    {
                        (GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1044)
                {
                    if (GlobalFunctions.FormIsExist(1044))
                    {
                        (GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew).FillHold(info);
                    }
                }
                else if (GlobalValues.activedTradeFormKey == 1046 && GlobalFunctions.FormIsExist(1046))
                {
                    (GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld).FillHold(info);
                }
            }
            else if (stock.MarketType == GlobalConstants.MarketType_StockCN || stock.MarketType == GlobalConstants.MarketType_Spot)
            {
                // For CN stock and spot with the new trade flag set, nothing is filled and the
                // method returns.
                if (GlobalValues.useNewTradeFlag)
                {
                    GlobalFunctions.FormIsExist(1002);
                    return;
                }
                // In the old mode, window 1023 receives CN stock and spot holdings if it exists,
                // whether or not it is active.
                if (GlobalFunctions.FormIsExist(1023))
                {
                    (GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld).FillHold(info);
                }
            }
        }
    }
}
