/*
 * Hosts a docked trading layout. A market area fills the centre, and four optional side panels
 * surround it: a click-order panel on the left, a multi-level quote panel on the right, a trade
 * panel along the bottom and a second order panel between the market and the quote panel. Each
 * side panel's VisibleChanged handler shows or hides its splitter with it. On the panel's first
 * showing the handler loads its form through handler.SetForm and sizes it; later showings reuse
 * that form. Layout-type changes from handler decide which panels are visible. Menu commands go to
 * FormMarketContainer, or to FormChartMatrix while isChartMatrixMode is set, and most methods
 * catch and log their own exceptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using VelnoVik;
using FenneLio;
using FenneLio.FormMarket;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;
using CommonClassLib;

namespace IxviVel.SystemLayout
{
    public partial class FormDefaultLayout2 : FormSystemLayoutBase//ChartMatrixFormBase
    {
        /// <summary>
        /// Set to true by OpenChartMatrix and SetChartMatrix and back to false by OpenMarketAll.
        /// While it is true, OpenMinute, OpenKLine, OpenTick, SynchroSmartSearchStockInfo and
        /// ResetRequestMarketList work on FormChartMatrix instead of the market container, and
        /// SetMultiLevelVisible keeps the multi-level panel hidden.
        /// </summary>
        private bool isChartMatrixMode;

        /// <summary>
        /// Builds the controls, applies DPI scaling to preset widths, then publishes this instance
        /// through GlobalValues.DefaultLayoutForm.
        /// </summary>
        public FormDefaultLayout2()
        {            
            InitializeComponent();

            //非96DPI下
            if (GlobalValues.SystemDpi != 1 && GlobalValues.SystemScaleRate == 1)
            {
                // Scaling runs only when SystemDpi differs from 1 while SystemScaleRate is still
                // 1. The int cast truncates, so modernW 259 at SystemDpi 1.25 becomes 323 (from
                // 323.75).
                modernW = (int)(modernW * GlobalValues.SystemDpi);

                // These two widths are static, so the scaled values are what the click-order and
                // lightning-order panels receive as their width when first loaded.
                FormDragOrder.DefaultWidth = (int)(FormDragOrder.DefaultWidth * GlobalValues.SystemDpi);
                FormLightningHandOrder.DefaultWidth = (int)(FormLightningHandOrder.DefaultWidth * GlobalValues.SystemDpi);
            }
            
            // Registered last, after InitializeComponent, so other code reaching the layout
            // through this global gets a form whose controls exist.
            GlobalValues.DefaultLayoutForm = this;
        }
        
        private void FormDefaultLayout_Load(object sender, EventArgs e)
        {
            try
            {
                // Init must run first: it hides the side panels and loads the market container
                // before any event below can touch them.
                Init();
                // The subscription is made before MultiLevelVisible is assigned from the ini
                // value, so that first assignment already reaches the panel if the setter raises
                // this event. The VisibleChanged handler is then called directly; a repeat run is
                // harmless because it returns early once the panel holds a form.
                handler.MultiLevelVisibleChanged += new Action(() =>
                {//20141206 显示，隐藏十档行情框体
                    panel_multiLevel.Visible = handler.MultiLevelVisible;
                    spc_main_Panel2_VisibleChanged(null, null);
                });
                // Only the exact string "0" hides the multi-level panel; any other value read for
                // SystemParams/ShowTenMarket shows it.
                string isShowMulitiLevelStr = GlobalFunctions.getIniValueFromDic("SystemParams", "ShowTenMarket", GlobalValues.SelfSystemSetConfig);//20141206 是否显示十档行情框体
                handler.MultiLevelVisible = isShowMulitiLevelStr != "0";
                handler.AfterLayoutTypeChanged += new Action(GlobalValues_AfterChangeLayoutType);
                GlobalValues.SelectedMarketFormChanged += new Action(ActiveMarketFormChanged);//20140714
                AccountManager.OnLoginExit += AccountManager_OnLoginExit;
                
                // The designer sets the splitters 3 pixels thick; thinning them to 1 makes them
                // act as coloured divider lines (see changeFormSkinNo).
                splitter_dianjia.Width = 1;
                splitter_multiLevel.Width = 1;
                splitter_trade.Height = 1;
                splitter_bianjie.Width = 1;
                // With its splitter disabled, the multi-level panel cannot be resized by dragging
                // and keeps the fixed width set in spc_main_Panel2_VisibleChanged.
                splitter_multiLevel.Enabled = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {//20180630 当账户登出后，界面会自动切换到第一个登录的账户
            try
            {
                // After a logout the layout switches to the trade type of the first account still
                // logged in. If none remain, or the first item is not an AccountDataInfo, the `as`
                // cast gives null and the trade type stays unchanged.
                AccountDataInfo acc = AccountManager.GetLoginAccountList().FirstOrDefault() as AccountDataInfo;
                if (acc != null)
                {
                    handler.CurrTradeType = acc.TradeType;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化布局
        /// </summary>
        private void Init()
        {
            try
            {//初始化缺少的控件
                // Every side panel starts hidden. The layout-type handler and the multi-level flag
                // later decide which ones appear, and each panel loads its form only on its first
                // showing.
                panel_dianjia.Visible = false;
                panel_multiLevel.Visible = false;
                panel_trade.Visible = false;
                panel_bianjie.Visible = false;

                // The market container always lives in panel_market. FormChartMatrix is later put
                // in the same panel, and BringToFront decides which one shows.
                handler.SetForm<FormMarketContainer>(panel_market, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                // Panel visibility by layout: Modern and Modern2 show only the trade panel;
                // Classic shows click-order and trade; None shows nothing; QuickModern shows trade
                // and the lightning-order panel. Any other type leaves the panels as they were.
                LayoutType type = handler.LayoutType;
                if (type == LayoutType.Modern)
                {
                    panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    panel_bianjie.Visible = false;
                }
                else if (type == LayoutType.Classic)
                {
                    panel_dianjia.Visible = true;
                    panel_trade.Visible = true;
                    panel_bianjie.Visible = false;
                }
                else if (type == LayoutType.None)
                {
                    panel_dianjia.Visible = false;
                    panel_trade.Visible = false;
                    panel_bianjie.Visible = false;
                }
                else if (type == LayoutType.QuickModern)
                {
                    panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    panel_bianjie.Visible = true;
                }
                else if (type == LayoutType.Modern2)
                {
                    panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    panel_bianjie.Visible = false;
                }
                // Classic is excluded because showing panel_dianjia already sets IsClickOrder to
                // true and hides the multi-level panel. Every other type clears the click-order
                // flag and recomputes multi-level visibility from the current mode.
                if (type != LayoutType.Classic)
                {
                    GlobalValues.IsClickOrder = false;
                    SetMultiLevelVisible();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Default trade-panel height, replaced the first time the trade form is loaded.
        /// </summary>
        private int classicH = 372;
        private int modernW = 259;
        private void spc_trade_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The splitter follows its panel, so a hidden panel leaves no stray divider.
                splitter_trade.Visible = panel_trade.Visible;
                if (!panel_trade.Visible)
                {
                    return;
                }
                // A panel that already holds a form keeps it and keeps its current height, so the
                // user's size survives hiding and showing again.
                if (panel_trade.Controls.Count != 0)
                {
                    return;
                }
                handler.SetForm<FormTradeAndSearch>(panel_trade, true, true);
                // Height is 40% of the form's height but at least 200, then DPI-adjusted. For
                // example, a 402-pixel form gives 160, which is raised to 200; an 800-pixel form
                // gives 320. This is computed only on first load, so later form resizes do not
                // change it.
                classicH = Math.Max((int)(this.Height * 0.4f), 200).ToDpiSize();
                panel_trade.Height = classicH;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点价交易框体显示变化
        /// </summary>
        private void spc_dianjia_Panel1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_dianjia.Visible = panel_dianjia.Visible;
                if (!panel_dianjia.Visible)
                {//点价交易框体不可见
                    return;
                }
                // Entering click-order mode: the current multi-level flag is saved to
                // MarketLevelVisible before it is forced to false, so that state can be restored
                // later. The multi-level panel is hidden whenever the click-order panel shows.
                GlobalValues.clickorderNeedUpdateData = true;

                GlobalValues.MarketLevelVisible = handler.MultiLevelVisible;
                GlobalValues.IsClickOrder = true;

                //显示点价交易框体
                handler.MultiLevelVisible = false;
                GlobalValues.CurrentTradeForm = GlobalFunctions.getFormByFormKey(FormKeys.FORM_TRADE);
                // When FormDragOrder is already loaded, it is refreshed with the selected stock
                // instead of being rebuilt. Its GroupId is set to 0 only while the request is
                // sent, and the saved id is put back afterwards.
                if (panel_dianjia.Controls.Count != 0)
                {
                    int id = handler.GetInstance<FormDragOrder>().GroupId;
                    handler.GetInstance<FormDragOrder>().GroupId = 0;
                    handler.SendInfoToFrom<FormDragOrder>(new InfoData() { InfoType = (int)InfoTypes.INFO_TYPE_TRADE_REQUEST_DATA, Info = handler.CurrSelectedStockInfo });
                    handler.GetInstance<FormDragOrder>().GroupId = id;
                    return;
                }
                
                // First showing: load FormDragOrder and apply its DPI-scaled static default width.
                handler.SetForm<FormDragOrder>(panel_dianjia, true, true);
                panel_dianjia.Width = FormDragOrder.DefaultWidth;
                return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void spc_market_bianjie_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_bianjie.Visible = panel_bianjie.Visible;
                if (!panel_bianjie.Visible)
                {
                    return;
                }
                // Same first-load pattern as the other panels: an already filled panel keeps its
                // form and width.
                if (panel_bianjie.Controls.Count != 0)
                {
                    return;
                }
                handler.SetForm<FormLightningHandOrder>(panel_bianjie, true, true);
                panel_bianjie.Width = FormLightningHandOrder.DefaultWidth;
                return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void spc_main_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_multiLevel.Visible = panel_multiLevel.Visible;
                if (!panel_multiLevel.Visible)
                {
                    return;
                }
                if (panel_multiLevel.Controls.Count != 0)
                {
                    return;
                }

                // The multi-level form gets a fixed DPI-adjusted width of 267. Its splitter is
                // disabled in FormDefaultLayout_Load, so this width stays.
                handler.SetForm<FormMarketMultiLevel>(panel_multiLevel, true, true);
                panel_multiLevel.Width = 267.ToDpiSize();//十档行情框体固定宽度

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 修改分时类型（数据类型/间隔）
        /// </summary>
        public void ChangeMinuteType(FormPicMinute activeForm, int days, string marketType)
        {
            try
            {
                // A null form is ignored without any side effect.
                if (activeForm == null)
                {
                    return;
                }

                // With no selected stock, the form is sent an InfoData of type 2005 with no
                // payload. It is then activated only if it is not already the active content of
                // its pane, and the method returns before building any KLineInfo.
                if (handler.CurrSelectedStockInfo == null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 2005;
                    infoData.Info = null;
                    activeForm.SendInfoToFrom(infoData);
                    if (activeForm.Pane == null || activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();//更改焦点
                        activeForm.lastNeedDisplayDays = 0;
                    }
                    activeForm.doWinActived();
                    return;
                }

                KLineInfo info = null;
                if (handler.CurrSelectedStockInfo != null)
                {
                    info = GlobalFunctions.generateKLineInfoByStockInfo(handler.CurrSelectedStockInfo);
                }

                if (info != null)
                {
                    // A new type-2007 request is sent only when the form has no KLineInfo yet,
                    // shows a different number of days, or shows another contract. The contract
                    // check joins commodityNo and contactNo and compares the result with
                    // GlobalValues.currSelectedStockInfo.code, so "AB" + "01" matches code "AB01".
                    // klineType and DisPlayDays are set before sending so the form receives them
                    // together with the info.
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() != null && (activeForm.DisPlayDays != days || handler.CurrSelectedStockInfo == null || (activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))))
                    {
                        info.klineType = marketType;
                        activeForm.DisPlayDays = days;
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 2007;
                        infoData.Info = info;
                        activeForm.SendInfoToFrom(infoData);
                    }
                }
                // Whether or not a request was sent, the form is activated and focused, and
                // lastNeedDisplayDays is reset.
                activeForm.Activate();//更改焦点
                activeForm.lastNeedDisplayDays = 0;
                activeForm.Focus();
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 刷新逐笔走势数据
        /// </summary>
        public void ChangeTick(FormPicTicks activeForm, StockInfo stock)
        {
            try
            {
                if (activeForm == null)
                {
                    return;
                }                
                KLineInfo info = null;
                // Unlike ChangeMinuteType, the branch without a selected stock does not return.
                // info stays null, so control falls through to the final Activate and
                // doWinActived.
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    info = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                else
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = 2005;
                    infoData.Info = null;
                    activeForm.SendInfoToFrom(infoData);
                    if (activeForm.Pane == null || activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();//更改焦点
                    }
                    else
                    {
                        activeForm.doWinActived();
                    }
                }
                if (info != null)
                {
                    // The tick view reloads only when it has no KLineInfo or shows a different
                    // contract (commodityNo + contactNo against the selected code); there is no
                    // day-count check here.
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() != null && (GlobalValues.currSelectedStockInfo == null || (activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))))
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = 2007;
                        infoData.Info = info;
                        activeForm.SendInfoToFrom(infoData);
                    }
                }
                activeForm.Activate();//更改焦点
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 菜单切换窗体
        /// <summary>
        /// 打开综合行情窗口
        /// </summary>
        public override void OpenMarketAll()
        {
            try
            {
                // Bringing the container to the front covers any FormChartMatrix sharing
                // panel_market. The mode flag is then cleared and multi-level visibility
                // recomputed for market mode.
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Market, null);
                    handler.GetInstance<FormMarketContainer>().BringToFront();//20200105直接切换报价
                }
                isChartMatrixMode = false;
                SetMultiLevelVisible();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开综合行情窗口
        /// </summary>
        public override void OpenMarketAll(ZDEnumCls.MarketType marketType)
        {
            try
            {
                // Delegates first so the container is switched and chart-matrix mode is left
                // before the market type is applied to FormAllMarket.
                OpenMarketAll();
                FormAllMarket form = handler.GetInstance<FormAllMarket>();
                form.MarketType = marketType;
                form.WindowActived();
                SetMultiLevelVisible();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void OpenForm(MenuOption option)
        {
            try
            {
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(option, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void CloseForm()
        {
            try
            {
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().CloseForm();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 打开分时走势窗体
        /// </summary>
        /// <param name="days">几日分时</param>
        public override void OpenMinute(int days, string marketType)
        {
            try
            {
                // In chart-matrix mode the matrix switches its own cells to minute charts, and
                // days and marketType are not used in that branch.
                if (isChartMatrixMode)
                {
                    handler.GetInstance<FormChartMatrix>().ToMinute();
                    return;
                }
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Minute, null);
                }

                // The container first brings the minute view forward; ChangeMinuteType then
                // applies the day count and market type to that form if it exists.
                if (handler.ExistsInstance<FormPicMinute>())
                {
                    FormPicMinute form = handler.GetInstance<FormPicMinute>();
                    ChangeMinuteType(form, days, marketType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开K线窗体
        /// </summary>
        public override void OpenKLine(string KLineType)
        {
            try
            {
                if (isChartMatrixMode)
                {
                    handler.GetInstance<FormChartMatrix>().ToKLine(KLineType);
                    return;
                }

                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.KLine, null);
                }

                if (handler.ExistsInstance<FormPicKLine>())
                {
                    // The K-line type is changed before InitForm so the form initialises with the
                    // new type.
                    FormPicKLine form = handler.GetInstance<FormPicKLine>();
                    form.ChangeKLineType(KLineType);
                    form.InitForm();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开逐笔走势窗体
        /// </summary>
        public override void OpenTick()
        {
            try
            {
                if (isChartMatrixMode)
                {
                    handler.GetInstance<FormChartMatrix>().ToTick();
                    return;
                }
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Tick, null);
                }

                if (handler.ExistsInstance<FormPicTicks>())
                {
                    FormPicTicks form = handler.GetInstance<FormPicTicks>();
                    // ChangeTick refreshes the data source first, then InitForm reinitialises the
                    // tick form.
                    ChangeTick(form, handler.CurrSelectedStockInfo);
                    form.InitForm();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void OpenChartMatrix()
        {
            try
            {
                // The chart matrix is placed in panel_market next to the market container. It is
                // filled from FormAllMarket's current grid and the selected stock, then brought in
                // front of the container. The mode flag is set before SetMultiLevelVisible so the
                // multi-level panel is hidden.
                FormChartMatrix chartMatrixForm = handler.SetForm<FormChartMatrix>(panel_market, true, true);
                chartMatrixForm.ResetContent(handler.GetInstance<FormAllMarket>().GetCurrentDataGridInfo(), GlobalValues.currSelectedStockInfo);
                chartMatrixForm.BringToFront();
                isChartMatrixMode = true;
                SetMultiLevelVisible();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void SetChartMatrix(int rowCount, int colCount)
        {
            try
            {
                FormChartMatrix chartMatrixForm = handler.SetForm<FormChartMatrix>(panel_market, true, true);
                // The grid is resized to rowCount by colCount before ResetContent fills the cells
                // again.
                chartMatrixForm.ResetTable(rowCount, colCount);
                chartMatrixForm.ResetContent(handler.GetInstance<FormAllMarket>().GetCurrentDataGridInfo(), GlobalValues.currSelectedStockInfo);
                chartMatrixForm.BringToFront();
                isChartMatrixMode = true;
                SetMultiLevelVisible();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void OpenClickOrderForm()
        {
            // Raises the SHOW_TRADE_CLASSIC_WND service event with no payload. This method has no
            // try block, so any exception reaches the caller.
            DummyDoc.TriggerEvent(this, (int)DummyDocFactory.ServiceEvents.SHOW_TRADE_CLASSIC_WND, null);
        }
        #endregion

        public override void ChangeMarketDisplay()
        {
            try
            {//F9切换分时与K线
             //获得可切换的内容
                FormLayoutContentBase content = handler.GetInstance<FormMarketContainer>().ActiveContent;
                if (content == null)
                {
                    return;
                }
                if (content is FormPicKLine)
                {
                    this.OpenTick();
                }
                else if (content is FormPicMinute)
                {
                    this.OpenKLine("10");
                }
                else if (content is FormPicTicks)
                {
                    this.OpenMarketAll();
                }
                else
                {
                    this.OpenMinute(1, MarketConst.MIN01);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override bool IsInMarketDockPane
        {
            get
            {
                // True only when the focused control of this form is the market container itself.
                return this.ActiveControl is FormMarketContainer;
            }
        }

        public override FormLayoutContentBase ActiveMarketContentForm
        {
            get
            {
                return handler.GetInstance<FormMarketContainer>().ActiveContent;
            }
        }

        public override void changeFormSkinNo()
        {
            try
            {
                // All four splitters share the grid-line colour. At 1 pixel wide they read as
                // dividers between the panels.
                splitter_dianjia.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                splitter_multiLevel.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                splitter_trade.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                splitter_bianjie.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void Display()
        {
            try
            {
                // Runs only when the form sits in a pane and is not already that pane's active
                // content. A form with no pane, or one already active, is left as is.
                if (base.Pane != null && base.Pane.ActiveContent != this)
                {
                    base.Activate();
                    if (handler.ExistsInstance<FormAllMarket>())
                    {
                        handler.GetInstance<FormAllMarket>().WindowActived();
                    }
                    //根据布局更改主窗口切页状态
                    if (handler.LayoutType == LayoutType.Modern)
                    {
                        GlobalValues.currType = (int)TradeTypes.CAIHUI_FUTURE_MODERN;
                    }
                    else if (handler.LayoutType == LayoutType.Classic)
                    {
                        GlobalValues.currType = (int)TradeTypes.CAIHUI_FUTURE_CLASSIC;
                    }
                    else if (handler.LayoutType == LayoutType.None)
                    {
                        GlobalValues.currType = (int)TradeTypes.Basic;
                    }
                    else if (handler.LayoutType == LayoutType.QuickModern)
                    {
                        GlobalValues.currType = (int)TradeTypes.QuickModern;
                    }
                    else if (handler.LayoutType == LayoutType.Modern2)
                    {
                        GlobalValues.currType = (int)TradeTypes.Modern2;
                    }
                    // Syncs the menu selection with the market form that is now active.
                    ActiveMarketFormChanged();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void ResetRequestMarketList()
        {
            try
            {
                // Both request lists are rebuilt from scratch: they are cleared, then each visible
                // market form adds its entries again through SetRequestMarketList(false). In
                // chart-matrix mode only the matrix contributes. The container itself is skipped,
                // and its content forms contribute on their own.
                handler.RequestMarketList.Clear();
                handler.RequestMarketList10.Clear();
                if (isChartMatrixMode)
                {
                    handler.GetInstance<FormChartMatrix>().SetRequestMarketList(false);
                }
                else
                {
                    foreach (Form form in handler.OpenForms)
                    {
                        if (form is FormMarketContainer)
                        {
                            continue;
                        }
                        var marketForm = form as FormLayoutContentBase;
                        if (marketForm != null)
                        {
                            marketForm.SetRequestMarketList(false);
                        }
                    }
                }


                // Forms showing the same contract each add it, so duplicates are removed. For
                // example, two forms both adding "AB01" leave one entry. ToList stores a new list
                // in handler.
                handler.RequestMarketList = handler.RequestMarketList.Distinct().ToList();
                handler.RequestMarketList10 = handler.RequestMarketList10.Distinct().ToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 行情框体激活状态改变
        /// </summary>
        private void ActiveMarketFormChanged()
        {
            // Maps the active market form key to a menu option, with MarketTop as the default when
            // no key matches. For the info form, infoFrmMode 0, 1 and 2 select HotInfo, InfoCenter
            // and MarketRelated; any other mode keeps MarketTop. There is no try block here, so
            // exceptions reach the caller.
            int activedMarketFormKey = GlobalValues.activedMarketFormKey;
            MenuOption type = MenuOption.MarketTop;

            if (activedMarketFormKey == (int)FormKeys.FORM_MARKET_ALL1)
            {//综合行情
                type = MenuOption.MarketTop;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_MARKET_ALL)
            {//综合行情
                type = MenuOption.MarketList;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_CHART_MATRIX)
            {//图表矩阵
                type = MenuOption.ChartMatrix;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_MARKET_ALL_NEW)
            {//自选
                type = MenuOption.All;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_MARKET_PRICE_FIVE)
            {//5价
                type = MenuOption.Five;
            }
            else if (activedMarketFormKey == FormSelectOption.FORM_KEY)
            {
                type = MenuOption.Select;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_PIC_K_LINE)
            {
                type = MenuOption.KLine;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_TREND_PICTURES)
            {
                type = MenuOption.Minute;
            }
            else if (activedMarketFormKey == FormPicTicks.FORM_KEY)
            {//逐笔走势
                type = MenuOption.Tick;
            }
            else if (activedMarketFormKey == (int)FormKeys.FORM_INFO2)
            {
                GlobalFunctions.getFormByFormKey(FormKeys.FORM_INFO2);
                if (GlobalValues.infoFrmMode == 0)
                {
                    type = MenuOption.HotInfo;
                }
                else if (GlobalValues.infoFrmMode == 1)
                {
                    type = MenuOption.InfoCenter;
                }
                else if (GlobalValues.infoFrmMode == 2)
                {
                    type = MenuOption.MarketRelated;
                }
            }

            // The chosen option is broadcast as the payload of MENU_SELECTION_CHANGED.
            DummyDoc.TriggerEvent(this, (int)DummyDocFactory.ServiceEvents.MENU_SELECTION_CHANGED, type);
        }

        private void spc_main_SplitGroupPanelCollapsed(object sender, SplitGroupPanelCollapsedEventArgs e)
        {//行情框体合并、解除合并处理方法
            try
            {
                // A collapsed group hides the multi-level panel, and an expanded one shows it,
                // through the MultiLevelVisibleChanged subscription.
                handler.MultiLevelVisible = !e.Collapsed;
                return;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void SynchroSmartSearchStockInfo()
        {
            try
            {
                // A smart-search pick updates the matrix in chart-matrix mode. Otherwise it opens
                // the one-day minute chart, which also loads the new stock into it through
                // ChangeMinuteType.
                if (isChartMatrixMode)
                {
                    handler.GetInstance<FormChartMatrix>().SetStockInfo();
                    return;
                }
                this.OpenMinute(1, MarketConst.MIN01);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void SendMarketDataRequestMessageReal()
        {
            try
            {
                // Sends FormAllMarket the FORM_MARKET_PRICE_FIVE key with a null payload.
                handler.SendInfoToFrom<FormAllMarket>((int)FormKeys.FORM_MARKET_PRICE_FIVE, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void SetMultiLevelVisible()
        {
            try
            {
                // The multi-level panel shows only outside chart-matrix mode, in a non-Classic
                // layout, and when FormAllMarket reports it visible. Setting the flag drives
                // panel_multiLevel through the subscription made in FormDefaultLayout_Load.
                if (isChartMatrixMode)
                {
                    handler.MultiLevelVisible = false;
                }
                else
                {
                    handler.MultiLevelVisible = handler.LayoutType != LayoutType.Classic && handler.GetInstance<FormAllMarket>().GetMultiLevelVisible();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
