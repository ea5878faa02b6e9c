/*
 * Manages the docked window layout of the main form, which holds two DockPanel instances, one
 * classical and one modern. GetContentFromPersistString turns a saved layout string into a new
 * form instance, or into a placeholder when the name is not recognised. It only constructs forms.
 * initLayOut then walks whatever content a panel holds, routes each known form's InfoHandler event
 * through Info_InfoHandler to main, and registers the form with BaseLib.GlobalFunctions.AddForm.
 * initDockPanelSkin paints a panel's strips with the global colors and font, and getLayOutFile
 * picks the user's own layout file over the shipped one when it exists.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace IxviVel.FormCommunicationObj
{
    /// <summary>
    /// 界面布局对象
    /// </summary>
    public class LayOutObj
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public FormMain main;

        /// <summary>
        /// 经典版
        /// </summary>
        public DockPanel dockpanelClassical = new DockPanel();

        /// <summary>
        /// 现代版UI
        /// </summary>
        public DockPanel dockpanelModern = new DockPanel();
        /// <summary>
        /// Holds a DockPanelSuite deserialize callback, a delegate that takes a persist string and
        /// returns an IDockContent. GetContentFromPersistString has exactly that signature.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;

        /// <summary>
        /// 根据文本获取窗体
        /// </summary>
        /// <param name="persistString">文本</param>
        /// <returns>窗体</returns>
        public IDockContent GetContentFromPersistString(string persistString)
        {
            // The string must be non-null, because Split on a null reference throws
            // NullReferenceException, and nothing in this method catches it.
            string[] strings = persistString.Split(',');
            // Only strings with exactly three comma-separated fields are accepted, and only the
            // first field is read. For example, "FenneLio.FormPicKLine,x,y" passes this check,
            // while "FenneLio.FormPicKLine" (one field) or "a,b,c,d" (four fields) returns null.
            // Returning null here differs from an unknown name, which still gets a DummyDoc at the
            // end of the chain.
            if (strings.Length != 3) return null;
            // Each test is an exact, case-sensitive comparison against a full type name, so
            // leading spaces or other casing fall through to the final DummyDoc.
            // "FenneLio.FormNewsInfo" deliberately maps to a DummyDoc rather than a news form.
            // Only Form_Tractor gets Container set to main at creation, so main must already be
            // assigned when a layout containing it is loaded. Forms such as FormTradeClassic,
            // FormTradeModern, FormAllMarket, FormRecommendedProductLst and Form_Tractor are
            // created here but have no branch in initLayOut.
            if (strings[0] == "FenneLio.FormStockHKList")
                return new FenneLio.FormStockHKList();
            else if (strings[0] == "FenneLio.FormStockHAList")
                return new FenneLio.FormStockHAList();
            else if (strings[0] == "FenneLio.FormFuturesList")
                return new FenneLio.FormFuturesList();
            else if (strings[0] == "FenneLio.FormFuturesCNList")
                return new FenneLio.FormFuturesCNList();
            else if (strings[0] == "FenneLio.FormStockCNList")
                return new FenneLio.FormStockCNList();
            else if (strings[0] == "FenneLio.FormSpotGoldList")
                return new FenneLio.FormSpotGoldList();
            else if (strings[0] == "FenneLio.FormStockAMList")
                return new FenneLio.FormStockAMList();
            else if (strings[0] == "FenneLio.FormPicTicks")
                return new FenneLio.FormPicTicks();
            else if (strings[0] == "FenneLio.FormPicKLine")
                return new FenneLio.FormPicKLine();
            else if (strings[0] == "FenneLio.FormPicMinute")
                return new FenneLio.FormPicMinute();
            else if (strings[0] == "FenneLio.FormMarketSelfList")
                return new FenneLio.FormMarketSelfList();
            else if (strings[0] == "FenneLio.FormStrategyList")
                return new FenneLio.FormStrategyList();
            else if (strings[0] == "FenneLio.FormNewsInfo")
                return new BaseLib.DummyDoc();
            else if (strings[0] == "VelnoVik.FormTradeStockHK")
                return new VelnoVik.FormTradeStockHK();
            else if (strings[0] == "VelnoVik.FormTradeStockHKOld")//港股旧版
                return new VelnoVik.FormTradeStockHKOld();
            else if (strings[0] == "VelnoVik.FormTradeStockCN")
                return new VelnoVik.FormTradeStockCN();
            else if (strings[0] == "VelnoVik.FormTradeSpotGoldOld")
                return new VelnoVik.FormTradeSpotGoldOld();
            else if (strings[0] == "VelnoVik.FormTradeSpotGoldNew")
                return new VelnoVik.FormTradeSpotGoldNew();
            else if (strings[0] == "VelnoVik.FormTradeStockCNOld")
                return new VelnoVik.FormTradeStockCNOld();
            else if (strings[0] == "VelnoVik.FormTradeStockCNNew")
                return new VelnoVik.FormTradeStockCNNew();
            else if (strings[0] == "VelnoVik.FormTradeStockAM")
                return new VelnoVik.FormTradeStockAM();
            else if (strings[0] == "VelnoVik.FormTradeStockAMOld")
                return new VelnoVik.FormTradeStockAMOld();
            else if (strings[0] == "VelnoVik.FormTradeFutures")
                return new VelnoVik.FormTradeFutures();
            else if (strings[0] == "VelnoVik.FormTradeFuturesOld")
                return new VelnoVik.FormTradeFuturesOld();
            else if (strings[0] == "VelnoVik.FormTradeFuturesCN")
                return new VelnoVik.FormTradeFuturesCN();
            else if (strings[0] == "VelnoVik.FormTradeFuturesCNOld")
                return new VelnoVik.FormTradeFuturesCNOld();
            else if (strings[0] == "VelnoVik.FormTradeStrategy")
                return new VelnoVik.FormTradeStrategy();
            else if (strings[0] == "VelnoVik.FormTradeStrategyOld")//策略下单旧版
                return new VelnoVik.FormTradeStrategyOld();
            else if (strings[0] == "VelnoVik.FormTradeStockNew")
                return new VelnoVik.FormTradeStockNew();
            else if (strings[0] == "VelnoVik.FormTradeStockOld")
                return new VelnoVik.FormTradeStockOld();
            else if (strings[0] == "VelnoVik.FormTradeFuturesNew")
                return new VelnoVik.FormTradeFuturesNew();
            else if (strings[0] == "VelnoVik.FormTradeFuturesCNNew")
                return new VelnoVik.FormTradeFuturesCNNew();
            else if (strings[0] == "VelnoVik.FormDragOrder")//批量撤单
                return new VelnoVik.FormDragOrder();
            else if (strings[0] == "VelnoVik.FormStrategy")//策略报表
                return new VelnoVik.FormStrategy();
            //拖拉机
            else if (strings[0] == "VelnoVik.Tractor.Form_Tractor")
                return new VelnoVik.Tractor.Form_Tractor(){Container = main};

            //闪电手
            else if (strings[0] == "VelnoVik.FormLightningHandOrder")
                return new VelnoVik.FormLightningHandOrder();

                //查询界面
            else if (strings[0] == "VelnoVik.search.FormSearchOrderAll")
                return new VelnoVik.search.FormSearchOrderAll();
            else if (strings[0] == "VelnoVik.search.FormSearchOrder")
                return new VelnoVik.search.FormSearchOrder();
            else if (strings[0] == "VelnoVik.search.FormSearchGuaDan")
                return new VelnoVik.search.FormSearchGuaDan();
            else if (strings[0] == "VelnoVik.search.FormSearchFill")
                return new VelnoVik.search.FormSearchFill();
            else if (strings[0] == "VelnoVik.search.FormSearchHold")
                return new VelnoVik.search.FormSearchHold();
            else if (strings[0] == "VelnoVik.search.FormSearchAccount")
                return new VelnoVik.search.FormSearchAccount();
            else if (strings[0] == "FenneLio.FormRecommendedProductLst")
                return new FenneLio.FormRecommendedProductLst();
            else if (strings[0] == "VelnoVik.FormTradeClassic")//経典版交易界面
                return new VelnoVik.FormTradeClassic();
            else if (strings[0] == "VelnoVik.FormTradeModern")
                return new VelnoVik.FormTradeModern();
            else if (strings[0] == "FenneLio.FormAllMarket")//现代版5合1行情界面
                return new FenneLio.FormAllMarket();
            else
                return new BaseLib.DummyDoc();
        }

        /// <summary>
        /// 设置界面信息
        /// </summary>
        /// <param name="sender">设置者</param>
        /// <param name="e">参数</param>
        public void Info_InfoHandler(object sender, BaseLib.InfoEvent e)
        {
            //设置主界面信息
            this.main.Info_InfoHandler(sender, e);
        }

        /// <summary>
        /// 初始化布局
        /// </summary>
        /// <param name="dockPanel">当前dockpanel</param>
        public void initLayOut(DockPanel dockPanel)
        {
            // Any exception from the loop is logged by the catch below and not rethrown, so a
            // caller cannot tell whether every form was wired.
            try
            {
                // Suspends layout so the panel is not relaid out while each content is inspected
                // and messaged. It is paired with ResumeLayout after the loop.
                dockPanel.SuspendLayout();

                // The loop works on the panel's current Contents, so it must run after the layout
                // has been loaded. Each call adds one more InfoHandler subscription per matched
                // form, so calling it twice on the same panel makes every event reach main twice.
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    // The branches form an else-if chain of `is` checks, so only the first
                    // matching type handles a given content. For a form that derives from another
                    // listed type, the order of these branches decides which one applies.
                    if (dockPanel.Contents[i] is FenneLio.FormStockHAList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormStockHAList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // Registration with the global form list comes after the event
                        // subscription in every branch, so a form is already connected to main by
                        // the time it is registered.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormStockHAList);
                        // Market list forms get a fresh InfoData message after subscription and
                        // registration. Because the message is sent last, the form can rely on its
                        // InfoHandler being attached when it reacts.
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        // The MarketList_Init_InfoHandler_Ok type is what this method sends to the
                        // HA, HK, futures, CN futures, CN stock, spot gold, AM stock and
                        // self-selected lists, delivered through each form's SendInfoToFrom.
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormStockHAList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormStockHKList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormStockHKList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // Same three steps as the HA list: subscribe, register, then send the init
                        // notice, here for the HK stock list.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormStockHKList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormStockHKList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormFuturesList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormFuturesList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormFuturesList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormFuturesList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormFuturesCNList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormFuturesCNList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormFuturesCNList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormFuturesCNList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormStockCNList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormStockCNList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormStockCNList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormStockCNList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormSpotGoldList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormSpotGoldList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormSpotGoldList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormSpotGoldList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormStockAMList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormStockAMList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormStockAMList);
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormStockAMList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormStrategyList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormStrategyList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The strategy list is subscribed and registered but, unlike the market
                        // lists above, it is sent no MarketList_Init_InfoHandler_Ok notice.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormStrategyList);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormPicKLine)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormPicKLine).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The chart forms (K-line here, then minute and ticks) are only subscribed
                        // and registered. No init notice is sent to them.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormPicKLine);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormPicMinute)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormPicMinute).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormPicMinute);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormPicTicks)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormPicTicks).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // Tick chart wiring; like the other chart branches, it ends after AddForm.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormPicTicks);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormMarketSelfList)
                    {
                        (dockPanel.Contents[i] as FenneLio.FormMarketSelfList).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as FenneLio.FormMarketSelfList);
                        // The self-selected market list is handled like the market lists at the
                        // top of the chain and receives the same init notice after it is
                        // registered.
                        BaseLib.InfoData infoData = new BaseLib.InfoData();
                        infoData.InfoType = BaseLib.InfoType.MarketList_Init_InfoHandler_Ok;
                        (dockPanel.Contents[i] as FenneLio.FormMarketSelfList).SendInfoToFrom(infoData);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormStrategy)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormStrategy).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The strategy report form is wired to main and registered with no notice.
                        // The FormNewsInfo branch that follows matches but does nothing, so such a
                        // content is neither subscribed nor registered.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormStrategy);
                    }
                    else if (dockPanel.Contents[i] is FenneLio.FormNewsInfo)
                    {
                    }
                        #region 交易相关
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockHK)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockHK).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // From here through the search forms, each branch only subscribes
                        // InfoHandler to Info_InfoHandler and calls AddForm. None of the trading
                        // or query forms receives a message from this method.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockHK);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockHKOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockHKOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockHKOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockCN)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockCN).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The CN trade form and its Old and New variants each have their own
                        // branch, because a form's exact type must appear in the chain to be
                        // wired.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockCN);
                    }
                    //交易5合1
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockCNOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockCNOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockCNOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockCNNew)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockCNNew).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockCNNew);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeSpotGoldOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeSpotGoldOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeSpotGoldOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeSpotGoldNew)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeSpotGoldNew).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeSpotGoldNew);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockAM)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockAM).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockAM);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockAMOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockAMOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockAMOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFutures)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFutures).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFutures);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFuturesOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFuturesOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFuturesOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFuturesCN)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCN).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCN);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFuturesCNOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCNOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCNOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFuturesCNNew)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCNNew).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFuturesCNNew);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStrategy)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStrategy).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The strategy order form is wired here. Its Old variant has a separate
                        // branch further down.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStrategy);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStockNew)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStockNew).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStockNew);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeFuturesNew)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeFuturesNew).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeFuturesNew);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormTradeStrategyOld)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormTradeStrategyOld).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormTradeStrategyOld);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormDragOrder)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormDragOrder).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The batch cancel form is wired like the trade forms: its InfoHandler
                        // events go to main, and it is added to the global form list.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormDragOrder);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.FormLightningHandOrder)
                    {
                        (dockPanel.Contents[i] as VelnoVik.FormLightningHandOrder).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.FormLightningHandOrder);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchOrder)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchOrder).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The query forms under VelnoVik.search are wired one type per branch.
                        // FormSearchOrderAll is checked last, so a content of that exact type is
                        // handled only there.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchOrder);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchGuaDan)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchGuaDan).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchGuaDan);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchFill)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchFill).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchFill);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchHold)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchHold).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchHold);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchAccount)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchAccount).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchAccount);
                    }
                    else if (dockPanel.Contents[i] is VelnoVik.search.FormSearchOrderAll)
                    {
                        (dockPanel.Contents[i] as VelnoVik.search.FormSearchOrderAll).InfoHandler += new BaseLib.InfoEvent.InfoEventHander(Info_InfoHandler);
                        // Last branch. Any content whose type is not listed, such as DummyDoc, is
                        // skipped without error.
                        BaseLib.GlobalFunctions.AddForm(dockPanel.Contents[i] as VelnoVik.search.FormSearchOrderAll);
                    }
                    #endregion
                }
                // Restores layout once every content has been processed, letting the panel lay
                // itself out in a single pass.
                dockPanel.ResumeLayout();
            }
            catch (System.Exception ex)
            {
                // The exception is only logged. Forms already handled before the failure keep
                // their subscriptions, and later forms in the list are not wired.
                BaseLib.GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// 初始化DockPanel Skin
        /// </summary>
        /// <param name="dockPanel">对应的Dockpanel</param>
        public void initDockPanelSkin(DockPanel dockPanel)
        {
            // Both strip skins are built in full and then assigned to dockPanel.Theme.Skin. An
            // exception is logged and leaves any skin not yet assigned unchanged.
            try
            {
                //autoHideStripSkin
                WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin = new AutoHideStripSkin();

                // Start and end colors are both MainBackColor, so every gradient in these skins
                // renders as a flat fill of that color.
                autoHideStripSkin.DockStripGradient.StartColor = BaseLib.GlobalValues.MainBackColor;
                autoHideStripSkin.DockStripGradient.EndColor = BaseLib.GlobalValues.MainBackColor;
                // With identical start and end colors, the ForwardDiagonal direction produces no
                // visible change. Only a change to one of the two colors would make it show.
                autoHideStripSkin.DockStripGradient.LinearGradientMode = LinearGradientMode.ForwardDiagonal;
                // The auto-hide tabs use the same background as the strip, so hidden panes' tabs
                // blend into the strip itself.
                autoHideStripSkin.TabGradient.StartColor = BaseLib.GlobalValues.MainBackColor;
                autoHideStripSkin.TabGradient.EndColor = BaseLib.GlobalValues.MainBackColor;

                // Auto-hide tab text uses MainFontColor, the same color as inactive document tabs
                // further down.
                autoHideStripSkin.TabGradient.TextColor = BaseLib.GlobalValues.MainFontColor;
                // The font is read from the global values when this method runs, so a later change
                // to MainFont needs another call to take effect here.
                autoHideStripSkin.TextFont = BaseLib.GlobalValues.MainFont;


                // Assigns the auto-hide skin to this panel's theme. Each call builds a new skin
                // object from the current global values.
                dockPanel.Theme.Skin.AutoHideStripSkin = autoHideStripSkin;

                // A second skin object covers the document tab strip. It is built the same way and
                // assigned at the end.
                WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();

                // The document strip background is also a flat MainBackColor fill.
                dockPaneStripSkin.DocumentGradient.DockStripGradient.StartColor = BaseLib.GlobalValues.MainBackColor;
                dockPaneStripSkin.DocumentGradient.DockStripGradient.EndColor = BaseLib.GlobalValues.MainBackColor;

                // Active and inactive document tabs share the same flat background, so only the
                // text color tells them apart.
                dockPaneStripSkin.DocumentGradient.ActiveTabGradient.StartColor = BaseLib.GlobalValues.MainBackColor;
                dockPaneStripSkin.DocumentGradient.ActiveTabGradient.EndColor = BaseLib.GlobalValues.MainBackColor;
                // The active tab's text uses MainSelectForeColor. Inactive tabs use MainFontColor.
                dockPaneStripSkin.DocumentGradient.ActiveTabGradient.TextColor = BaseLib.GlobalValues.MainSelectForeColor;

                // The inactive tab background matches the active one and the strip.
                dockPaneStripSkin.DocumentGradient.InactiveTabGradient.StartColor = BaseLib.GlobalValues.MainBackColor;
                dockPaneStripSkin.DocumentGradient.InactiveTabGradient.EndColor = BaseLib.GlobalValues.MainBackColor;
                // Inactive tab text takes MainFontColor, the same color as the auto-hide tabs.
                dockPaneStripSkin.DocumentGradient.InactiveTabGradient.TextColor = BaseLib.GlobalValues.MainFontColor;

                // Document tabs use the same MainFont as the auto-hide strip.
                dockPaneStripSkin.TextFont = BaseLib.GlobalValues.MainFont;

                // Assigning this skin last means that if any earlier line throws, the panel keeps
                // its previous document strip skin.
                dockPanel.Theme.Skin.DockPaneStripSkin = dockPaneStripSkin;
            }
            catch (System.Exception ex)
            {
                // Skin failures are logged and swallowed, so the panel keeps whatever skins were
                // assigned before the exception.
                BaseLib.GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 获取界面布局文件
        /// </summary>
        /// <param name="layoutFileName">界面布局文件名称</param>
        /// <returns>布局文件具体路径</returns>
        public string getLayOutFile(string layoutFileName)
        {
            // The result is a path string, not a checked file. Callers get "" on an exception and
            // otherwise a path that may not exist.
            try
            {
                // The user's own copy is looked for first in the self config directory, joined
                // with a single backslash. For example, config directory "<cfg>" and name "a.xml"
                // give "<cfg>\a.xml".
                string result = BaseLib.GlobalFunctions.getSelfConfigDirectory() + @"\" + layoutFileName;
                // Only the user path is tested for existence. If it is missing, the shipped layout
                // is used instead.
                if (!System.IO.File.Exists(result))//没有自己的布局文件则使用系统的
                {
                    // This literal is verbatim, so the separators are doubled backslashes. For
                    // "a.xml" it gives "<current>\\layout\\a.xml". The path is returned without
                    // checking that this file exists either.
                    result = BaseLib.GlobalFunctions.getCurrentDirectory() + @"\\layout\\" + layoutFileName;
                }
                // Returns the user path when that file exists, and otherwise the shipped layout
                // path.
                return result;
            }
            catch (System.Exception ex)
            {
                // Exceptions, for instance from the directory helpers, are logged rather than
                // thrown to the caller.
                BaseLib.GlobalFunctions.logException(ex);
                // An empty string signals failure, so callers must check for "" before opening the
                // file.
                return "";
            }
        }
    }
}
