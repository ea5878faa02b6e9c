/*
 * Hosts a search window that shows results in a main grid (dgvOrder) and a sub grid (dgvSubOrder)
 * for the current pair of SearchType and StockType. Reassigning either property first checks the
 * matching account where needed, then calls SetFormBySearchAndStock to rebuild the view and, for a
 * StockType change, scrolls both grids back to their first row and column. Each grid's column
 * layout is saved to its current config file just before that file name is replaced. Context-menu
 * items, buttons and a configurable cancel hotkey lead to refresh, cancel, column-layout and
 * condition-order actions, and condition actions go out through InfoHandler as InfoEvent messages.
 * Activated and FormClosing keep GlobalValues.activedSearchFormKey pointing at the active search
 * form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using BaseLib.DraraVio;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraTab;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraLayout;
using FenneLio;
using StockType = BaseLib.DraraVio.ZDEnumCls.StockType;
using SearchType = BaseLib.DraraVio.ZDEnumCls.SearchType;
using TradeKind = BaseLib.DraraVio.ZDEnumCls.TradeKind;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// Context-menu items used by the handlers below. Items whose Name ends in "_Sub" belong to
        /// the sub grid's menu, and toolStripMenuItem_SetColumnHead_Click checks that suffix to
        /// pick the grid.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LiquidationAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MarketClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CounterClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ConvertOpenMarket;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DelYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetCondition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyCondition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DelCondition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CancelSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CancelAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyOrder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DataExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SearchHistory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_UpToTop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DownToBottom;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Up;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Down;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh_Sub;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead_Sub;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth_Sub;
        private System.Windows.Forms.ContextMenuStrip MarketSubPopMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin_Sub;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowOrder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowOrderFill;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowOrderHold;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowAccount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowAccountHold;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_HoldInfoAll;
        private object mainDs;
        private object subDs;
        private System.ComponentModel.IContainer components;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_OrderSearch;
        private DevExpress.XtraTab.XtraTabPage tabPageStockCN;
        private DevExpress.XtraTab.XtraTabPage tabPageFutures;
        private DevExpress.XtraTab.XtraTabPage tabPageFuturesCN;
        private BaseLib.TelnoRio.Controls.ZDButton btnFresh;
        private BaseLib.TelnoRio.Controls.ZDButton btnCancelSelected;
        private BaseLib.TelnoRio.Controls.ZDButton btnCancelAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnModify;
        private DevExpress.XtraTab.XtraTabPage tabPageSpotGold;
        private DevExpress.XtraTab.XtraTabPage tabPageStock;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_futures;
        private DevExpress.XtraTab.XtraTabPage tabPage_order;
        private DevExpress.XtraTab.XtraTabPage tabPage_condition;
        private DevExpress.XtraTab.XtraTabPage tabPage_INE;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_OrderStockSearch;
        private DevExpress.XtraTab.XtraTabPage tabPageStockHK;
        private DevExpress.XtraTab.XtraTabPage tabPageStockAM;
        private DevExpress.XtraTab.XtraTabPage tabPageStockKRX;
        /// <summary>
        /// Main result grid. The condition-order handlers read their selected row from this grid
        /// and cast its bound item to ConditionOrderInfo.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dgvOrder;
        private System.Windows.Forms.Panel pnlOperationBtn;
        private BaseLib.TelnoRio.Controls.ZDButton btnSearchHistory;
        private BaseLib.ZDComboBox cmbFilterList;
        private BaseLib.TelnoRio.Controls.ZDButton btnSellOutMarketPingcang;
        private BaseLib.TelnoRio.Controls.ZDButton btnYSClearAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnLiquidationAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnConvertKaicangMarket;
        private BaseLib.TelnoRio.Controls.ZDButton btnCounterPingCang;
        private BaseLib.TelnoRio.Controls.ZDButton btnMarketPingCang;
        private BaseLib.TelnoRio.Controls.ZDButton btnSellOutCounterPingcang;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkNeedConfirm;
        private System.Windows.Forms.Panel pnlBtnFresh;
        private System.Windows.Forms.Panel pnlBtnLiquidationAll;
        private System.Windows.Forms.Panel pnlBtnMarketPingCang;
        private System.Windows.Forms.Panel pnlBtnCounterPingCang;
        private System.Windows.Forms.Panel pnlBtnConvertKaicangMarket;
        private System.Windows.Forms.Panel pnlBtnSellOutCounterPingcang;
        private System.Windows.Forms.Panel pnlBtnSellOutMarketPingcang;
        private System.Windows.Forms.Panel pnlBtnCancelSelected;
        private System.Windows.Forms.Panel pnlBtnCancelAll;
        private System.Windows.Forms.Panel pnlBtnModify;
        private System.Windows.Forms.Panel pnlBtnNeedConfirm;
        private System.Windows.Forms.Panel pnlBtnYSClearAll;
        private System.Windows.Forms.Panel pnlBtnFilterList;
        private System.Windows.Forms.Panel pnlBtnSearchHistory;
        private System.Windows.Forms.Panel pnlShowViewBtn;
        private BaseLib.TelnoRio.Controls.ZDButton btnShowRestingHold;
        private BaseLib.TelnoRio.Controls.ZDButton btnShowRestingFill;
        private BaseLib.TelnoRio.Controls.ZDButton btnShowRestingOrder;
        private BaseLib.TelnoRio.Controls.ZDButton btnAccountAndHold;
        private BaseLib.TelnoRio.Controls.ZDButton btnAccountOnly;
        private System.Windows.Forms.Panel pnlBtnShowRestingOrder;
        private System.Windows.Forms.Panel pnlBtnShowRestingFill;
        private System.Windows.Forms.Panel pnlBtnShowRestingHold;
        private System.Windows.Forms.Panel pnlBtnAccountOnly;
        private System.Windows.Forms.Panel pnlBtnAccountAndHold;
        private DevExpress.XtraTab.XtraTabPage tabPage_futures;
        private DevExpress.XtraTab.XtraTabPage tabPage_total;
        private DevExpress.XtraTab.XtraTabPage tabPage_detail;
        private DevExpress.XtraTab.XtraTabPage tabPage_tiaoqi;
        private DevExpress.XtraTab.XtraTabPage tabPage_yingsun;
        /// <summary>
        /// Secondary grid, picked by the "_Sub" context-menu items and saved to
        /// subDgvColConfigFile.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dgvSubOrder;
        private BaseLib.PanelWithCustomBorder pnlMainView;
        private BaseLib.PanelWithCustomBorder pnlSubView;
        private System.Windows.Forms.Panel panel1;
        private BaseLib.TabControlEx tabCtrl_Sub;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Splitter splitter_viewType;
        private BaseLib.TabControlEx tabCtrl_Main;
        private System.Windows.Forms.TabPage tabPage2;
        private BaseLib.PanelWithCustomBorder pnlTabCtrlStockType;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlShowSelOnly;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit chkShowSelOnly;
        private System.Windows.Forms.Panel pnlHeader;
        private BaseLib.Menu.ZDSearchMenu zdSearchMenu1;
        private DevExpress.XtraTab.XtraTabPage tabPageStockSGQ;
        private System.Windows.Forms.Panel pnlBtnHoldInfoAll;
        private BaseLib.TelnoRio.Controls.ZDButton btnHoldInfoAll;
        private System.Windows.Forms.Panel pnlBtnSaveAllToSelf;
        private BaseLib.TelnoRio.Controls.ZDButton btnSaveAllToSelf;
        private DevExpress.XtraTab.XtraTabPage tabPageStockASX;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainerControl_main;
        private System.Windows.Forms.SplitContainer splitContainerControl_bottom;
        private System.Windows.Forms.Panel pnlBtnStopLossProfit;
        private BaseLib.TelnoRio.Controls.ZDButton btnStopLossProfit;

        /// <summary>
        /// Identifies this form type. GetFromKey returns it, and Activated copies it into
        /// GlobalValues.activedSearchFormKey.
        /// </summary>
        public const int FORM_KEY = 1058;

        /// <summary>
        /// Backing fields for the StockType and SearchType properties. Code that should trigger a
        /// view rebuild must go through the properties, because assigning these fields directly
        /// skips SetFormBySearchAndStock.
        /// </summary>
        private StockType winSearchRsltType = StockType.STOCK;
        private SearchType winSearchType = SearchType.Weituo;
        /// <summary>
        /// Both view configs start with the sub view hidden and a DistanceRate of 0.5.
        /// </summary>
        private ViewTypeConfig viewTypeGuadan = new ViewTypeConfig { ViewType = ViewType.HideSubView, DistanceRate = 0.5M };
        private ViewTypeConfig viewTypeAccount = new ViewTypeConfig { ViewType = ViewType.HideSubView, DistanceRate = 0.5M };
        /// <summary>
        /// Per-TradeKind flags for showing only the selected instrument. UpdOnlyShowSelDic writes
        /// them and GetOnlyShowSelStatus reads them.
        /// </summary>
        public Dictionary<TradeKind, bool> onlyShowSelDic = new Dictionary<TradeKind, bool>();
        /// <summary>
        /// Each assignment first saves dgvOrder's current column layout to the file named by the
        /// old value, then stores the new name. This way switching to another view's config does
        /// not lose edits made to the previous one. On the first assignment the old value is null
        /// or empty, so nothing is saved.
        /// </summary>
        private string mainDgvColConfigFile
        {
            get { return mainDgvConfigFile; }
            set
            {
                if (!string.IsNullOrEmpty(mainDgvColConfigFile))
                {
                    string configFilePath = mainDgvColConfigFile;
                    // The file actually written may be a default file chosen by
                    // GetConfigFileOrDefaultFile. The original path is still passed through to
                    // SavehangqingheadInfo.
                    string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(configFilePath);
                    GlobalFunctions.SavehangqingheadInfo(dgvOrder, configFileName, configFilePath);
                }
                mainDgvConfigFile = value;
            }
        }
        /// <summary>
        /// Same save-then-replace pattern as mainDgvColConfigFile, applied to dgvSubOrder.
        /// </summary>
        private string subDgvColConfigFile
        {
            get { return subDgvConfigFile; }
            set
            {
                if (!string.IsNullOrEmpty(subDgvColConfigFile))
                {
                    string configFilePath = subDgvColConfigFile;
                    string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(configFilePath);
                    GlobalFunctions.SavehangqingheadInfo(dgvSubOrder, configFileName, configFilePath);
                }
                subDgvConfigFile = value;
            }
        }
        /// <summary>
        /// Raw storage behind the two config-file properties. Writing these directly skips saving
        /// the outgoing layout.
        /// </summary>
        private string mainDgvConfigFile;
        private string subDgvConfigFile;
        /// <summary>
        /// TrimEnd('\\') strips every trailing backslash from SelfConfigPath, so the combined path
        /// has exactly one separator whether or not the configured path ends with one.
        /// </summary>
        string holdConfigFilePath_HK = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_hk.cfg";
        string holdConfigFilePath_AM = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_am.cfg";
        string holdConfigFilePath_KRX = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_krx.cfg";
        string holdConfigFilePath_SGQ = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_sgq.cfg";
        string holdConfigFilePath_Futures = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_futures.cfg";
        string holdConfigFilePath_FuturesINE = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_futures_ine.cfg";
        string holdConfigFilePath_FuturesCN = GlobalValues.SelfConfigPath.TrimEnd('\\') + @"\stockholdlist_selfdefine_futures_cn.cfg";
        private bool isTabControlChanging = false;
        private bool isSizeChangingByCustom = false;
        private bool isLoaded = false;
        private Image WinBackImage;
        /// <summary>
        /// Changing the market type is ignored unless the account tied to that type exists and is
        /// logged in. Futures types map to AccountManager.Futures, every stock type is checked
        /// against AccountManager.StockHK, and domestic futures types map to
        /// AccountManager.FuturesCN. A value that none of the three predicates accepts leaves the
        /// type unchanged.
        /// </summary>
        private BaseLib.DraraVio.ZDEnumCls.StockType StockType
        {
            get { return winSearchRsltType; }
            set
            {
                AccountDataInfo account = null;
                // The order of these checks matters. A type accepted by more than one predicate
                // uses the first matching account.
                if (BaseLib.BusinessFunction.IsFutures(value))
                {
                    account = AccountManager.Futures;
                }
                else if (BaseLib.BusinessFunction.IsStock(value))
                {
                    account = AccountManager.StockHK;
                }
                else if (BaseLib.BusinessFunction.IsFuturesCN(value))
                {
                    account = AccountManager.FuturesCN;
                }
                if (account == null)
                {
                    return;
                }
                if (!account.IsLoggedIn)
                {
                    return;
                }
                // Setting the current value again does nothing, so the view is not rebuilt on
                // repeated assignments.
                if (winSearchRsltType != value)
                {
                    bool isSStockSwitchHK = false; //是否为股票之间的切换
                    // This flag is true only when the window is in Hold search and both the old
                    // and new types are stock types. The comparison must happen before
                    // winSearchRsltType is overwritten, or the old type would be lost.
                    if (SearchType == SearchType.Hold && BaseLib.BusinessFunction.IsStock(winSearchRsltType) && BaseLib.BusinessFunction.IsStock(value))
                    {
                        isSStockSwitchHK = true;
                    }

                    // The field is updated before SetFormBySearchAndStock runs, so the rebuild
                    // sees the new type.
                    winSearchRsltType = value;
                    SetFormBySearchAndStock(isSStockSwitchHK);
                    try
                    {
                        // Both grids scroll back to the top-left after the switch. Row 0 and
                        // column 0 must be visible and not frozen, because DataGridView throws
                        // when a hidden or frozen row or column is made the first scrolled one.
                        // The empty catch keeps any remaining grid error from stopping the switch.
                        if (this.dgvOrder.RowCount > 0 && this.dgvOrder.ColumnCount > 0)
                        {
                            if (this.dgvOrder.Rows[0].Visible && !this.dgvOrder.Rows[0].Frozen)
                            {
                                this.dgvOrder.FirstDisplayedScrollingRowIndex = 0;
                            }

                            if (this.dgvOrder.Columns[0].Visible && !this.dgvOrder.Columns[0].Frozen)
                            {
                                this.dgvOrder.FirstDisplayedScrollingColumnIndex = 0;
                            }
                        }
                        if (this.dgvSubOrder.RowCount > 0 && this.dgvSubOrder.ColumnCount > 0)
                        {
                            if (this.dgvSubOrder.Rows[0].Visible && !this.dgvSubOrder.Rows[0].Frozen)
                            {
                                this.dgvSubOrder.FirstDisplayedScrollingRowIndex = 0;
                            }

                            if (this.dgvSubOrder.Columns[0].Visible && !this.dgvSubOrder.Columns[0].Frozen)
                            {
                                this.dgvSubOrder.FirstDisplayedScrollingColumnIndex = 0;
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Changing the search mode can also force the market type back to FUTURE. FUTURE_CN is
        /// kept only with Weituo search, and FUTURE_CN_DETAIL only with Filled search. That reset
        /// goes through the StockType setter, so it takes effect only if that setter's account
        /// checks pass.
        /// </summary>
        private SearchType SearchType
        {
            get { return winSearchType; }
            set
            {
                if (winSearchType != value)
                {
                    // winSearchType is assigned before the StockType reset. That way the StockType
                    // setter's Hold check, and both rebuilds, see the new search mode.
                    winSearchType = value;
                    if (winSearchType != SearchType.Weituo && StockType == StockType.FUTURE_CN)
                    {
                        StockType = StockType.FUTURE;
                    }
                    else if (winSearchType != SearchType.Filled && StockType == StockType.FUTURE_CN_DETAIL)
                    {
                        StockType = StockType.FUTURE;
                    }
                    // The form is rebuilt here even if StockType was just changed (which rebuilt
                    // it once already), so a mode change always refreshes the layout. The new mode
                    // is then passed on to the search menu.
                    SetFormBySearchAndStock(false);
                    this.zdSearchMenu1.SearchType = SearchType;
                }
            }
        }
        /// <summary>
        /// Inserts or overwrites the flag for the given kind, then immediately applies it through
        /// DoOnlyShowSelectStock. Calling it twice with the same kind keeps a single entry holding
        /// the last value.
        /// </summary>
        public void UpdOnlyShowSelDic(TradeKind kind, bool onlyShowSel)
        {
            if (this.onlyShowSelDic.ContainsKey(kind))
            {
                this.onlyShowSelDic[kind] = onlyShowSel;
            }
            else
            {
                this.onlyShowSelDic.Add(kind, onlyShowSel);
            }

            this.DoOnlyShowSelectStock(onlyShowSel);
        }
        /// <summary>
        /// Returns false for a kind that has never been recorded, so "not set" reads the same as
        /// "off".
        /// </summary>
        public bool GetOnlyShowSelStatus(TradeKind kind)
        {
            return this.onlyShowSelDic.ContainsKey(kind) && this.onlyShowSelDic[kind];
        }

        #region public
        /// <summary>
        /// The background is reapplied only when a different Image reference is assigned. Assigning
        /// the same object again skips changeFormBackGround.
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
        #endregion

        public int GetFromKey()
        {
            return FORM_KEY;
        }
        #region 消息
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        /// <summary>
        /// Registration key given by the caller through setAddKey. It stays -1 until then, and
        /// FormClosing passes it to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Any exception during setup is logged rather than thrown, so the form can still be
        /// created after a partial initialisation failure.
        /// </summary>
        public FormSearchOrderAll()
        {
            try
            {
                this.InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                // This goes through the winBackImage property, so if GlobalValues.background is
                // not null, changeFormBackGround runs during construction.
                this.winBackImage = GlobalValues.background;


                // Subscribes to a static event on GlobalValues, so layout-type changes made
                // anywhere in the application reach this form.
                GlobalValues.AfterChangeLayoutType += new System.Action(GlobalValues_AfterChangeLayoutType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// isLoaded becomes true only after InitData returns without throwing. If InitData fails,
        /// the exception is logged and the flag stays false.
        /// </summary>
        private void FormSearchOrder_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitData();
                isLoaded = true;
                this.splitContainerControl_bottom.SplitterWidth = 2;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes this form the active search form and re-applies tab display and layout. A floating
        /// window that is not its pane's active content, and is not activated, is skipped. This
        /// keeps one floating window from claiming activation for another.
        /// </summary>
        private void FormSearchOrder_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体激活操作");
                //如果窗体是浮动的，取当前位置是否就是激活窗口。
                if (this.IsFloat && this.FloatPane.ActiveContent != (this as IDockContent) && !this.IsActivated)
                {
                    return;
                }
                GlobalValues.activedSearchFormKey = this.GetFromKey();
                this.changeTabDisplay();
                this.RstFormLayout();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 窗体关闭

        /// <summary>
        /// One-key cancel works only in Weituo or Guadan search. The flag must be "1" and an
        /// all-cancel key must be configured, even before the cancel-selected key is looked at.
        /// Each configured key name is looked up first in keybordMap and then in littleKeybordMap,
        /// and it matches if either map gives the pressed KeyCode. The all-cancel and
        /// cancel-selected checks run one after the other, so if both names resolve to the same
        /// key, one key press runs both CancelAll and CancelSel.
        /// </summary>
        private void FormSearchOrder_KeyUp(object sender, KeyEventArgs e)
        {
            //指令单窗口一键撤单
            try
            {
                if (winSearchType != SearchType.Weituo && winSearchType != SearchType.Guadan)
                    return;
                string quickkey_All = GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey", GlobalValues.SelfParamSetConfig);
                string quickkey_Sel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_select_quickkey", GlobalValues.SelfParamSetConfig);
                string guadan_Quickcancle = GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey_flag", GlobalValues.SelfParamSetConfig);
                if (guadan_Quickcancle == "1" && quickkey_All != "")
                {
                    GlobalFunctions.logOperation("查询窗体一键撤单操作");
                    Keys _keyCode = Keys.None;
                    if (quickkey_All != "")
                    {
                        if (GlobalValues.keybordMap.TryGetValue(quickkey_All, out _keyCode) && e.KeyCode == _keyCode)
                        {
                            CancelAll(false);
                        }
                        else
                        {
                            if (GlobalValues.littleKeybordMap.TryGetValue(quickkey_All, out _keyCode) && e.KeyCode == _keyCode)
                            {
                                CancelAll(false);
                            }
                        }
                    }
                    if (quickkey_Sel != "")
                    {
                        if (GlobalValues.keybordMap.TryGetValue(quickkey_Sel, out _keyCode) && e.KeyCode == _keyCode)
                        {
                            CancelSel();
                        }
                        else
                        {
                            if (GlobalValues.littleKeybordMap.TryGetValue(quickkey_Sel, out _keyCode) && e.KeyCode == _keyCode)
                            {
                                CancelSel();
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
        /// Unregisters the form by AddKey and clears activedSearchFormKey to -1. After this, no
        /// search form counts as active until another one is activated.
        /// </summary>
        private void FormSearchOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体关闭操作");
                GlobalFunctions.RemoveForm(AddKey);
                GlobalValues.activedSearchFormKey = -1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Forces a full repaint after every size change, so the custom-drawn background and
        /// borders are redrawn at the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }

        /// <summary>
        /// Records the "show selected only" checkbox state for the current market's TradeKind, but
        /// only in Weituo search. Futures types map to Futures, stock types to StockOut, domestic
        /// futures types to FutureIn, and SPOTGOLD to Spot. Any other type, or any other search
        /// mode, records nothing.
        /// </summary>
        private void chkShowSelOnly_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("chkShowSelOnly_CheckedChanged只显示选中合约或股票");
            if (this.SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo)
            {
                if (BaseLib.BusinessFunction.IsFutures(this.StockType))
                {
                    this.UpdOnlyShowSelDic(TradeKind.Futures, this.chkShowSelOnly.Checked);
                }
                else if (BaseLib.BusinessFunction.IsStock(this.StockType))
                {
                    this.UpdOnlyShowSelDic(TradeKind.StockOut, this.chkShowSelOnly.Checked);
                }
                else if (BaseLib.BusinessFunction.IsFuturesCN(this.StockType))
                {
                    this.UpdOnlyShowSelDic(TradeKind.FutureIn, this.chkShowSelOnly.Checked);
                }
                else if (this.StockType== BaseLib.DraraVio.ZDEnumCls.StockType.SPOTGOLD)
                {
                    this.UpdOnlyShowSelDic(TradeKind.Spot, this.chkShowSelOnly.Checked);
                }
            }
        }

        /// <summary>
        /// One handler serves both grids' menus. A sender whose Name ends in "_Sub" switches the
        /// target to dgvSubOrder and its config file. Otherwise dgvOrder and the main config file
        /// are used. FormSetColumnHead opens as a modal dialog only when a config path has been
        /// set.
        /// </summary>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单打开设置列头显示操作");
                DoubleBufferDataGridView currDGV = null;
                string configPath = "";
                if (sender is ToolStripMenuItem)
                {
                    currDGV = this.dgvOrder;
                    configPath = this.mainDgvColConfigFile;
                    if ((sender as ToolStripMenuItem).Name.EndsWith("_Sub"))
                    {
                        currDGV = this.dgvSubOrder;
                        configPath = this.subDgvColConfigFile;
                    }
                    if (currDGV != null && configPath != "")
                    {
                        FormSetColumnHead fch = new FormSetColumnHead(GetFromKey(), configPath, currDGV);
                        fch.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Delegates to the refresh button's handler only while that button is enabled. This way
        /// the menu follows the same enabled state as the button.
        /// </summary>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.btnFresh.Enabled)
                {
                    this.btnFresh_Click(this.btnFresh, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds the target grid through the context menu's SourceControl. One handler therefore
        /// resizes whichever grid was right-clicked, and it quietly returns if the sender is not a
        /// menu item on a ContextMenuStrip opened over a DataGridView.
        /// </summary>
        private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单调整列宽操作");
                if (!(sender is ToolStripMenuItem))
                    return;
                if (!((sender as ToolStripMenuItem).GetCurrentParent() is ContextMenuStrip))
                    return;
                if (!((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DataGridView is DataGridView))
                    return;
                GlobalFunctions.ChangeGridViewColumnWidth(((((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DataGridView), false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Does nothing when no instrument is selected. It shows a message and stops for a main
        /// contract (IsMain). It sends an OpenConditionSet message only while the condition tab is
        /// selected.
        /// </summary>
        private void toolStripMenuItem_SetCondition_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单打开设置条件单操作");
                if (GlobalValues.currSelectedStockInfo == null)
                    return;

                if (GlobalValues.currSelectedStockInfo.IsMain)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    return;
                }

                // The selected condition order is attached only when its status equals
                // CONDITION_ORDER_STATUS_WEICHUFA. A row with any other status, or no selection at
                // all, sends the same message type with Info set to null.
                if (this.tabControl_futures.SelectedTabPage == this.tabPage_condition)
                {
                    DataGridView dgvCondition = this.dgvOrder;
                    if (dgvCondition != null && dgvCondition.SelectedRows != null && dgvCondition.SelectedRows.Count > 0)
                    {
                        ConditionOrderInfo row = dgvCondition.SelectedRows[0].DataBoundItem as ConditionOrderInfo;
                        if (row.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                        {
                            InfoData reuseInfo = new InfoData();
                            reuseInfo.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                            reuseInfo.Info = row;
                            this.InfoHandler(this, new InfoEvent(reuseInfo));
                        }
                        else
                        {
                            InfoData reuseInfo = new InfoData();
                            reuseInfo.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                            reuseInfo.Info = null;
                            this.InfoHandler(this, new InfoEvent(reuseInfo));
                        }
                    }
                    else
                    {
                        InfoData reuseInfo = new InfoData();
                        reuseInfo.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
                        reuseInfo.Info = null;
                        this.InfoHandler(this, new InfoEvent(reuseInfo));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a ModifyConditionSet message carrying the first selected condition order, but only
        /// when its status equals CONDITION_ORDER_STATUS_WEICHUFA. Another status, or an empty
        /// selection, shows a message box instead and sends nothing.
        /// </summary>
        private void toolStripMenuItem_ModifyCondition_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体右键菜单修改条件单操作");  
                DataGridView dgvCondition = this.dgvOrder;
                if (dgvCondition != null && dgvCondition.SelectedRows != null && dgvCondition.SelectedRows.Count > 0)
                {
                    // Only SelectedRows[0] is used, so with several rows selected, only the first
                    // one in the collection's order is acted on.
                    ConditionOrderInfo row = dgvCondition.SelectedRows[0].DataBoundItem as ConditionOrderInfo;
                    if (row.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        InfoData reuseInfo = new InfoData();
                        reuseInfo.InfoType = InfoType.OrderFutures_Send_Message_ModifyConditionSet;
                        reuseInfo.Info = row;
                        this.InfoHandler(this, new InfoEvent(reuseInfo));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100129", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a DelConditionSet message for the first selected condition order after the user
        /// confirms with OK. The status and selection rules are the same as for modify. Choosing
        /// Cancel in the confirmation sends nothing.
        /// </summary>
        private void toolStripMenuItem_DelCondition_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销条件单操作");           
                DataGridView dgvCondition = this.dgvOrder;
                if (dgvCondition != null && dgvCondition.SelectedRows != null && dgvCondition.SelectedRows.Count > 0)
                {
                    ConditionOrderInfo row = dgvCondition.SelectedRows[0].DataBoundItem as ConditionOrderInfo;
                    if (row.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077", null), GlobalFunctions.getTxtByKey("Msg_Title_200006", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            InfoData reuseInfo = new InfoData();
                            reuseInfo.InfoType = InfoType.OrderFutures_Send_Message_DelConditionSet;                            
                            reuseInfo.Info = row;
                            this.InfoHandler(this, new InfoEvent(reuseInfo));
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100130", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                    }
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100131", null), GlobalFunctions.getTxtByKey("Msg_Title_200012", null));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reuses the cancel-selected button handler, passing null for both sender and event args,
        /// so the menu and the button share one cancel path.
        /// </summary>
        private void toolStripMenuItem_CancelSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("查询窗体右键菜单撤销选中单操作");
                this.button_Cancel_Selected_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
