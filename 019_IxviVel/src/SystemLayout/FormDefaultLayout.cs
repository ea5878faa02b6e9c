using System;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using DevExpress.XtraEditors;

using FenneLio;
using WeifenLuo.WinFormsUI.Docking;

using ZDEnum = BaseLib.DraraVio.ZDEnumCls;

namespace IxviVel.SystemLayout
{
    /// <summary>
    /// Layout form built on FormSystemLayoutBase; its constructor stores each new instance in
    /// GlobalValues.DefaultLayoutForm, so the most recently created one is the one published.
    /// </summary>
    public class FormDefaultLayout : FormSystemLayoutBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sits inside spc_main.Panel1. Its fixed Panel1 on the left holds FormDragOrder in the
        /// ClickPrice layout, and its Panel2 holds spc_trade.
        /// </summary>
        private SplitContainer spc_dianjia;
        /// <summary>
        /// Horizontal split inside spc_dianjia.Panel2. Panel1 holds spc_market_bianjie, and the
        /// fixed bottom Panel2 holds FormTradeAndSearch.
        /// </summary>
        private SplitContainer spc_trade;
        /// <summary>
        /// Split inside spc_trade.Panel1. Panel1 holds the market container, and the fixed right
        /// Panel2 holds FormLightningHandOrder in the Easy layout.
        /// </summary>
        private SplitContainer spc_market_bianjie;
        /// <summary>
        /// Outermost split with a locked splitter. Its fixed Panel2 holds FormMarketMultiLevel and
        /// is collapsed whenever handler.MultiLevelVisible is false.
        /// </summary>
        private SplitContainer spc_main;


        /// <summary>
        /// True when this form's ActiveControl is a FormMarketContainer; the as-cast gives null for
        /// any other control or when there is none.
        /// </summary>
        protected override bool IsInMarketDockPane
        {
            get { return (this.ActiveControl as FenneLio.FormMarket.FormMarketContainer) is not null; }
        }


        /// <summary>
        /// Returns the content form currently active inside the market container;
        /// ChangeMarketDisplay reads the same value to decide which view to open next.
        /// </summary>
        public override FormLayoutContentBase ActiveMarketContentForm
        {
            get { return this.handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().ActiveContent; }
        }

        /// <summary>
        /// Sizes in pixels for the fixed panels. classicH is the height of the bottom trade panel,
        /// and clickOrderW is the width of both the drag-order panel and the lightning-order panel;
        /// the constructor may scale them.
        /// </summary>
        private int classicH = 372;
        private int modernW = 259;
        private int clickOrderW = 485;

        public FormDefaultLayout()
        {
            InitializeComponent();
            // Scales the sizes only when SystemDpi is not 1 while SystemScaleRate is 1. For
            // example, SystemDpi 1.5 turns classicH 372 into 558 and clickOrderW 485 into 727,
            // because the int cast truncates 727.5.
            if (GlobalValues.SystemDpi != 1.0f && GlobalValues.SystemScaleRate == 1.0f)
            {
                classicH = (int)(classicH * GlobalValues.SystemDpi);
                modernW = (int)(modernW * GlobalValues.SystemDpi);
                clickOrderW = (int)(clickOrderW * GlobalValues.SystemDpi);
            }

            // Publishes this instance globally; creating another layout form later replaces the
            // reference.
            GlobalValues.DefaultLayoutForm = this;
        }

        /// <summary>
        /// 默认布局窗体加载
        /// </summary>
        private void FormDefaultLayout_Load(object sender, EventArgs e)
        {
            try
            {
                // Collapses the optional panels and mounts the market container before the events
                // below are subscribed, so every later handler starts from that state.
                Init();

                //盘口变化
                handler.MultiLevelVisibleChanged += () =>
                {
                    // Collapses Panel2 whenever the flag is false. The VisibleChanged handler is
                    // then called directly because it loads FormMarketMultiLevel on first use, and
                    // it acts only if Panel2 is visible and empty.
                    spc_main.Panel2Collapsed = !handler.MultiLevelVisible;

                    this.spc_main_Panel2_VisibleChanged(null, null);
                };

                //盘口默认位置
                string showTenMarket = GlobalFunctions.getIniValueFromDic("SystemParams", "ShowTenMarket", GlobalValues.SelfSystemSetConfig);
                // Any stored value except "0", including an empty or missing entry, shows the
                // multi-level panel. The assignment follows the subscription above, so if the
                // setter raises MultiLevelVisibleChanged, spc_main follows the stored value.
                handler.MultiLevelVisible = showTenMarket != "0";

                //交易界面类型改变
                handler.AfterLayoutTypeChanged += GlobalValues_AfterChangeLayoutType;

                //行情窗体改变
                BaseLib.GlobalValues.SelectedMarketFormChanged += ActiveMarketFormChanged;

                // After a login exit, the trade type is set from the first account that is still
                // listed as logged in.
                AccountManager.OnLoginExit += AccountManager_OnLoginExit;

                // Forces every splitter to 1 pixel, the same width InitializeComponent sets.
                this.spc_dianjia.SplitterWidth = 1;
                this.spc_main.SplitterWidth = 1;
                this.spc_market_bianjie.SplitterWidth = 1;
                this.spc_trade.SplitterWidth = 1;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                // FirstOrDefault gives null when no account remains; CurrTradeType is then left
                // unchanged.
                AccountDataInfo accountDataInfo = AccountManager.GetLoginAccountList().FirstOrDefault();
                if (accountDataInfo != null)
                {
                    handler.CurrTradeType = accountDataInfo.TradeType;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void Init()
        {
            try
            {
                // Starts with only the market area showing. The multi-level, drag-order, trade and
                // lightning panels stay collapsed until MultiLevelVisible or the layout type opens
                // them.
                this.spc_main.Panel2Collapsed = true;
                this.spc_dianjia.Panel1Collapsed = true;
                this.spc_trade.Panel2Collapsed = true;
                this.spc_market_bianjie.Panel2Collapsed = true;

                // 直接添加市场界面容器
                handler.SetForm<FenneLio.FormMarket.FormMarketContainer>(this.spc_market_bianjie.Panel1, true, true);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 交易界面布局改变事件
        /// </summary>
        private void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                // Each layout type sets the collapsed state of three panels and then calls the
                // VisibleChanged handler of each panel it opened, because those handlers load
                // child forms only when called while the panel is visible. Classic opens the
                // bottom trade panel. ClickPrice opens the trade panel plus the left drag-order
                // panel. Market opens neither side nor bottom. Easy opens the trade panel plus the
                // right lightning panel.
                LayoutType layoutType = handler.LayoutType;
                if (layoutType == LayoutType.Classic)
                {
                    this.spc_dianjia.Panel1Collapsed = true;
                    this.spc_trade.Panel2Collapsed = false;
                    this.spc_market_bianjie.Panel2Collapsed = true;
                    this.spc_trade_Panel2_VisibleChanged(null, null);
                }
                else if (layoutType == LayoutType.ClickPrice)
                {
                    this.spc_dianjia.Panel1Collapsed = false;
                    this.spc_trade.Panel2Collapsed = false;
                    this.spc_market_bianjie.Panel2Collapsed = true;
                    this.spc_trade_Panel2_VisibleChanged(null, null);
                    this.spc_dianjia_Panel1_VisibleChanged(null, null);
                }
                else if (layoutType == LayoutType.Market)
                {
                    this.spc_dianjia.Panel1Collapsed = true;
                    this.spc_trade.Panel2Collapsed = true;
                    this.spc_market_bianjie.Panel2Collapsed = true;
                }
                else if (layoutType == LayoutType.Easy)
                {
                    this.spc_dianjia.Panel1Collapsed = true;
                    this.spc_trade.Panel2Collapsed = false;
                    this.spc_market_bianjie.Panel2Collapsed = false;
                    this.spc_trade_Panel2_VisibleChanged(null, null);
                    this.spc_market_bianjie_Panel2_VisibleChanged(null, null);
                }
                else if (layoutType == LayoutType.Classic)
                {
                    this.spc_dianjia.Panel1Collapsed = true;
                    this.spc_trade.Panel2Collapsed = false;
                    this.spc_market_bianjie.Panel2Collapsed = true;
                    this.spc_trade_Panel2_VisibleChanged(null, null);
                }

                // Leaving the click-price layout reverts the state that
                // spc_dianjia_Panel1_VisibleChanged set: IsClickOrder is cleared and the
                // multi-level visibility saved in MarketLevelVisible is restored.
                if (layoutType != LayoutType.ClickPrice && GlobalValues.IsClickOrder)
                {
                    GlobalValues.IsClickOrder = false;
                    handler.MultiLevelVisible = GlobalValues.MarketLevelVisible;
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }



        /// <summary>
        /// 传统交易界面装入显示事件
        /// </summary>
        private void spc_trade_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // FormTradeAndSearch is loaded only the first time the bottom panel is visible;
                // after that the panel already holds a control and the method returns.
                if (!this.spc_trade.Panel2.Visible)
                    return;
                if (this.spc_trade.Panel2.Controls.Count > 0)
                    return;

                handler.SetForm<VelnoVik.FormTradeAndSearch>(this.spc_trade.Panel2, true, true);
                // Leaves classicH pixels to the fixed bottom panel. For example, height 1000,
                // splitter 1 and classicH 372 place the splitter at 627.
                this.spc_trade.SplitterDistance = this.spc_trade.Height - this.spc_trade.SplitterWidth - this.classicH;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 现代交易下单界面装入显示事件
        /// </summary>
        private void spc_dianjia_Panel1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other panel handlers, the click-order state below is set on every
                // visible call, not just the first.
                if (!this.spc_dianjia.Panel1.Visible)
                    return;

                #region 点价再点击本身需求

                GlobalValues.clickorderNeedUpdateData = true;

                // Saves the multi-level visibility only when entering click-order mode, so
                // repeated calls do not overwrite the saved value with the false assigned two
                // lines below.
                if (!GlobalValues.IsClickOrder)
                    GlobalValues.MarketLevelVisible = handler.MultiLevelVisible;
                GlobalValues.IsClickOrder = true;
                handler.MultiLevelVisible = false;


                // CurrentTradeForm becomes the form that getFormByFormKey returns for key 1009.
                GlobalValues.CurrentTradeForm = BaseLib.GlobalFunctions.getFormByFormKey(1009);
                #endregion

                if (this.spc_dianjia.Panel1.Controls.Count > 0)
                {
                    // When the panel is already loaded, the selected stock is pushed to
                    // FormDragOrder instead. The form is unlocked for the send, and its previous
                    // IsLocked value is restored afterwards.
                    var oldLock = this.handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked;
                    //点击下单时，切换品种需要发送请求
                    this.handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked = false;
                    this.handler.SendInfoToFrom<VelnoVik.FormDragOrder>(new InfoData() { InfoType = InfoType.MarketList_Send_StockInfo, Info = this.handler.CurrSelectedStockInfo });
                    this.handler.GetInstance<VelnoVik.FormDragOrder>().IsLocked = oldLock;

                    return;
                }
                handler.SetForm<VelnoVik.FormDragOrder>(this.spc_dianjia.Panel1, true, true);

                // The fixed left panel gets clickOrderW pixels, for example 485 when no DPI
                // scaling was applied.
                this.spc_dianjia.SplitterDistance = this.clickOrderW;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }

        /// <summary>
        /// 闪电买卖界面装入显示事件
        /// </summary>
        private void spc_market_bianjie_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // FormLightningHandOrder is loaded once, on the first visible call with an empty
                // panel.
                if (!this.spc_market_bianjie.Panel2.Visible)
                    return;
                if (this.spc_market_bianjie.Panel2.Controls.Count > 0)
                    return;

                handler.SetForm<VelnoVik.FormLightningHandOrder>(this.spc_market_bianjie.Panel2, true, true);
                // The fixed right panel receives clickOrderW pixels. For example, width 1200,
                // splitter 1 and clickOrderW 485 put the splitter at 714.
                this.spc_market_bianjie.SplitterDistance = this.spc_market_bianjie.Width - this.spc_market_bianjie.SplitterWidth - this.clickOrderW;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }

        }

        /// <summary>
        /// 盘口装入显示事件
        /// </summary>
        private void spc_main_Panel2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // FormMarketMultiLevel is loaded only on the first visible call into an empty
                // panel.
                if (!this.spc_main.Panel2.Visible) return;
                if (this.spc_main.Panel2.Controls.Count > 0) return;
                this.handler.SetForm<FenneLio.FormMarket.FormMarketMultiLevel>(this.spc_main.Panel2, true, true);
                // The right panel width is 267 converted with ToDpiSize at this point, rather than
                // a field scaled in the constructor.
                this.spc_main.SplitterDistance = this.spc_main.Width - this.spc_main.SplitterWidth - 267.ToDpiSize();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        private void RestMainForm()
        {
            if (GlobalValues.SystemDpi != 1.0f)
            {
                if (GlobalValues.SystemScaleRate != 1.0f)
                {
                }
            }
        }

        /// <summary>
        /// Points the minute chart at the selected stock. With no selection, the form is sent info
        /// type 2005 with null Info and brought forward. Otherwise a KLineInfo is built and sent as
        /// info type 2007 only when something changed, and then the form is activated, focused and
        /// told it was activated.
        /// </summary>
        public void ChangeMinuteType(FenneLio.FormPicMinute activeForm, int days, string marketType)
        {
            try
            {
                if (activeForm is null)
                    return;
                if (this.handler.CurrSelectedStockInfo == null)
                {
                    InfoData infotENMarketData = new InfoData();
                    infotENMarketData.InfoType = 2005;
                    infotENMarketData.Info = null;
                    activeForm.SendInfoToFrom(infotENMarketData);
                    // Activates the form only when it has no pane or is not that pane's active
                    // content; lastNeedDisplayDays is reset only in that branch here.
                    if (activeForm.Pane is null || activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                        activeForm.lastNeedDisplayDays = 0;
                    }
                    activeForm.doWinActived();

                    return;
                }
                KLineInfo kLineInfo = null;
                if ((handler.CurrSelectedStockInfo) != null)
                {
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(handler.CurrSelectedStockInfo);
                }

                if (kLineInfo is not null)
                {
                    // Resends only on a change. For example, a chart showing 1 day of the selected
                    // code with days=1 skips the send, while days=5 or another code triggers it.
                    // The displayed code is commodityNo concatenated with contactNo.
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() is not null && (activeForm.DisPlayDays != days || this.handler.CurrSelectedStockInfo == null || (activeForm.getKLineInfo()?.commodityNo + activeForm.getKLineInfo()?.contactNo) != GlobalValues.currSelectedStockInfo.code)))
                    {
                        kLineInfo.klineType = marketType;
                        // Records the requested days before sending, so the next call with the
                        // same days skips the resend.
                        activeForm.DisPlayDays = days;
                        InfoData infotENMarketData = new InfoData();
                        infotENMarketData.InfoType = 2007;
                        infotENMarketData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infotENMarketData);
                    }
                }
                activeForm.Activate();
                activeForm.lastNeedDisplayDays = 0;
                activeForm.Focus();
                activeForm.doWinActived();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Points the K-line chart at the selected stock with the given period. The data is sent as
        /// info type 2007 when the period or stock differs, or when a custom
        /// any-days/minutes/seconds count has changed.
        /// </summary>
        public void ChangeKLineType(FenneLio.FormPicKLine activeForm, string KLineType)
        {
            try
            {
                if (activeForm is null)
                    return;
                KLineInfo kLineInfo = null;
                bool kLineSent = false;

                // For the any-days/minutes/seconds periods, copies the global custom counts into
                // the form; the check near the end compares them with what marketDataAnalysis
                // currently uses.
                if (MarketConst.ANY_DAYS.Equals(FormFunction.marketType) || MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) || MarketConst.ANY_SECONDS.Equals(FormFunction.marketType))
                {
                    activeForm.myAnyDays = GlobalValues.anyDays;
                    activeForm.myAnyMins = GlobalValues.anyMins;
                    activeForm.myAnySecs = GlobalValues.anySecs;
                }

                // A null or empty period falls back to MarketConst.DAY.
                if (String.IsNullOrEmpty(KLineType))
                {
                    KLineType = MarketConst.DAY;
                }
                if (GlobalValues.currSelectedStockInfo is not null)
                {
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                    kLineInfo.klineType = KLineType;
                }
                else
                {
                    // With no selected stock, sends info type 2005 with null Info, activates the
                    // form if needed and stops there.
                    InfoData infotENMarketData = new InfoData();
                    infotENMarketData.InfoType = 2005;
                    infotENMarketData.Info = null;
                    activeForm.SendInfoToFrom(infotENMarketData);
                    if (activeForm.Pane is null || activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                    }
                    activeForm.doWinActived();
                    return;
                }

                if (kLineInfo is not null)
                {
                    // Sends the request when the chart has no data, a different period, or a
                    // different commodityNo+contactNo than the selected code. kLineSent stops the
                    // later check from sending a second time.
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() is not null && (activeForm.getKLineInfo()?.klineType != KLineType || GlobalValues.currSelectedStockInfo == null || (activeForm.getKLineInfo()?.commodityNo + activeForm.getKLineInfo()?.contactNo) != GlobalValues.currSelectedStockInfo.code)))
                    {
                        kLineInfo.klineType = KLineType.ToString();
                        InfoData infotENMarketData = new InfoData();
                        infotENMarketData.InfoType = 2007;
                        infotENMarketData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infotENMarketData);
                        kLineSent = true;
                    }
                }

                // When the stock and period are unchanged, still resends if a custom count
                // differs, for example myAnyMins 7 against marketDataAnalysis.anyMinutes 5 under
                // ANY_MINUTES.
                if (!kLineSent && activeForm.getKLineInfo() is not null && GlobalValues.currSelectedStockInfo is not null && (activeForm.getKLineInfo()?.commodityNo + activeForm.getKLineInfo()?.contactNo) == GlobalValues.currSelectedStockInfo.code)
                {
                    if ((MarketConst.ANY_DAYS.Equals(FormFunction.marketType) && activeForm.marketDataAnalysis.anyDays != activeForm.myAnyDays)
                        || (MarketConst.ANY_MINUTES.Equals(FormFunction.marketType) && activeForm.marketDataAnalysis.anyMinutes != activeForm.myAnyMins)
                        || (MarketConst.ANY_SECONDS.Equals(FormFunction.marketType) && activeForm.marketDataAnalysis.anySeconds != activeForm.myAnySecs))
                    {
                        kLineInfo.klineType = KLineType.ToString();
                        InfoData infotENMarketData = new InfoData();
                        infotENMarketData.InfoType = 2007;
                        infotENMarketData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infotENMarketData);
                    }
                }



                activeForm.Activate();
                activeForm.doWinActived();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the same pattern for the tick chart, without a period or day count. Data is sent
        /// only when the chart has none or shows a code other than the selected one.
        /// </summary>
        public void ChangeTick(FenneLio.FormPicTicks activeForm, StockInfo stock)
        {
            try
            {
                if (activeForm is null)
                    return;

                KLineInfo kLineInfo = null;
                if (GlobalValues.currSelectedStockInfo is not null)
                {
                    kLineInfo = GlobalFunctions.generateKLineInfoByStockInfo(GlobalValues.currSelectedStockInfo);
                }
                else
                {
                    // Without a selection, the form is sent info type 2005 with null Info.
                    // Execution does not return here; it falls through to the activation at the
                    // end.
                    InfoData infotENMarketData = new InfoData();
                    infotENMarketData.InfoType = 2005;
                    infotENMarketData.Info = null;
                    activeForm.SendInfoToFrom(infotENMarketData);
                    if (activeForm.Pane is null || activeForm.Pane.ActiveContent != activeForm)
                    {
                        activeForm.Activate();
                    }
                    else
                    {
                        activeForm.doWinActived();
                    }
                }

                if (kLineInfo is not null)
                {
                    if (activeForm.getKLineInfo() == null || (activeForm.getKLineInfo() is not null && (GlobalValues.currSelectedStockInfo == null || (activeForm.getKLineInfo()?.commodityNo + activeForm.getKLineInfo()?.contactNo) != GlobalValues.currSelectedStockInfo.code)))
                    {
                        InfoData infotENMarketData = new InfoData();
                        infotENMarketData.InfoType = 2007;
                        infotENMarketData.Info = kLineInfo;
                        activeForm.SendInfoToFrom(infotENMarketData);
                    }
                }


                activeForm.Activate();
                activeForm.doWinActived();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开行情栏目 行情
        /// </summary>
        public override void OpenMarketAll()
        {
            try
            {
                // Does nothing when no market container instance exists.
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().OpenForm(MenuOption.Market_AllMarket, null);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 打开行情栏目 行情
        /// </summary>
        public override void OpenMarketAll(BaseLib.DraraVio.ZDEnumCls.MarketType marketType)
        {
            try
            {
                // Opens the all-market view before fetching FormAllMarket, then applies the
                // requested market type and calls WindowActived.
                OpenMarketAll();
                FenneLio.FormAllMarket allMarket = handler.GetInstance<FenneLio.FormAllMarket>();
                allMarket.MarketType = marketType;
                allMarket.WindowActived();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void OpenForm(MenuOption option)
        {
            try
            {
                // Passes the menu option to the market container when it exists; otherwise the
                // call has no effect.
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().OpenForm(option, null);
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 关闭当前行情窗体。
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().CloseForm();
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 分时图打开
        /// </summary>
        /// <param name="marketType">MarketConst.MIN01, MarketConst.ZB</param>
        public override void OpenMinute(int days, string marketType)
        {
            try
            {
                // Opens the minute bar in the container first, then updates FormPicMinute with the
                // days and type only if an instance exists.
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().OpenForm(MenuOption.Market_BarMinute, null);
                }

                if (handler.ExistsInstance<FormPicMinute>())
                {
                    FormPicMinute formPicMinute = handler.GetInstance<FenneLio.FormPicMinute>();

                    ChangeMinuteType(formPicMinute, days, marketType);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void OpenKLine(string KLineType)
        {
            try
            {
                // Follows the same two steps as OpenMinute for the K-line view: open the bar in
                // the container, then pass the period to ChangeKLineType.
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().OpenForm(MenuOption.Market_BarKLine, null);
                }

                if (handler.ExistsInstance<FormPicKLine>())
                {
                    FormPicKLine formPicKLine = handler.GetInstance<FenneLio.FormPicKLine>();

                    ChangeKLineType(formPicKLine, KLineType);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        public override void OpenTick()
        {
            try
            {
                // Opens the tick bar, then refreshes FormPicTicks if it exists.
                if (handler.ExistsInstance<FenneLio.FormMarket.FormMarketContainer>())
                {
                    handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().OpenForm(MenuOption.Market_Ticks, null);
                }

                if (handler.ExistsInstance<FenneLio.FormPicTicks>())
                {
                    FenneLio.FormPicTicks formPicTick = handler.GetInstance<FenneLio.FormPicTicks>();
                    ChangeTick(formPicTick, handler.CurrSelectedStockInfo);
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void ChangeMarketDisplay()
        {
            try
            {
                // Cycles through the views: minute leads to K-line with period "10", K-line to
                // ticks, ticks to the all-market list, and any other view to a one-day MIN01
                // minute chart. The method returns when no content is active.
                FormLayoutContentBase marketform = handler.GetInstance<FenneLio.FormMarket.FormMarketContainer>().ActiveContent;
                if (marketform is null)
                    return;
                if (marketform is FenneLio.FormPicKLine)
                {
                    OpenTick();
                }
                else if (marketform is FenneLio.FormPicMinute)
                {
                    OpenKLine("10");
                }
                else if (marketform is FenneLio.FormPicTicks)
                {
                    OpenMarketAll();
                }
                else
                {
                    OpenMinute(1, MarketConst.MIN01);
                }

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 改变皮肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                // All four containers take TradeBorderkColor as their background; with 1-pixel
                // splitters, that color is what shows between the panels.
                this.spc_dianjia.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                this.spc_main.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                this.spc_market_bianjie.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                this.spc_trade.BackColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public override void Display()
        {
            try
            {
                // Work is done only when the form is docked in a pane and is not already that
                // pane's active content.
                if (this.Pane is not null && this.Pane.ActiveContent != this)
                {
                    this.Activate();

                    if (handler.ExistsInstance<FenneLio.FormAllMarket>())
                    {
                        handler.GetInstance<FenneLio.FormAllMarket>().WindowActived();
                    }

                    //保证CurrType 与 CurrentMenuKey值一致
                    if (handler.LayoutType == LayoutType.Classic)
                    {
                        GlobalValues.currType = 1;
                    }
                    else if (handler.LayoutType == LayoutType.ClickPrice)
                    {
                        GlobalValues.currType = 2;
                    }
                    else if (handler.LayoutType == LayoutType.Market)
                    {
                        GlobalValues.currType = 3;
                    }
                    else if (handler.LayoutType == LayoutType.Easy)
                    {
                        GlobalValues.currType = 4;
                    }
                    else
                    {
                        GlobalValues.currType = 5;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void ActiveMarketFormChanged()
        {
            int formKey;
            formKey = GlobalValues.activedMarketFormKey;
            MenuOption openType = MenuOption.Market_Options;
            // Translates GlobalValues.activedMarketFormKey into a MenuOption and raises event 1198
            // with it through DummyDoc. Key 2010 and any unmatched key both give Market_Options.
            if (formKey == 2010)
            {
                openType = MenuOption.Market_Options;
            }
            else if (formKey == 2000)
            {
                openType = MenuOption.Market_Favorites;
            }
            else if (formKey == 2012)
            {
                openType = MenuOption.Market_Query;
            }
            else if (formKey == 2022)
            {
                openType = MenuOption.Market_Index;
            }
            else if (formKey == 2026)
            {
                openType = MenuOption.Market_Ranking;
            }
            else if (formKey == FormSelectOption.FORM_KEY)
            {
                openType = MenuOption.Market_SelectOption;
            }
            else if (formKey == 2004)
            {
                openType = MenuOption.Market_BarKLine;
            }
            else if (formKey == 2005)
            {
                openType = MenuOption.Market_BarMinute;
            }
            else if (formKey == FormPicTicks.FORM_KEY)
            {
                openType = MenuOption.Market_Ticks;
            }
            else if (formKey == 2027)
            {
                BaseLib.GlobalFunctions.getFormByFormKey(2027);
                // For key 2027, the option depends on infoFrmMode 0, 1 or 2; any other mode keeps
                // Market_Options.
                if (GlobalValues.infoFrmMode == 0)
                {
                    openType = MenuOption.Market_inforMation;
                }
                else if (GlobalValues.infoFrmMode == 1)
                {
                    openType = MenuOption.Market_Report;
                }
                else if (GlobalValues.infoFrmMode == 2)
                {
                    openType = MenuOption.Market_BulletinBoard;
                }
            }

            DummyDoc.TriggerEvent(this, 1198, openType);
        }


        private void spc_main_SplitGroupPanelCollapsed(object sender, SplitGroupPanelCollapsedEventArgs e)
        {
            try
            {
                // Copies the collapse state reported by the event into MultiLevelVisible:
                // collapsed hides the panel and expanded shows it.
                this.handler.MultiLevelVisible = !e.Collapsed;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, when present, before the base form is
            // disposed.
            if (disposing && (this.components is not null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds the nesting spc_main.Panel1, then spc_dianjia.Panel2, then spc_trade.Panel1, then
        /// spc_market_bianjie, using design-time sizes. Layout is suspended while properties are
        /// set and resumed at the end. The fixed panels keep the side and bottom panels at their
        /// size when the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.spc_dianjia = new System.Windows.Forms.SplitContainer();
            this.spc_trade = new System.Windows.Forms.SplitContainer();
            this.spc_market_bianjie = new System.Windows.Forms.SplitContainer();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.spc_dianjia)).BeginInit();
            this.spc_dianjia.Panel2.SuspendLayout();
            this.spc_dianjia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_trade)).BeginInit();
            this.spc_trade.Panel1.SuspendLayout();
            this.spc_trade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_market_bianjie)).BeginInit();
            this.spc_market_bianjie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.SuspendLayout();

            this.spc_dianjia.Dock = System.Windows.Forms.DockStyle.Fill;

            this.spc_dianjia.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;

            this.spc_dianjia.Location = new System.Drawing.Point(0, 0);

            this.spc_dianjia.Name = "spc_dianjia";

            this.spc_dianjia.Panel2.Controls.Add(this.spc_trade);

            this.spc_dianjia.Size = new System.Drawing.Size(650, 402);

            this.spc_dianjia.SplitterDistance = 216;

            this.spc_dianjia.SplitterWidth = 1;

            this.spc_dianjia.TabIndex = 0;

            this.spc_trade.Dock = System.Windows.Forms.DockStyle.Fill;

            this.spc_trade.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;

            this.spc_trade.Location = new System.Drawing.Point(0, 0);

            this.spc_trade.Name = "spc_trade";

            this.spc_trade.Orientation = System.Windows.Forms.Orientation.Horizontal;

            this.spc_trade.Panel1.Controls.Add(this.spc_market_bianjie);

            this.spc_trade.Size = new System.Drawing.Size(433, 402);

            this.spc_trade.SplitterDistance = 345;

            this.spc_trade.SplitterWidth = 1;

            this.spc_trade.TabIndex = 1;

            this.spc_market_bianjie.Dock = System.Windows.Forms.DockStyle.Fill;

            this.spc_market_bianjie.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;

            this.spc_market_bianjie.Location = new System.Drawing.Point(0, 0);

            this.spc_market_bianjie.Name = "spc_market_bianjie";

            this.spc_market_bianjie.Size = new System.Drawing.Size(433, 345);

            this.spc_market_bianjie.SplitterDistance = 143;

            this.spc_market_bianjie.SplitterWidth = 1;

            this.spc_market_bianjie.TabIndex = 1;

            this.spc_main.Dock = System.Windows.Forms.DockStyle.Fill;

            this.spc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;

            this.spc_main.IsSplitterFixed = true;

            this.spc_main.Location = new System.Drawing.Point(0, 0);

            this.spc_main.Name = "spc_main";

            this.spc_main.Panel1.Controls.Add(this.spc_dianjia);

            this.spc_main.Size = new System.Drawing.Size(921, 402);

            this.spc_main.SplitterDistance = 650;

            this.spc_main.SplitterWidth = 1;

            this.spc_main.TabIndex = 2;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 402);
            this.Controls.Add(this.spc_main);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormDefaultLayout";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormDefaultLayout";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormDefaultLayout_Load);
            this.spc_dianjia.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_dianjia)).EndInit();
            this.spc_dianjia.ResumeLayout(false);
            this.spc_trade.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_trade)).EndInit();
            this.spc_trade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_market_bianjie)).EndInit();
            this.spc_market_bianjie.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
