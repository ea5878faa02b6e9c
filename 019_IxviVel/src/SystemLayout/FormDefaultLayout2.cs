/*
 * Hosts the main trading layout: a market container fills the centre, surrounded by four optional
 * docked panels (click-price on the left, multi-level on the right, a trade panel at the bottom,
 * and a lightning-order panel beside the market), each paired with a splitter. handler.LayoutType
 * decides which panels are shown. Each panel's VisibleChanged handler makes its splitter match the
 * panel. When the panel is shown while still empty, the handler passes it to handler.SetForm to
 * place the hosted form there, so each form is placed only once. Menu commands are sent on to the
 * FormMarketContainer held by handler, and the minute, K-line and tick forms are then given the
 * selected stock. Shared state lives in GlobalValues and handler (MultiLevelVisible, IsClickOrder,
 * currType, the selected stock).
 */
using System;
using System.Windows.Forms;
using System.Linq;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.DraraVio;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using FenneLio;
using FenneLio.FormMarket;
using VelnoVik;

namespace IxviVel.SystemLayout
{
    /// <summary>
    /// 默认布局窗口
    /// </summary>
    public partial class FormDefaultLayout2 : FormSystemLayoutBase
    {
        /// <summary>
        /// 当前活动控件是否为行情容器
        /// </summary>
        protected override bool IsInMarketDockPane
        {
            get
            {
                // Only a type test on ActiveControl, so a null ActiveControl gives false.
                return ActiveControl is FormMarketContainer;
            }
        }
        /// <summary>
        /// 当前活动的行情内容窗口
        /// </summary>
        public override FormLayoutContentBase ActiveMarketContentForm
        {
            get
            {
                // Reads the container from handler; the result is whatever content that container
                // currently reports as active.
                return handler.GetInstance<FormMarketContainer>().ActiveContent;
            }
        }
        /// <summary>
        /// Trade panel height; it is recomputed from the form height when the trade form is first
        /// placed.
        /// </summary>
        int classicH = 372;
        /// <summary>
        /// Width value that the constructor scales by the system DPI.
        /// </summary>
        int modernW = 259;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormDefaultLayout2()
        {
            InitializeComponent();

            // Scales only when the system DPI is not 1 while the app's own scale rate is still 1.
            // For example, a DPI of 1.5 turns a DefaultWidth of 300 into 450.
            if (GlobalValues.SystemDpi != 1f && GlobalValues.SystemScaleRate == 1f)
            {
                modernW = (int)(modernW * GlobalValues.SystemDpi);
                // DefaultWidth is read later as the panel width when the drag-order form is first
                // placed in panel_dianjia.
                VelnoVik.FormDragOrder.DefaultWidth = (int)(VelnoVik.FormDragOrder.DefaultWidth * GlobalValues.SystemDpi);
                VelnoVik.FormLightningHandOrder.DefaultWidth = (int)(VelnoVik.FormLightningHandOrder.DefaultWidth * GlobalValues.SystemDpi);

            }
            // Registers this instance as the global default layout form; the most recently
            // constructed instance is the one stored.
            GlobalValues.DefaultLayoutForm = this;
        }
        #region 窗口事件

        /// <summary>
        /// 窗口加载时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDefaultLayout_Load(object sender, EventArgs e)
        {
            try
            {
                // Init runs before the event hookups, so the market container is already placed in
                // panel_market when the layout handlers start firing.
                Init(); //界面初始化
                // Mirrors handler.MultiLevelVisible onto the panel, then calls the panel handler
                // directly (it never reads its null arguments). Setting Visible to its current
                // value raises no VisibleChanged, so this call still brings the splitter in line
                // and places the form if needed.
                handler.MultiLevelVisibleChanged += () =>
                {
                    this.panel_multiLevel.Visible = handler.MultiLevelVisible;
                    spc_main_Panel2_VisibleChanged(null, null);
                };
                // 是否显示十档: any value other than "0", a missing entry too, shows it
                handler.MultiLevelVisible = GlobalFunctions.getIniValueFromDic("SystemParams", "ShowTenMarket", GlobalValues.SelfSystemSetConfig) != "0";

                // A layout change drives panel visibility, a change of the selected market form
                // triggers the menu-state broadcast, and a login exit resets the trade type.
                handler.AfterLayoutTypeChanged += GlobalValues_AfterChangeLayoutType;
                GlobalValues.SelectedMarketFormChanged += ActiveMarketFormChanged;
                AccountManager.OnLoginExit += AccountManager_OnLoginExit;
                
                //设置分割条
                splitter_dianjia.Width = 1; 
                // Splitters are reduced from the designer's 3 pixels to 1, so they show as thin
                // lines coloured in changeFormSkinNo.
                splitter_multiLevel.Width = 1; 
                splitter_trade.Height = 1;
                splitter_bianjie.Width = 1;
                // With the splitter disabled, the multi-level panel cannot be resized by dragging.
                splitter_multiLevel.Enabled = false;
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                // Takes the first remaining logged-in account; if none is left, CurrTradeType
                // keeps its old value.
                AccountDataInfo accountDataInfo = AccountManager.GetLoginAccountList().FirstOrDefault();
                if (accountDataInfo != null)
                {
                    handler.CurrTradeType = accountDataInfo.TradeType;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Every side panel starts hidden; only a later layout change reveals them, and
                // that change triggers the placement of their forms.
                this.panel_dianjia.Visible = false;
                this.panel_multiLevel.Visible = false;
                this.panel_trade.Visible = false;
                this.panel_bianjie.Visible = false;
                this.handler.SetForm<FormMarketContainer>(panel_market);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //更改界面布局
        /// <summary>
        /// 全局界面布局改变响应
        /// </summary>
        private void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                LayoutType currLayoutType = handler.LayoutType;
                // Visibility by layout: Classic shows trade; ClickPrice shows click-price and
                // trade; Market shows no side panels; Easy shows trade and the lightning panel;
                // Modern shows trade. A layout type not listed leaves the panels as they are.
                if (currLayoutType == LayoutType.Classic)
                {//简洁布局
                    this.panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    this.panel_bianjie.Visible = false;
                }
                else if (currLayoutType == LayoutType.ClickPrice)
                {//现代布局
                    this.panel_dianjia.Visible = true;
                    panel_trade.Visible = true;
                    this.panel_bianjie.Visible = false;
                }
                else if (currLayoutType == LayoutType.Market)
                {//卡片布局
                    this.panel_dianjia.Visible = false;
                    this.panel_trade.Visible = false;
                    this.panel_bianjie.Visible = false;
                }
                else if (currLayoutType == LayoutType.Easy)
                {//交易布局
                    this.panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    this.panel_bianjie.Visible = true;
                }
                else if (currLayoutType == LayoutType.Modern)
                {//新版布局
                    this.panel_dianjia.Visible = false;
                    panel_trade.Visible = true;
                    this.panel_bianjie.Visible = false;
                }

                // Every layout except ClickPrice clears the click-order flag and forces
                // multi-level on. ClickPrice turns multi-level off through
                // spc_dianjia_Panel1_VisibleChanged when panel_dianjia becomes visible.
                if (currLayoutType != LayoutType.ClickPrice) // 如果布局不为快速下单
                {
                    GlobalValues.IsClickOrder = false;
                    handler.MultiLevelVisible=true;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void spc_trade_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // The splitter follows the panel both when it is hidden and when it is shown.
                splitter_trade.Visible = panel_trade.Visible; ;
                if (!panel_trade.Visible )
                { return; }
                // A panel that already holds a form is left untouched, so the trade form is placed
                // and sized only once.
                if (panel_trade.Controls.Count > 0)
                    return;
                handler.SetForm<FormTradeAndSearch>(panel_trade);
                // Height is 40% of the form height, but at least 200, then DPI-converted. For
                // example, a 402-pixel form gives 160.8, which is raised to 200; an 800-pixel form
                // gives 320.
                classicH = ((int)Math.Max(this.Height * 0.4f, 200)).ToDpiSize();
                panel_trade.Height = classicH;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void spc_dianjia_Panel1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_dianjia.Visible = panel_dianjia.Visible; 
                if (!panel_dianjia.Visible)
                { return; }
                // Showing the click-price panel records the current multi-level state in
                // GlobalValues.MarketLevelVisible, then sets the click-order flags and hides
                // multi-level through handler.
                GlobalValues.clickorderNeedUpdateData=true;
                GlobalValues.MarketLevelVisible = handler.MultiLevelVisible;
                GlobalValues.IsClickOrder = true;
                handler.MultiLevelVisible = false;
                GlobalValues.CurrentTradeForm = GlobalFunctions.getFormByFormKey(1009);
                // The form is already placed, so the handler only resends the current stock.
                // IsLocked is cleared just around the send and then restored, so the user's lock
                // setting stays as it was.
                if (panel_dianjia.Controls.Count > 0)
                {
                    bool isLocked = handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked;
                    handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked = false;
                    handler.SendInfoToFrom<VelnoVik.FormDragOrder>(new InfoData { InfoType = InfoType.MarketList_Send_StockInfo, Info = handler.CurrSelectedStockInfo });
                    handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked = isLocked;
                    return;
                }
                handler.SetForm<VelnoVik.FormDragOrder>(panel_dianjia);
                // Width comes from the static DefaultWidth, which the constructor may already have
                // scaled by DPI.
                panel_dianjia.Width = VelnoVik.FormDragOrder.DefaultWidth;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void spc_market_bianjie_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_bianjie.Visible = panel_bianjie.Visible;
                if (!panel_bianjie.Visible)
                { return; }
                // Like the trade panel, the lightning-order form is placed and sized only on the
                // first show of an empty panel.
                if (panel_bianjie.Controls.Count > 0)
                    return;
                handler.SetForm<VelnoVik.FormLightningHandOrder>(panel_bianjie);
                panel_bianjie.Width = VelnoVik.FormLightningHandOrder.DefaultWidth;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private void spc_main_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                splitter_multiLevel.Visible = panel_multiLevel.Visible;
                if (!panel_multiLevel.Visible)
                { return; }
                if (panel_multiLevel.Controls.Count>0)
                    return;
                handler.SetForm<FormMarketMultiLevel>(panel_multiLevel);
                // Fixed width of 267, converted for the current DPI.
                panel_multiLevel.Width = 267.ToDpiSize();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变分时Or日线类型
        /// </summary>
        /// <param name="activeForm"></param>
        /// <param name="days"></param>
        /// <param name="marketType"></param>
        public void ChangeMinuteType(FormPicMinute activeForm, int days, string marketType)
        {
            try
            {
                // A null form is ignored; this guard is the only null check, and every other path
                // uses activeForm.
                if (activeForm == null)
                    return;
                 //发送数据
                if (handler.CurrSelectedStockInfo == null)
                {
                    // With no stock selected, the form gets InfoType 2005 with null info. It is
                    // activated only if it is not already its pane's active content, then
                    // doWinActived runs and the method returns early.
                    InfoData infomationData1 = new InfoData();
                    infomationData1.InfoType = 2005;
                    infomationData1.Info = null;
                    activeForm.SendInfoToFrom(infomationData1);

                    if (activeForm.Pane == null || activeForm.Pane.ActiveContent != activeForm)
                    {

                        activeForm.Activate();
                        activeForm.lastNeedDisplayDays = 0;
                    }
                    activeForm.doWinActived();
                    return;
                }
                // A selected stock is turned into a KLineInfo that is sent to the form.
                KLineInfo kLineInfo = null;
                if (handler.CurrSelectedStockInfo != null)
                {
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(handler.CurrSelectedStockInfo);
                }
                if (kLineInfo != null)
                {
                    // The data is resent only if the form has no K-line yet, if the display days
                    // differ, or if the form's code differs from the selection. The code is
                    // commodityNo and contactNo joined, so "AB" plus "01" is compared with a
                    // selected code of "AB01".
                    if (activeForm.getKLineInfo() == null ||  (activeForm.getKLineInfo() != null &&
                        (activeForm.DisPlayDays != days ||
                            (handler.CurrSelectedStockInfo == null || activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code))))
                    {
                        // marketType is stored in the info and days on the form before sending, so
                        // a later call with the same days and stock skips the resend.
                        kLineInfo.klineType = marketType;
                        activeForm.DisPlayDays = days;
                        InfoData infomationData = new InfoData();
                        infomationData.InfoType = 2007;
                        infomationData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infomationData);
                    }
                }
                // Activate, focus and doWinActived run whether or not data was resent.
                activeForm.Activate();
                activeForm.lastNeedDisplayDays = 0;
                activeForm.Focus();
                activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        public void ChangeTick(FormPicTicks activeForm, StockInfo stock)
        {
            try
            {
                // Unlike ChangeMinuteType, the selection is read from
                // GlobalValues.currSelectedStockInfo, and the stock parameter is not read.
                if (activeForm == null) { return; }
                KLineInfo kLineInfo = null;
                if (GlobalValues.currSelectedStockInfo != null)
                {
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                else
                {

                    // With no selection, the form gets InfoType 2005 with null info. There is no
                    // early return here, so the closing Activate and doWinActived still run after
                    // this branch.
                    InfoData infomationData1 = new InfoData();
                    infomationData1.InfoType = 2005;
                    infomationData1.Info = null;
                    activeForm.SendInfoToFrom(infomationData1);
                    if (activeForm.Pane == null || activeForm.Pane.ActiveContent != activeForm)
                    {

                        activeForm.Activate();    
                    }
                    else
                    {
                        activeForm.doWinActived();
                    }
                }
                if (kLineInfo != null)
                {
                    // Only the form's K-line and the code are compared; there is no display-days
                    // check as in ChangeMinuteType.
                    if (activeForm.getKLineInfo() == null ||
                        (activeForm.getKLineInfo() != null &&
                            (GlobalValues.currSelectedStockInfo == null || activeForm.getKLineInfo().commodityNo + activeForm.getKLineInfo().contactNo != GlobalValues.currSelectedStockInfo.code)))
                    {
                        InfoData infomationData = new InfoData();
                        infomationData.InfoType = 2007;
                        infomationData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infomationData);
                    }
                }
                
                 activeForm.Activate();
                     activeForm.doWinActived();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region MDI操作

        /// <summary>
        /// 打开行情全览窗口
        /// </summary>
        public override void OpenMarketAll()
        {
            try
            {
               
                // The market container opens the overview, creating it when there is none yet.
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    // This runs only when a container instance already exists; otherwise the call
                    // does nothing.
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Menu_Market, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开全览窗口同时切换到一个指定的市场面板
        /// </summary>
        /// <param name="marketType"></param>
        public override void OpenMarketAll(ZDEnumCls.MarketType marketType)
        {
            //切换界面显示
            try
            {
                // After the overview is opened, FormAllMarket is switched to the requested market
                // and told it was activated.
                OpenMarketAll();
                FormAllMarket formAllMarket = handler.GetInstance<FormAllMarket>();
                formAllMarket.MarketType = marketType;
                formAllMarket.WindowActived();

            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开行情
        /// </summary>
        /// <param name="option"></param>
        public override void OpenForm(MenuOption option)
        {
            try
            {
                
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    // Every menu option goes to the container with a null second argument.
                    handler.GetInstance<FormMarketContainer>().OpenForm(option, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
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

        //打开分时或日线
        /// <summary>
        /// 打开分时或日线
        /// </summary>
        /// <param name="days"></param>
        /// <param name="marketType"></param>
        public override void OpenMinute(int days, string marketType)
        {
            try
            {
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    // The minute view is first opened through the container, then, if a
                    // FormPicMinute instance exists, it is given the days and chart type.
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Menu_PicMinute, null);
                }
                if (handler.ExistsInstance<FormPicMinute>())
                {
                    var activeForm = handler.GetInstance<FormPicMinute>();
                    ChangeMinuteType(activeForm, days, marketType);
                }
           }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        //打开k线
        /// <summary>
        /// 打开k线
        /// </summary>
        public override void OpenKLine(string KLineType)
        {
            try
            {
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Menu_PicKLineday, null);
                }
                if (handler.ExistsInstance<FormPicKLine>())
                {
                    var activeForm = handler.GetInstance<FormPicKLine>();
                    // The K-line type is applied before InitForm, so initialisation uses the new
                    // type.
                    activeForm.ChangeKLineType(KLineType);
                    activeForm.InitForm();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        //打开分笔
        /// <summary>
        /// 打开分笔
        /// </summary>
        public override void OpenTick()
        {
            try
            {
                if (handler.ExistsInstance<FormMarketContainer>())
                {
                    handler.GetInstance<FormMarketContainer>().OpenForm(MenuOption.Menu_PicTicks, null);
               }
                if (handler.ExistsInstance<FormPicTicks>())
                {
                    var activeForm = handler.GetInstance<FormPicTicks>();
                    // Passes handler's selected stock, but ChangeTick itself reads
                    // GlobalValues.currSelectedStockInfo.
                    ChangeTick(activeForm, handler.CurrSelectedStockInfo);
                    activeForm.InitForm();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }   
        //打开点价
        /// <summary>
        /// 打开点价
        /// </summary>
        public override void OpenClickOrderForm()
        {
            // Raises event 9001 with this form as the sender and no payload.
            DummyDoc.TriggerEvent(this, 9001, null);
        }
        
        #endregion

        #region 自定义操作

        /// <summary>
        /// 改变界面显示，F7
        /// </summary>
        public override void ChangeMarketDisplay()
        {
            try
            {
                // F7 cycles the views: K-line goes to tick, minute goes to K-line with type "10",
                // tick goes to the overview, and any other content goes to the one-day minute
                // view. With no active content, nothing happens.
                FormLayoutContentBase marketForm = handler.GetInstance<FormMarketContainer>().ActiveContent;
                if (marketForm == null) { return; }
                if (marketForm is FormPicKLine)
                {
                    OpenTick();
                }
                else if (marketForm is FormPicMinute)
                {
                    OpenKLine("10");
                }
                else if (marketForm is FormPicTicks)
                {

                    OpenMarketAll();
                }
                else
                {
                    OpenMinute(1, CommonClassLib.MarketConst.MIN01);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更换皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                // All four splitters share the trade grid line colour, so at 1 pixel wide they
                // draw as grid lines.
                this.splitter_dianjia.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_multiLevel.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_trade.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_bianjie.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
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
                // Acts only when the form is docked in a pane and is not already that pane's
                // active content; with a null Pane nothing happens.
                if (Pane != null && Pane.ActiveContent != this)
                {
                    Activate();
                    //处理全览激活时的相关业务
                    if (handler.ExistsInstance<FormAllMarket>())
                    {
                        handler.GetInstance<FormAllMarket>().WindowActived();
                    }
                    // Maps the layout to GlobalValues.currType from 1 to 5; a layout not listed
                    // leaves currType unchanged.
                    if (handler.LayoutType == LayoutType.Classic)
                    { GlobalValues.currType = 1; } //简洁布局
                    else if (handler.LayoutType == LayoutType.ClickPrice)
                    { GlobalValues.currType = 2; } //现代布局
                    else if (handler.LayoutType == LayoutType.Market)
                    { GlobalValues.currType = 3; } //卡片布局
                    else if (handler.LayoutType == LayoutType.Easy)
                    { GlobalValues.currType = 4; } //交易布局
                    else if (handler.LayoutType == LayoutType.Modern)
                    { GlobalValues.currType = 5; } //新版布局

                    // Broadcasts the menu state for the market form that is currently active.
                    ActiveMarketFormChanged();
                }
            }
            catch (System.Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 当显示类型更改时，发送状态变化命令
        /// </summary>
        private void ActiveMarketFormChanged()
        {
            // Starts from opts_box_quanlan, which is what gets broadcast when the form key matches
            // none of the cases.
            MenuOption option = MenuOption.opts_box_quanlan;
            int formKey = GlobalValues.activedMarketFormKey;
            if (formKey == 2010)
            {
                option = MenuOption.opts_box_quanlan;
            }
            else if (formKey == 2000)
            {
                option = MenuOption.opts_box_wuc;
            }
            else if (formKey == 2012)
            {
                option = MenuOption.opts_box_allimg;
            }
            else if (formKey == 2022)
            {
                option = MenuOption.opts_box_industry_analyse;
            }
            else if (formKey == 2026)
            {
                option = MenuOption.opts_box_block_stat;
            }
            else if (formKey == FormSelectOption.FORM_KEY)
            {
                option = MenuOption.opts_box_stock_search;
            }
            else if (formKey == 2004)
            {
                option = MenuOption.opts_box_rkxian;
            }
            else if (formKey == 2005)
            {
                option = MenuOption.opts_box_fenshi;
            }
            else if (formKey == FormPicTicks.FORM_KEY)
            {
                option = MenuOption.opts_box_fenbi;
            }
            else if (formKey == 2027)
            {
                GlobalFunctions.getFormByFormKey(2027);
                // For form key 2027 the option depends on infoFrmMode (0, 1 or 2); any other mode
                // keeps the default.
                if(GlobalValues.infoFrmMode==0)
                {
                    option = MenuOption.opts_box_console;
                }
                else if(GlobalValues.infoFrmMode==1)
                {
                    option = MenuOption.opts_box_user_define;
                }else if(GlobalValues.infoFrmMode == 2)
                {
                    option = MenuOption.FormWebinfo;
                }
            }
            // Raises event 1198 with the chosen MenuOption as the payload.
            DummyDoc.TriggerEvent(this, 1198, option);
        }


        #endregion

        private void spc_main_SplitGroupPanelCollapsed(object sender, DevExpress.XtraEditors.SplitGroupPanelCollapsedEventArgs e)
        {
            try
            {
                // A collapsed panel means multi-level is hidden; expanding it shows it again
                // through handler.
                handler.MultiLevelVisible = !e.Collapsed;
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// After a quick search, shows the one-day minute view for the new selection through
        /// OpenMinute.
        /// </summary>
        public override void SynchroSmartSearchStockInfo()
        {
            try
            {
                //快搜后显示分时界面
                OpenMinute(1, CommonClassLib.MarketConst.MIN01);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void SendMarketDataRequestMessageReal()
        {
            try
            {
                // Sends message 2026 with null info to the FormAllMarket instance through handler.
                handler.SendInfoToFrom<FormAllMarket>(2026, null);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       
        
    }
}
