/*
 * Keeps the market list forms, the quote requests and the trade windows in step with the
 * instrument held in GlobalValues.currSelectedStockInfo. selectStockByStockInfo reads that global
 * selection and stores its code in GlobalValues.oldRequestMarketFilledInfoContractCode. It then
 * calls requestLastMarketFilledList, which sends requests for that stored code, and asks the list
 * forms, looked up by form key, to select the instrument. MarketInfoReceived screens incoming
 * ticks before raising GlobalEvents.OnMarketInfoReceived, and RefreshPic sends an update to the
 * K-line form. Each OpenTrade method either opens one trade window on the UI thread and registers
 * it by key, or brings the already loaded window forward; some hand over to a combined window when
 * isUseFormTradeAll is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneNia;
using IxviVel;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using VelnoVik;
using FenneLio;
using GroupTradeLib;

namespace IxviVel
{
    /// <summary>
    /// tip:专门处理MarketInfo在各处的推送
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// The method returns nothing. Its effect is which list form ends up showing the
        /// instrument, and hasPageSelected records whether a search reported a hit so that later
        /// fallbacks can be skipped. The early returns run in a fixed order: no selection, linkage
        /// off, then data loading. If any of them fires, nothing is requested and nothing is
        /// selected, and the stored contract code keeps its previous value.
        /// </summary>
        public void selectStockByStockInfo(StockInfo stock,bool isSynMarket=true)
        {
            try
            {
                // This is logged on every call, before any guard, so the log also counts calls
                // that end without doing anything.
                GlobalFunctions.logOperation("同步行情selectStockByStockInfo！");
                // The stock argument is always overwritten by GlobalValues.currSelectedStockInfo,
                // so callers cannot select anything other than the current global selection; the
                // parameter only serves as a local alias from here on.
                stock = GlobalValues.currSelectedStockInfo;
                // With no global selection the method ends before the history request, so the
                // stored code is not touched.
                if (stock == null)
                {
                    return;
                }
                // With linkage switched off, neither the history request nor any list selection
                // happens.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // While data is loading, the stored code stays unchanged. Once loading ends, the
                // next call still sees a code that differs from the stored one and sends the
                // history request then.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                // Only some paths store their search result here: the self list, the futures, HK
                // and HA fallbacks, the futures list in the final else, and the option fallback.
                // The CN, inner futures, AM and strategy paths, and the HA list in the final else,
                // leave it false.
                bool hasPageSelected = false;
                // The trade history request fires at most once per distinct code: the code is
                // remembered before requestLastMarketFilledList runs, and that method reads the
                // remembered code, so the assignment must stay ahead of the call.
                if (GlobalValues.currSelectedStockInfo != null && GlobalValues.oldRequestMarketFilledInfoContractCode != GlobalValues.currSelectedStockInfo.code)
                {
                    //选中的合约代码发生变化，就立刻提交一次历史成交数据的查询
                    GlobalValues.oldRequestMarketFilledInfoContractCode = GlobalValues.currSelectedStockInfo.code;
                    // Example: stored code "A" and selection "B". The stored code becomes "B" and
                    // one request goes out. A second call while "B" is still selected skips the
                    // request, whatever currType or isSynMarket are on that call.
                    requestLastMarketFilledList();
                }
                // When currType is 6, only the trade history request above happens; no list is
                // notified or synchronised.
                if (GlobalValues.currType == 6)
                {
                    return;
                }
                // The SI_SELECTEDSTOCKCHANGED notice is sent even when isSynMarket is false; only
                // the list synchronisation below depends on that flag.
                SendInfoToFrom(GlobalFormIDDefine.FormMarketYWTS, InfoType.SI_SELECTEDSTOCKCHANGED, null);
                // With false, no list form is touched and hasPageSelected stays false. The option
                // fallback cannot run either, because it sits inside the list branch below.
                if (!isSynMarket)
                {
                    return;
                }
                // When the combined market form is in use, only that form is notified. The
                // strategy list is also told when it is the active page and the instrument is a
                // strategy. The per-market searches and the option fallback are skipped entirely.
                if (GlobalValues.isUseFormMarketAll)
                {
                    SendInfoToFrom(2028, GlobalFormIDDefine.FormAllMarket, null);
                    if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStrategyList && stock.MarketType == GlobalConstants.MarketType_Strategy)
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategyList) as FormStrategyList).SelectMarketByStockInfo(stock);
                    }
                }
                else
                {
                    //先选择我的行情页面(系统会记录用户上次查看合约所在播报类型切页)
                    if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormMarketSelfList))
                    {
                        // The self list is tried first, and only when it is the active market
                        // page; a true result skips every per-market search below.
                        hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).SelectMarketByStockInfo(stock);
                    }
                    //如果自己页面行情不存在才去各个播报页面搜索
                    if (!hasPageSelected)
                    {
                        // Each branch pairs the active page with the instrument's market type, so
                        // a list is searched in place only when it is already showing and can hold
                        // the instrument.
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesList && stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            // Three tries in order: the active futures page in its current tab,
                            // then the self list (brought forward when it matches), then the
                            // futures list with false, which the inline comments below call
                            // full-coverage search.
                            hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).SelectMarketByStockInfo(stock);
                            // This is reached only when the current-tab search missed. The self
                            // list is then searched even though the futures list, not the self
                            // list, is the active page.
                            if (!hasPageSelected)
                            {
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).SelectMarketByStockInfo(stock);
                                // Only a hit in the self list brings it forward, through
                                // activeWindow2 with false followed by WindowActived. A miss
                                // leaves the futures page in front.
                                if (hasPageSelected)
                                {
                                    // All the self-list fallbacks use activeWindow2 here, while
                                    // the final else branch uses activeWindow for the market
                                    // lists.
                                    activeWindow2(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList, false);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).WindowActived();
                                }
                            }
                            // This runs only after both earlier searches missed. A hit here leaves
                            // the futures list as the page holding the instrument, and the self
                            // list stays where it was.
                            if (!hasPageSelected)
                            {
                                // The second argument false widens the search across the whole
                                // list rather than only the current tab.
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).SelectMarketByStockInfo(stock, false);
                            }
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHKList && stock.MarketType == GlobalConstants.MarketType_StockHK)
                        {
                            // Same three-step order as the futures branch: active page, then self
                            // list, then full search of the same page.
                            hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHKList) as FormStockHKList).SelectMarketByStockInfo(stock);
                            // Example: the HK page is active and the instrument is not on its
                            // current tab but is in the self list. The first call returns false,
                            // the self list finds the instrument and is brought forward, and the
                            // full HK search is skipped.
                            if (!hasPageSelected)
                            {
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).SelectMarketByStockInfo(stock);
                                if (hasPageSelected)
                                {
                                    activeWindow2(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList, false);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).WindowActived();
                                }
                            }
                            // Only a miss both in the current HK tab and in the self list reaches
                            // the full search of the HK list.
                            if (!hasPageSelected)
                            {
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHKList) as FormStockHKList).SelectMarketByStockInfo(stock,false);
                            }
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockCNList && stock.MarketType == GlobalConstants.MarketType_StockCN)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).SelectMarketByStockInfo(stock);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormFuturesCNList && stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).SelectMarketByStockInfo(stock);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockAMList && stock.MarketType == GlobalConstants.MarketType_StockAM)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockAMList) as FormStockAMList).SelectMarketByStockInfo(stock);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStrategyList && stock.MarketType == GlobalConstants.MarketType_Strategy)
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategyList) as FormStrategyList).SelectMarketByStockInfo(stock);
                        }
                        else if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormStockHAList &&
                            (stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_StockAM || stock.MarketType == GlobalConstants.MarketType_KRX))
                        {
                            // The combined list takes HK, AM and KRX instruments, so all three
                            // market types route here.
                            hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SelectMarketByStockInfo(stock);
                            // HK, AM and KRX instruments follow the same fallback order here as in
                            // the futures branch, with the full search of the HA list last.
                            if (!hasPageSelected)
                            {
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).SelectMarketByStockInfo(stock);
                                if (hasPageSelected)
                                {
                                    activeWindow2(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList, false);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).WindowActived();
                                }
                            }
                            if (!hasPageSelected)
                            {
                                // A hit here keeps the HA list as the page holding the instrument.
                                // If this also misses, hasPageSelected stays false, but the option
                                // fallback below only applies to abroad futures.
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SelectMarketByStockInfo(stock, false);
                            }
                        }
                        else
                        {
                            // None of the active pages matched, so the form for the instrument's
                            // market is brought forward and searched, if that form exists.
                            if (stock.MarketType == GlobalConstants.MarketType_FuturesOut && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesList))
                            {
                                //先切换到行情的tab上，再去选择品种
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    // WindowActived(false) brings the list forward without saving
                                    // it as the last viewed page.
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).WindowActived(false);//切换到此小窗口不需要保存当前播报类型切页
                                }
                                // The selection runs whether or not the list was brought forward.
                                // A K-line, minute or tick chart in front therefore keeps the
                                // focus while the list still moves to the instrument.
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).SelectMarketByStockInfo(stock,false);//需要全覆盖行情
                            }
                            else if ((stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_StockAM || stock.MarketType == GlobalConstants.MarketType_KRX) && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHAList))
                            {//先切换到对应的播报类型页面
                                // The chart test is repeated for each market from here on. The HA
                                // list's result below is not stored, so hasPageSelected stays
                                // false for these markets.
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList).WindowActived(false);
                                }
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SelectMarketByStockInfo(stock,false);//需要全覆盖行情
                            }
                            else if (stock.MarketType == GlobalConstants.MarketType_StockCN && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockCNList))
                            {//先切换到对应的播报类型页面
                                // CN stocks, and inner futures further down, use the one-argument
                                // call, without the false argument that the futures and HA lists
                                // get for a full search.
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).WindowActived(false);
                                }
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList).SelectMarketByStockInfo(stock);
                            }
                            else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesCNList))
                            {//先切换到对应的播报类型页面
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).WindowActived(false);
                                }
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).SelectMarketByStockInfo(stock);
                            }
                            else if (stock.MarketType == GlobalConstants.MarketType_Strategy && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStrategy))
                            {//先切换到对应的播报类型页面
                                // Unlike the other markets, the strategy form is brought forward
                                // without a WindowActived call.
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    // Strategy instruments go to FormStrategy here, while the
                                    // active-page branch above uses FormStrategyList.
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategy) as FormStrategy);
                                }
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStrategy) as FormStrategy).SelectMarketByStockInfo(stock);
                            }
                            else if (stock.MarketType == GlobalConstants.MarketType_Spot && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSpotGoldList))
                            {//先切换到对应的播报类型页面
                                // No active-page branch above handles spot. A spot instrument not
                                // found through the active self list therefore always comes
                                // through this branch.
                                if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                                {
                                    activeWindow(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList).WindowActived(false);
                                }
                                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList).SelectMarketByStockInfo(stock);
                            }
                        }


                        //期权合约的自动处理逻辑(如果所有的行情界面都没有搜索到合约则自动切换到期货行情界面切换到期权章节去寻找合约)
                        if (!hasPageSelected && stock.productType == "O" && stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            // An option not found anywhere gets one more try in the self list;
                            // failing that the futures list switches to its option tab. Nothing
                            // happens while a chart is in front.
                            if (!(marketDockPane.ActiveContent is FormPicKLine || marketDockPane.ActiveContent is FormPicMinute || marketDockPane.ActiveContent is FormPicTicks))
                            {
                                // Example: an abroad-futures option while the futures list is the
                                // active page, and the tab search, the self list and the full
                                // search all missed. The self list is searched a second time here,
                                // and on a miss the futures list switches to its option tab.
                                hasPageSelected = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).SelectMarketByStockInfo(stock);
                                // On a hit, the self list is brought forward in the same way as in
                                // the fallbacks above, and the option tab is not touched.
                                if (hasPageSelected)
                                {
                                    activeWindow2(GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList, false);
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).WindowActived();
                                }
                                else
                                {
                                    (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FormFuturesList).changeToOptionTab();
                                }
                            }
                            
                        }
                    }
                    
                    
                }
                
                
                
            }
            catch (Exception e)
            {
                // Any failure while synchronising is only logged, so a partial selection across
                // the lists can remain.
                GlobalFunctions.logException(e);
            }
            

            
            
        }

        /// <summary>
        /// Requests the latest trades for the remembered code
        /// oldRequestMarketFilledInfoContractCode, not for the selected code directly;
        /// selectStockByStockInfo sets that code first.
        /// </summary>
        public void requestLastMarketFilledList()
        {
            try
            {
                // These checks read the current selection, but the request carries the stored
                // code. The two match when this runs straight after selectStockByStockInfo has
                // stored the code.
                if (GlobalValues.currSelectedStockInfo == null || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    // A strategy selection still has its code stored by the caller; this method
                    // simply sends nothing for it.
                    return;
                }
                // Both futures market types and productType "8" in the HK market get no request
                // here; strategy instruments were already excluded above.
                if (GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesOut && GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesInner)
                {
                    if (!(GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.currSelectedStockInfo.productType == "8"))
                    {
                        // With no market server object the request is dropped without logging.
                        if (marketServerObj != null)
                        {
                            // The log line comes before the request, so it appears even when the
                            // request throws.
                            BaseLib.GlobalFunctions.logSended("请求股票行情最新历史成交数据code="+ GlobalValues.oldRequestMarketFilledInfoContractCode);
                            marketServerObj.requestMarketLastFilledDataList(GlobalValues.oldRequestMarketFilledInfoContractCode);
                            // Inside the outer check productType is never "8", so every HK
                            // instrument that reaches this point also requests its broker queue.
                            if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.currSelectedStockInfo.productType != "8")
                            {//港股主板的股票请求券商队列
                                // Example: an HK instrument whose productType is not "8" sends
                                // both the trade list request and the broker queue request. A CN
                                // stock sends only the trade list request.
                                marketServerObj.requestBrokerDataListStockHK(GlobalValues.oldRequestMarketFilledInfoContractCode);
                            }
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                // Errors are only logged, so the caller gets no sign that a request failed.
                GlobalFunctions.logException(e);
            }
            
            
        }


        /// <summary>
        /// Filters trade ticks before raising GlobalEvents.OnMarketInfoReceived; anything rejected
        /// is dropped, and only the zero case is logged.
        /// </summary>
        public void MarketInfoReceived(StockInfo stock, MarketInfo info)
        {
            // The checks run cheapest first: nulls and flags, then the update type, and only then
            // parsing of the price and volume strings. An update rejected early never has its
            // strings parsed.
            try
            {
                // Ticks are dropped while IsFreshFuYingFlag is off, for abroad instruments with
                // productType "8", and for instruments whose displayFlag is false.
                if (stock == null || info == null || !GlobalValues.IsFreshFuYingFlag || (stock.TradeType == TradeType.Futures && stock.productType == "8") || stock.displayFlag == false)
                {
                    // A null stock or info also returns here, so the later checks never
                    // dereference null.
                    return;
                }
                
                // Only trade-type updates, or type "Y", are passed on; other quote types stop
                // here.
                if (!(MarketTypeConst.TRADE.Equals(info.type) || info.type == "Y"))
                {
                    // Example: type "Y" passes this check, and so does a type equal to the TRADE
                    // constant. Any other type ends here with no log entry.
                    return;
                }
                // A tick whose price or volume parses to zero is treated as junk; for example,
                // price "0" with volume "5" is rejected.
                if (CommonClassLib.CommonFunction.StringToDecimal(info.currPrice) == 0 || CommonClassLib.CommonFunction.StringToDecimal(info.currNumber) == 0)
                {
                    // Zero ticks are logged with the whole record, so they leave a trace even
                    // though subscribers never see them.
                    GlobalFunctions.logOperation("》》》收到成交价和成交量为0的垃圾成交数据：" + info.MyToString());
                    return;
                }

                // The null-conditional invoke skips the call when no handler is subscribed.
                GlobalEvents.OnMarketInfoReceived?.Invoke(stock, info);
            }
            catch (Exception e)
            {
                // A throwing subscriber also lands here, and any subscribers after it in the
                // invocation list are not called for that tick.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshPic()
        {
             // This sends UpdateKLine with no payload to the K-line form. Unlike the other methods
             // here there is no try block, so a failure reaches the caller.
             SendInfoToFrom(GlobalFormIDDefine.FormPicKLine, InfoType.UpdateKLine, null);
        }


        /// <summary>
        /// 开仓
        /// </summary>
        public void OpenTradeStockHK()
        {
            try
            {
                // With isUseFormTradeAll set, the classic combined window takes the place of the
                // HK window and none of the code below runs.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut);
                    return;
                }
                // Form creation and Show must run on the UI thread, so calls from other threads
                // are marshalled with Invoke, which blocks until done; both branches do the same
                // work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        // Existence is checked by form key, while the else branch finds windows by
                        // scanning LoadFormList by type.
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld))
                        {
                            FormTradeStockHKOld form = new FormTradeStockHKOld();
                            // The handler is attached before Show, so messages the form raises
                            // while it first loads already reach Info_InfoHandler.
                            form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            // The form is registered before it is shown, so the FormIsExist check
                            // on the next call finds it and no second window is opened.
                            GlobalFunctions.AddForm(form);
                            form.Show(dockPanel);
                        }
                        else
                        {
                            // Every loaded form of this type is brought forward, not only the
                            // first match.
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeStockHKOld)
                                {
                                    activeWindow(formK.Value as FormTradeStockHKOld);
                                }
                            }
                        }
                    }));

                }
                else
                {
                    // These are the same steps as the marshalled branch, run directly because this
                    // thread already owns the form.
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld))
                    {
                        FormTradeStockHKOld form = new FormTradeStockHKOld();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeStockHKOld)
                            {
                                activeWindow(formK.Value as FormTradeStockHKOld);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure is logged here, including one from OpenTradeClassic or from the
                // marshalled delegate, which Invoke rethrows on this thread.
                GlobalFunctions.logException(e);
            }
            
        }


        /// <summary>
        /// 开仓
        /// </summary>
        public void OpenTradeStockAM()
        {
            try
            {
                // This maps to StockOut, just like the HK method, so with isUseFormTradeAll set,
                // HK and AM requests lead to the same combined-window call.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut);
                    return;
                }
                // Marshalling works as in the HK method: the delegate runs on the UI thread and
                // the caller waits for it to finish.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM))
                        {
                            FormTradeStockAMOld form = new FormTradeStockAMOld();
                            form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(form);
                            form.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeStockAMOld)
                                {
                                    activeWindow(formK.Value as FormTradeStockAMOld);
                                }
                            }
                        }
                    }));

                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM))
                    {
                        FormTradeStockAMOld formTradeStockAM = new FormTradeStockAMOld();
                        formTradeStockAM.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formTradeStockAM);
                        formTradeStockAM.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeStockAMOld)
                            {
                                activeWindow(formK.Value as FormTradeStockAMOld);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 开仓
        /// </summary>
        public void OpenTradeStockCN()
        {
            try
            {
                // There is no isUseFormTradeAll check here, so the CN window opens on its own even
                // when the combined window is in use.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        // A later call finds the registered key. Instead of creating another
                        // window, it brings each loaded window of this type forward and calls
                        // WindowActived on it.
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                        {
                            FormTradeStockCNOld formTradeStockCN = new FormTradeStockCNOld();
                            formTradeStockCN.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(formTradeStockCN);
                            formTradeStockCN.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeStockCNOld)
                                {
                                    // The CN and spot windows also get WindowActived after being
                                    // brought forward; the HK and AM windows do not.
                                    activeWindow(formK.Value as FormTradeStockCNOld);
                                    (formK.Value as FormTradeStockCNOld).WindowActived();
                                }
                            }
                        }
                    }));

                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                    {
                        FormTradeStockCNOld formTradeStockCN = new FormTradeStockCNOld();
                        formTradeStockCN.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formTradeStockCN);
                        formTradeStockCN.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeStockCNOld)
                            {
                                activeWindow(formK.Value as FormTradeStockCNOld);
                                (formK.Value as FormTradeStockCNOld).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 开仓
        /// </summary>
        public void OpenTradeStockCNNew()
        {
            try
            {
                // Like the CN method, this ignores isUseFormTradeAll. It checks only the
                // FormTradeStockCNNew key, so an open FormTradeStockCNOld window does not stop a
                // new one from opening.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNNew))
                        {
                            FormTradeStockCNNew formTradeStockCN = new FormTradeStockCNNew();
                            formTradeStockCN.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(formTradeStockCN);
                            formTradeStockCN.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeStockCNNew)
                                {
                                    activeWindow(formK.Value as FormTradeStockCNNew);
                                    (formK.Value as FormTradeStockCNNew).WindowActived();
                                }
                            }
                        }
                    }));

                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNNew))
                    {
                        FormTradeStockCNNew formTradeStockCN = new FormTradeStockCNNew();
                        formTradeStockCN.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formTradeStockCN);
                        formTradeStockCN.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeStockCNNew)
                            {
                                activeWindow(formK.Value as FormTradeStockCNNew);
                                (formK.Value as FormTradeStockCNNew).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// With isUseFormTradeAll set it goes to the classic combined window for spot; otherwise it
        /// opens or brings forward the spot window.
        /// </summary>
        public void OpenTradeSpotGoldOld()
        {
            try
            {
                // Spot goes to the classic combined window here, while OpenTradeSpotGoldNew below
                // sends the same kind to OpenTradeModern.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot);
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        // The Old and New spot windows use separate keys, so each method finds and
                        // brings forward only its own window type.
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldOld))
                        {
                            FormTradeSpotGoldOld form = new FormTradeSpotGoldOld();
                            form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(form);
                            form.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeSpotGoldOld)
                                {
                                    activeWindow(formK.Value as FormTradeSpotGoldOld);
                                    (formK.Value as FormTradeSpotGoldOld).WindowActived();
                                }
                            }
                        }
                    }));

                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldOld))
                    {
                        FormTradeSpotGoldOld form = new FormTradeSpotGoldOld();
                        form.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(form);
                        form.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeSpotGoldOld)
                            {
                                activeWindow(formK.Value as FormTradeSpotGoldOld);
                                (formK.Value as FormTradeSpotGoldOld).WindowActived();
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// 开仓
        /// </summary>
        public void OpenTradeSpotGoldNew()
        {
            try
            {
                // Example: with isUseFormTradeAll set, OpenTradeSpotGoldOld calls OpenTradeClassic
                // and this method calls OpenTradeModern, both with the Spot kind, and neither
                // creates a spot window.
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeModern(BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot);
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldNew))
                        {
                            FormTradeSpotGoldNew formTradeSpotGold = new FormTradeSpotGoldNew();
                            formTradeSpotGold.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                            GlobalFunctions.AddForm(formTradeSpotGold);
                            formTradeSpotGold.Show(dockPanel);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                            {
                                if (formK.Value is FormTradeSpotGoldNew)
                                {
                                    activeWindow(formK.Value as FormTradeSpotGoldNew);
                                    (formK.Value as FormTradeSpotGoldNew).WindowActived();
                                }
                            }
                        }
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeSpotGoldNew))
                    {
                        FormTradeSpotGoldNew formTradeSpotGold = new FormTradeSpotGoldNew();
                        formTradeSpotGold.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        GlobalFunctions.AddForm(formTradeSpotGold);
                        formTradeSpotGold.Show(dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> formK in GlobalValues.LoadFormList)
                        {
                            if (formK.Value is FormTradeSpotGoldNew)
                            {
                                activeWindow(formK.Value as FormTradeSpotGoldNew);
                                (formK.Value as FormTradeSpotGoldNew).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other open methods, a failure while creating or showing the window is
                // only logged and nothing is reported to the caller.
                GlobalFunctions.logException(e);
            }
        }

    }
}
