/*
 * Builds and drives a tabbed window of data grids, one per market kind: outer futures with hold,
 * hold-detail, stop set and INE views, plus inner futures, CN, HK, AM and KRX stocks, and spot.
 * The constructor only lays out the controls and applies language and background; the Load event
 * calls initData. initData wires tab events, builds context menus, and configures each grid only
 * when its GlobalValues capability flag is set. It then binds shared global lists, removes tabs
 * for disabled markets, and places the toolbar buttons. Messages from other windows arrive through
 * SendInfoToFrom, which marshals UI work onto the form's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using CommonClassLib;
using FenneLio.FormMarket;
using System.Collections.Concurrent;
using System.Data;
using DevExpress.LookAndFeel;

namespace VelnoVik.search
{
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        #region 变量
        /// <summary>
        /// Returned unchanged by GetFromKey; it is separate from AddKey, which setAddKey overwrites
        /// per instance.
        /// </summary>
        public const int FORM_KEY = 1007;

        public StockInfo stockInfo;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LiquidationAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MarketClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CounterClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ConvertOpenMarket;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifyYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DelYingSun;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StyleSelf;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenuFutures;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenuFuturesDetail;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenuYingSunSet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;

        private System.ComponentModel.IContainer components;
        private DoubleBufferDataGridView dataGrid_HoldFutures;
        private DoubleBufferDataGridView dataGrid_HoldStockCN;
        private DoubleBufferDataGridView dataGrid_HoldFuturesCN;
        private DoubleBufferDataGridView DataGridView_YingSunSet;
        private DoubleBufferDataGridView dataGrid_HoldFuturesDetail;
        private ZDCheckBoxEX checkBox_needConfirm;
        private TabControlEx tabControl_HoldSearch;
        private System.Windows.Forms.TabPage tabPageStockCN;
        private System.Windows.Forms.TabPage tabPageFutures;
        private System.Windows.Forms.TabPage tabPageFuturesCN;
        /// <summary>
        /// Inner tab control of the outer-futures area: setYinSunConditionRight adds or removes
        /// tabPage_yingsun here, and initTabPage removes tabPage_INE from it.
        /// </summary>
        private TabControlEx tabControl_hold;
        private System.Windows.Forms.TabPage tabPage_hold;
        private System.Windows.Forms.TabPage tabPage_holddetail;
        private System.Windows.Forms.TabPage tabPage_yingsun;
        /// <summary>
        /// The refresh button anchors the toolbar row: moveButtons places it first, the other
        /// buttons are chained to its right, and initTabPage derives hideWidth from its X position.
        /// </summary>
        private ZDButton button_Frush;
        private ZDButton button_MarketPingCang;
        private ZDButton button_CounterPingCang;
        private ZDButton button_convertkaicang_market;
        private System.Windows.Forms.Panel panel_Futures_Left;
        private ZDButton btn_Futures_Bottom;
        private ZDButton btn_Futures_Top;
        private ZDButton btn_Futures_Down;
        private ZDButton btn_Futures_Up;
        private System.Windows.Forms.Panel pnl_Futures_Fill;
        /// <summary>
        /// Its width plus 50 is added to the tab-header width when moveButtons computes where
        /// button_Frush goes.
        /// </summary>
        private SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_StockCN_Left;
        private ZDButton btn_StockCN_Bottom;
        private ZDButton btn_StockCN_Top;
        private ZDButton btn_StockCN_Down;
        private ZDButton btn_StockCN_Up;
        private ZDButton button_LiquidationAll;
        private System.Windows.Forms.TabPage tabPageSpotGold;
        private DoubleBufferDataGridView dataGrid_HoldSpotGold;
        /// <summary>
        /// Shown, together with cmb_codeList, only when the ping-cang buttons are hidden and both
        /// the futures tab and the yingsun tab are selected (see showPingCangButtons).
        /// </summary>
        private ZDButton button_ysClearAll;
        private ZDComboBox cmb_codeList;
        private System.Windows.Forms.TabPage tabPageStock;
        /// <summary>
        /// Holds the HK, AM and KRX pages; once initTabPage has removed all three, the parent
        /// tabPageStock is removed as well.
        /// </summary>
        private TabControlEx tabControl_HoldStockSearch;
        private System.Windows.Forms.TabPage tabPageStockHK;
        private System.Windows.Forms.TabPage tabPageStockAM;
        private DoubleBufferDataGridView dataGrid_HoldStockHK;
        private System.Windows.Forms.Panel panel_StockHK_Left;
        private ZDButton btn_HK_Bottom;
        private ZDButton btn_HK_Top;
        private ZDButton btn_HK_Down;
        private ZDButton btn_HK_Up;
        private DoubleBufferDataGridView dataGrid_HoldStockAM;
        private System.Windows.Forms.Panel panel_StockAM_Left;
        private ZDButton btn_AM_Bottom;
        private ZDButton btn_AM_Top;
        private ZDButton btn_AM_Down;
        private ZDButton btn_AM_Up;
        private System.Windows.Forms.TabPage tabPageStockKRX;
        private DoubleBufferDataGridView dataGrid_HoldStockKRX;
        private System.Windows.Forms.Panel panel_StockKRX_Left;
        private ZDButton btn_KRX_Bottom;
        private ZDButton btn_KRX_Top;
        private ZDButton btn_KRX_Down;
        private ZDButton btn_KRX_Up;
        private ZDButton button_mkdjpc;
        private ZDButton button_mksjpc;
        private System.Windows.Forms.TabPage tabPage_INE;
        private DoubleBufferDataGridView dataGrid_HoldINE;

        /// <summary>
        /// 皮肤背景
        /// </summary>
        private System.Drawing.Image WinBackImage;
        /// <summary>
        /// Setting the image triggers a background repaint, but only when the new reference differs
        /// from the stored one, so assigning the same Image object again does nothing.
        /// </summary>
        public System.Drawing.Image winBackImage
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
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Off the UI thread the repaint runs through Invoke, which blocks the caller until
        /// GlobalFunctions.changeFormBackGround has finished on the form's thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)delegate
                {
                    GlobalFunctions.changeFormBackGround(this);
                });
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        private string MsgTitle = "";
        private string MsgContent = "";

        private int yingsunTabPageWidth;
        /// <summary>
        /// Set by initTabPage to button_Frush's X minus 100; moveButtons only repositions the
        /// buttons while this is positive, so it stays at 0 and blocks moving until initTabPage has
        /// run.
        /// </summary>
        private int hideWidth;
        /// <summary>
        /// Becomes true on the first successful move, which makes every later moveButtons call a
        /// no-op.
        /// </summary>
        private bool moveFlag;
        private Dictionary<string, string> stockHoldHis;

        // 港股配置文件
        private string holdConfigFilePath_HK = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_hk.cfg";

        // A股配置文件
        private string holdConfigFilePath_AM = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_am.cfg";

        // 期货配置文件
        private string holdConfigFilePath_Futures = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_futures.cfg";

        // 股票配置文件
        private string holdConfigFilePath_StockCN = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_stockcn.cfg";

        // 现货配置文件
        private string holdConfigFilePath_SpotGold = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_spotgold.cfg";

        // 韩股配置文件
        private string holdConfigFilePath_KRX = GlobalValues.SelfConfigPath + "\\stockholdlist_selfdefine_krx.cfg";

        // 各个持仓表格对应的配置文件map
        private Dictionary<DoubleBufferDataGridView, string> viewColumnInitFileDic = new Dictionary<DoubleBufferDataGridView, string>();

        /// <summary>
        /// 持仓界面根据key区分不同界面的具体名
        /// </summary>
        public int AddKey = -1;
        #endregion 变量

        #region 基本方法
        /// <summary>
        /// Exceptions are logged and swallowed, so a failing step still returns a form, possibly
        /// without language or background applied.
        /// </summary>
        public FormSearchHold()
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                // Assigned through the property rather than the field, so the setter's change
                // check runs and the background is applied immediately.
                this.winBackImage = GlobalValues.background;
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
                // The handlers are attached with +=, so each call to initData adds another
                // subscription; Load calls it once.
                this.tabControl_HoldSearch.SelectedIndexChanged += tabControl_HoldSearch_SelectedIndexChanged;
                this.tabControl_hold.SelectedIndexChanged += tabControl_hold_SelectedIndexChanged;
                //右键菜单初始化
                InitContentMenuItem();
                // A grid is configured only when its market is enabled. The INE grid is nested
                // under the outer-futures flag, so it needs both CanUseFuturesOutFlag and
                // CanUseINEFlag.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    initDataGridFutures();
                    initDataGridFuturesDetail();

                    initDataGridFuturesYingSunSet();

                    if (GlobalValues.CanUseINEFlag)
                    {
                        initDataGridINE();
                    }
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    initDataGridStockHK();
                    initDataGridStockAM();
                }
                // The KRX grid is built by its own flag, as the KRX tab is kept by it.
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    initDataGridStockKRX();
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    initDataGridStockCN();
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    initDataGridFuturesCN();
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    initDataGridSpotGold();
                }

                // The order matters: grids get their columns before data is bound, and initTabPage
                // must set hideWidth before moveButtons, which does nothing while hideWidth is 0.
                // showPingCangButtons then places the yingsun controls relative to button_Frush's
                // final position.
                bindData();
                this.initTabPage(GlobalValues.TradeType);
                this.moveButtons();
                this.showPingCangButtons();
                setYinSunConditionRight();
                // CodeFilter is attached to a global event, so this form receives stop-loss/profit
                // filter notifications raised elsewhere.
                GlobalValues.StopLossProfitFilterHandle += CodeFilter;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变界面的语言显示
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke posts the language change and returns at once, unlike
                    // changeFormSkinNo, which waits with Invoke.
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

        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the re-entered changeFormSkinNo has run
                // the else branch on the UI thread.
                this.Invoke(this.ChangeSkinNODelegate, null);
            }
            else
            {
                GlobalFunctions.changeFormSkinNo(this);
                // Grid styles are reset after the general skin change, so the DrabetorGe grid style is
                // applied last and is not overwritten.
                this.setFormColor();
            }
        }

        #region 设置颜色
        /// <summary>
        /// Resets both tab controls' colours, then applies the DrabetorGe style to all ten grids,
        /// whether or not their market was initialised by initData.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                this.tabControl_hold.ResetColor();
                this.tabControl_HoldSearch.ResetColor();
                //持仓
                dataGrid_HoldFutures.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldFuturesDetail.setStyle(GlobalValues.DrabetorGe, true);
                this.DataGridView_YingSunSet.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockAM.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockHK.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldFuturesCN.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldSpotGold.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldStockKRX.setStyle(GlobalValues.DrabetorGe, true);
                dataGrid_HoldINE.setStyle(GlobalValues.DrabetorGe, true);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        /// <summary>
        ///  供外部调用的方法
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // The style message restyles seven grids; the spot, KRX and INE grids are restyled
                // only through setFormColor.
                if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    this.dataGrid_HoldStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldFuturesDetail.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.DataGridView_YingSunSet.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                    this.dataGrid_HoldStockAM.setSearchListStyle(GlobalValues.DrabetorGe);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // Info must be a boxed int; any other type throws InvalidCastException, which
                    // the outer catch logs before any tab changes.
                    var tradetype = (int)obj.Info;
                    // Tab switching touches controls, so a call from a worker thread is run
                    // synchronously on the UI thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((Action)delegate
                        {
                            changeTabDisplayByType(tradetype);
                        });
                    }
                    else
                    {
                        changeTabDisplayByType(tradetype);
                    }
                }
                else if (obj.InfoType == InfoType.Fresh_Button_Reset)
                {
                    //刷新按钮可用
                    if (this.InvokeRequired)
                    {
                        this.Invoke((Action)delegate
                        {
                            FreshBtnReset();
                        });
                    }
                    else
                    {
                        FreshBtnReset();
                    }
                }
                else if (obj.InfoType == InfoType.Column_Head_Changed)
                {
                    // Info carries a column-display file path. Each grid whose registered path
                    // equals it exactly reloads its columns, and several grids may share one path.
                    // ToList takes a snapshot so ResplaceColumns cannot disturb the enumeration.
                    var strFilepath = obj.Info.ToString();
                    foreach (var curr in this.viewColumnInitFileDic.Where(v => v.Value == strFilepath).ToList())
                    {
                        curr.Key.ResplaceColumns(strFilepath);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        #region 加载、事件

        /// <summary>
        /// All grids are built here rather than in the constructor, so the first display already
        /// has columns, data sources and tab visibility set.
        /// </summary>
        private void FormSearchHold_Load(object sender, EventArgs e)
        {
            try
            {
                this.initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 加载、事件
        #region  private 方法
        /// <summary>
        /// 设置止盈止损右侧条件
        /// </summary>
        public void setYinSunConditionRight()
        {
            try
            {
                // The stop set tab and its menu item need both the yingsun capability and a
                // non-empty futures user. The Contains checks make repeated calls safe, with no
                // duplicate page or menu item.
                if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    if (!this.tabControl_hold.TabPages.Contains(this.tabPage_yingsun))
                    {
                        this.tabControl_hold.TabPages.Add(this.tabPage_yingsun);
                    }
                    if (!this.MarketPopMenuFutures.Items.Contains(this.toolStripMenuItem_SetYingSun))
                    {
                        this.MarketPopMenuFutures.Items.Add(this.toolStripMenuItem_SetYingSun);
                    }
                    // Re-applied on every enabled call so the tab text follows the current main
                    // font colour.
                    this.tabPage_yingsun.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    if (this.tabControl_hold.TabPages.Contains(this.tabPage_yingsun))
                    {
                        this.tabControl_hold.TabPages.Remove(this.tabPage_yingsun);
                    }
                    if (this.MarketPopMenuFutures.Items.Contains(this.toolStripMenuItem_SetYingSun))
                    {
                        this.MarketPopMenuFutures.Items.Remove(this.toolStripMenuItem_SetYingSun);
                    }
                }

                // The futures and yingsun context menus and the column visibility are rebuilt on
                // both branches, after the menu item has been added or removed.
                initContentMenuFutures();
                this.initContentMenuYingSunSet();
                ShowHideColumn();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化tabpage
        /// </summary>
        private void initTabPage(string tradeType)
        {
            try
            {
                // Pages for disabled markets are removed from their parent tab control; the
                // tradeType argument plays no part in which pages stay.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    this.tabControl_HoldSearch.TabPages.Remove(this.tabPageFutures);
                }

                if (!GlobalValues.CanUseINEFlag)
                {
                    this.tabControl_hold.TabPages.Remove(this.tabPage_INE);
                }

                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    this.tabControl_HoldSearch.TabPages.Remove(this.tabPageFuturesCN);
                }

                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    this.tabControl_HoldStockSearch.TabPages.Remove(this.tabPageStockHK);
                    this.tabControl_HoldStockSearch.TabPages.Remove(this.tabPageStockAM);
                }

                if (!GlobalValues.CanUseStockCNFlag)
                {
                    this.tabControl_HoldSearch.TabPages.Remove(this.tabPageStockCN);
                }
                if (!GlobalValues.CanUseSpotFlag)
                {
                    this.tabControl_HoldSearch.TabPages.Remove(this.tabPageSpotGold);

                }
                if (!GlobalValues.CanUseStockKRXFlag)
                {
                    this.tabControl_HoldStockSearch.TabPages.Remove(this.tabPageStockKRX);

                }

                // Runs after the HK, AM and KRX removals: with no stock sub-page left, the empty
                // stock container page is dropped too.
                if (this.tabControl_HoldStockSearch.TabPages.Count == 0)
                {
                    this.tabControl_HoldSearch.TabPages.Remove(this.tabPageStock);
                }
                // Example: button_Frush at X = 350 gives hideWidth 250, so moveButtons runs; at X
                // = 80 it gives -20 and the buttons stay where the designer put them.
                this.hideWidth = 100;
                this.hideWidth = this.button_Frush.Location.X - this.hideWidth;

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 移动按钮到右上角
        /// </summary>
        public void moveButtons()
        {
            try
            {
                // Both guards make this a one-time move: hideWidth must have been set positive by
                // initTabPage, and moveFlag must still be false.
                if (this.hideWidth > 0 && this.moveFlag == false)
                {
                    this.moveFlag = true;
                    int offset = switchMenu1.Width + 50;
                    int width = GlobalFunctions.getTabControlHeadWidth(this.tabControl_HoldSearch);
                    // The tab-header width is scaled by SystemDpi only when the layout was not
                    // already DPI-resized. Example: header 400 at DPI 1.25 becomes 500; with a
                    // 120-wide switchMenu1 the offset is 170, so button_Frush lands at 0 + 10 +
                    // 500 + 170 = 680.
                    if (!GlobalValues.isResizeByDPI)
                    {
                        width = (int)(width * GlobalValues.SystemDpi);
                    }
                    ChangeControlLocation(this.button_Frush, null, 10, width + offset);

                    // Each following button goes 10 pixels right of the previous one's right edge,
                    // so the chain depends on this exact order.
                    ChangeControlLocation(this.button_LiquidationAll, this.button_Frush, 10);
                    ChangeControlLocation(this.button_MarketPingCang, this.button_LiquidationAll, 10);
                    ChangeControlLocation(this.button_CounterPingCang, this.button_MarketPingCang, 10);
                    ChangeControlLocation(this.button_convertkaicang_market, this.button_CounterPingCang, 10);
                    // The checkbox attaches to whichever of the last two buttons is visible, so it
                    // does not leave a gap where a hidden button would be.
                    if (this.button_convertkaicang_market.Visible)
                    {
                        ChangeControlLocation(this.checkBox_needConfirm, this.button_convertkaicang_market, 10);
                    }
                    else
                    {
                        ChangeControlLocation(this.checkBox_needConfirm, this.button_CounterPingCang, 10);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 更改按钮位置
        /// </summary>
        /// <param name="targetCtrl">需要改变的控件</param>
        /// <param name="preCtrl">它的上一条</param>
        /// <param name="hInterval">水平间距</param>
        /// <param name="hOffset"></param>
        private void ChangeControlLocation(Control targetCtrl, Control preCtrl, int hInterval = 10, int hOffset = 0)
        {
            // New X = previous control's right edge + hInterval + hOffset, or just hInterval +
            // hOffset when there is no previous control; Y is kept. Example: previous at X = 680
            // with width 75 and interval 10 gives 765.
            var preWidth = preCtrl == null ? 0 : preCtrl.Location.X + preCtrl.Width;
            targetCtrl.Location = new System.Drawing.Point(preWidth + hInterval + hOffset, targetCtrl.Location.Y);
        }

        public void showPingCangButtons()
        {
            try
            {
                // The ping-cang buttons are shown only when the
                // common_order_hold_showpingcang_flag entry equals "1"; any other value, including
                // a missing one, takes the hiding branch.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_hold_showpingcang_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.showButtons();
                }
                else
                {
                    // Nine toolbar controls are hidden first; the two early returns then keep them
                    // hidden unless the futures tab and its yingsun sub-tab are both selected.
                    this.button_LiquidationAll.Visible = false;
                    this.button_CounterPingCang.Visible = false;
                    this.button_MarketPingCang.Visible = false;
                    this.button_convertkaicang_market.Visible = false;
                    this.checkBox_needConfirm.Visible = false;
                    this.button_ysClearAll.Visible = false;
                    this.cmb_codeList.Visible = false;
                    this.button_mkdjpc.Visible = false;
                    this.button_mksjpc.Visible = false;
                    if (!object.ReferenceEquals(this.tabControl_HoldSearch.SelectedTab, tabPageFutures))
                    {
                        return;
                    }
                    if (!object.ReferenceEquals(this.tabControl_hold.SelectedTab, tabPage_yingsun))
                    {
                        return;
                    }
                    this.button_ysClearAll.Visible = true;
                    this.cmb_codeList.Visible = true;
                    // The two revealed controls take the slots right after button_Frush, where the
                    // hidden ping-cang buttons would otherwise sit.
                    ChangeControlLocation(this.button_ysClearAll, this.button_Frush, 10);
                    ChangeControlLocation(this.cmb_codeList, this.button_ysClearAll, 10);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void bindData()
        {
            try
            {
                // The detail and stop set grids bind to shared global lists under the same flag
                // that configured them; other grids get their sources from BindHoldList.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    this.dataGrid_HoldFuturesDetail.DataSource = GlobalValues.ChiCangDetailDataList;
                    this.DataGridView_YingSunSet.DataSource = GlobalValues.StopLossProfitSetDataList;
                }
                // The INE source is bound on CanUseINEFlag alone, while initDataGridINE also
                // required CanUseFuturesOutFlag.
                if (GlobalValues.CanUseINEFlag)
                {
                    this.dataGrid_HoldINE.DataSource = GlobalValues.ChiCangDataListIne;
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    this.dataGrid_HoldFuturesCN.DataSource = GlobalValues.ChiCangDataCNList;
                }
                BindHoldList();
                // FreshBtnReset runs after binding, the same reset the Fresh_Button_Reset message
                // triggers.
                this.FreshBtnReset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridFutures()
        {
            try
            {
                this.dataGrid_HoldFutures.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_HoldFutures.ReadOnly = true;
                this.dataGrid_HoldFutures.AllowDrop = false;
                this.dataGrid_HoldFutures.Margin = new Padding(0, 0, 0, 0);
                // Columns come from the column-display file and AutoGenerateColumns is then turned
                // off, so binding a data source cannot add columns beyond that file.
                this.dataGrid_HoldFutures.InitColumns(GlobalValues.ColumnDisplayFile_Hold_Futures, false);
                this.dataGrid_HoldFutures.AutoGenerateColumns = false;
                this.dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFutures.VirtualMode = true;
                this.dataGrid_HoldFutures.CellDoubleClick += DataGridView_HoldFutures_CellDoubleClick;
                this.dataGrid_HoldFutures.CellFormatting += DataGridView_HoldFutures_CellFormatting;
                this.dataGrid_HoldFutures.RowsAdded += dataGrid_HoldFutures_RowsAdded;
                this.dataGrid_HoldFutures.SelectionChanged += DataGridView_HoldFutures_SelectionChanged;
                // The same file path passed to InitColumns is given here; SendInfoToFrom matches
                // grids against viewColumnInitFileDic by this path when column headers change.
                this.SetViewColumnInitFileConfig(this.dataGrid_HoldFutures, GlobalValues.ColumnDisplayFile_Hold_Futures);
                // This runs again later from setYinSunConditionRight, after the yingsun menu item
                // has been added to or removed from MarketPopMenuFutures.
                initContentMenuFutures();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void initDataGridFuturesDetail()
        {
            try
            {
                this.dataGrid_HoldFuturesDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_HoldFuturesDetail.ReadOnly = true;
                this.dataGrid_HoldFuturesDetail.AllowDrop = false;
                this.dataGrid_HoldFuturesDetail.Margin = new Padding(0, 0, 0, 0);
                // Same setup as the futures grid, but with the hold-detail column file and without
                // a RowsAdded handler.
                this.dataGrid_HoldFuturesDetail.InitColumns(GlobalValues.ColumnDisplayFile_HoldDetail_Futures, false);
                this.dataGrid_HoldFuturesDetail.AutoGenerateColumns = false;
                this.dataGrid_HoldFuturesDetail.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFuturesDetail.VirtualMode = true;
                this.dataGrid_HoldFuturesDetail.CellDoubleClick += DataGridView_HoldFuturesDetail_CellDoubleClick;
                this.dataGrid_HoldFuturesDetail.CellFormatting += DataGridView_HoldFuturesDetail_CellFormatting;
                this.dataGrid_HoldFuturesDetail.SelectionChanged += DataGridView_HoldFuturesDetail_SelectionChanged;
                this.SetViewColumnInitFileConfig(this.dataGrid_HoldFuturesDetail, GlobalValues.ColumnDisplayFile_HoldDetail_Futures);
                initContentMenuFuturesDetail();

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }

        }

        private void initDataGridFuturesYingSunSet()
        {
            try
            {
                this.DataGridView_YingSunSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.DataGridView_YingSunSet.ReadOnly = true;
                this.DataGridView_YingSunSet.AllowDrop = false;
                this.DataGridView_YingSunSet.Margin = new Padding(0, 0, 0, 0);
                this.DataGridView_YingSunSet.InitColumns(GlobalValues.ColumnDisplayFile_YingSunSet_Futures, false);
                this.DataGridView_YingSunSet.AutoGenerateColumns = false;
                this.DataGridView_YingSunSet.setSearchListStyle(GlobalValues.DrabetorGe);
                this.DataGridView_YingSunSet.VirtualMode = true;
                // This grid is configured whenever outer futures are enabled, but its tab is shown
                // only when setYinSunConditionRight finds the yingsun capability and a futures
                // user.
                this.DataGridView_YingSunSet.CellDoubleClick += DataGridView_YingSunSetFutures_CellDoubleClick;
                this.DataGridView_YingSunSet.CellFormatting += DataGridView_YingSunSetFutures_CellFormatting;
                this.DataGridView_YingSunSet.SelectionChanged += DataGridView_YingSunSetFutures_SelectionChanged;
                this.SetViewColumnInitFileConfig(this.DataGridView_YingSunSet, GlobalValues.ColumnDisplayFile_YingSunSet_Futures);
                initContentMenuYingSunSet();

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 持仓列表INE
        /// </summary>
        private void initDataGridINE()
        {
            try
            {
                this.dataGrid_HoldINE.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_HoldINE.ReadOnly = true;
                this.dataGrid_HoldINE.AllowDrop = false;
                this.dataGrid_HoldINE.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_HoldINE.InitColumns(GlobalValues.ColumnDisplayFile_Hold_INE, false);
                this.dataGrid_HoldINE.AutoGenerateColumns = false;
                this.dataGrid_HoldINE.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldINE.VirtualMode = true;
                // Unlike the other futures grids, INE handles single CellClick and RowsAdded but
                // not SelectionChanged, and it uses the general initContentMenu rather than a
                // futures-specific menu.
                this.dataGrid_HoldINE.CellClick += dataGrid_HoldINE_CellClick;
                this.dataGrid_HoldINE.CellDoubleClick += DataGridView_HoldINE_CellDoubleClick;
                this.dataGrid_HoldINE.CellFormatting += DataGridView_HoldINE_CellFormatting;
                this.dataGrid_HoldINE.RowsAdded += dataGrid_HoldINE_RowsAdded;
                this.SetViewColumnInitFileConfig(this.dataGrid_HoldINE, GlobalValues.ColumnDisplayFile_Hold_INE);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion private 方法
    }
}
