/*
 * Keeps the market list windows, the trade-fill feed and the trade windows in step with the
 * instrument held in GlobalValues.currSelectedStockInfo. When the selection changes,
 * selectStockByStockInfo writes the new contract code into
 * GlobalValues.oldRequestMarketFilledInfoContractCode and then calls requestLastMarketFilledList.
 * That method reads the code back from the field, so the field has to be written first.
 * selectStockByStockInfo then picks which list window should select the instrument, using the
 * active market form key and the instrument's market type, and may fall back to the
 * Form_FavorMarket list or bring a list window to the front. MarketInfoReceived filters incoming
 * updates before raising a global event, and each OpenTrade method creates its trade window on the
 * first call and raises the existing one on later calls, moving onto the UI thread when called
 * from another thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxviVel.Properties;
using BaseLib;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using ZDSkinManager;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 同步行情功能
        /// 根据当前选中的StockInfo数据在行情列表中找到并选中该行情<br />
        /// </summary> 
        public void selectStockByStockInfo(BaseLib.StockInfo stock, bool isSynMarket = true)
        {
            // All steps run inside one try block, so any exception from the window lookups or
            // casts below is logged through GlobalFunctions.logException and swallowed; callers
            // never see a failure.
            try
            {
                BaseLib.GlobalFunctions.logOperation("同步行情selectStockByStockInfo！");
                // The stock argument is overwritten with the global selection here, so the rest of
                // the method works on GlobalValues.currSelectedStockInfo whatever the caller
                // passed; isSynMarket is the only parameter that changes the flow.
                stock = BaseLib.GlobalValues.currSelectedStockInfo;
                // With no current selection there is nothing to sync, so only the entry log line
                // above is written.
                if (null == stock)
                {
                    return;
                }
                // When linkage is off the selection stays local: no fill request is sent, no
                // message goes out and no list is searched.
                if (BaseLib.GlobalValues.linkageFlag == false)
                {
                    return;
                }
                // While data is loading the method exits before the fill request, so a selection
                // made during loading sends no request from this call.
                if (BaseLib.GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                // isFind records whether a list accepted the selection. Only the Form_FavorMarket
                // lookups and the FuturesOut, StockHK_AMList and FaMarket_KZList branches assign
                // it, and the option fallback at the end reads it.
                Boolean isFind = false;
                // History is requested only when the code differs from the last one requested.
                // Selecting code A twice sends one request, and switching from A to B sends a
                // second one.
                if (BaseLib.GlobalValues.currSelectedStockInfo != null && BaseLib.GlobalValues.oldRequestMarketFilledInfoContractCode != BaseLib.GlobalValues.currSelectedStockInfo.code)
                {
                    // The field is written before the call because requestLastMarketFilledList
                    // takes the code from oldRequestMarketFilledInfoContractCode and not from the
                    // selection; with these two lines swapped, the previous instrument's history
                    // would be requested.
                    BaseLib.GlobalValues.oldRequestMarketFilledInfoContractCode = BaseLib.GlobalValues.currSelectedStockInfo.code;
                    requestLastMarketFilledList();
                }
                // When currType is 6 the method stops right after the fill request, so neither
                // SendInfoToFrom message below is sent and no list is touched.
                if (BaseLib.GlobalValues.currType == 6)
                {
                    return;
                }

                // This message is sent before the isSynMarket check, so it goes out even when the
                // caller asks not to sync the lists.
                SendInfoToFrom(2027, 1145, null);
                // With isSynMarket false, the call does only the fill request and the message
                // above; no list is searched.
                if (!isSynMarket)
                {
                    return;
                }
                // In combined market-window mode a different message is sent. The strategy list
                // selects the instrument directly only when it is the active market form and the
                // instrument is a strategy. The per-list search below is skipped for every market
                // type.
                if (BaseLib.GlobalValues.isUseFormMarketAll)
                {
                    SendInfoToFrom(2028, 1169, null);
                    if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_StrategyMarket && stock.MarketType == BaseLib.GlobalConstants.MarketType_Strategy)
                    {
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StrategyMarket) as FenneLio.FormStrategy3List).SelectMarketByStockInfo(stock);
                    }
                    return;
                }
                // The Form_FavorMarket list is tried first only when it is the active market form
                // and exists; if it finds the instrument, none of the type-specific branches below
                // run.
                if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_FavorMarket && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FavorMarket))
                {
                    isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).SelectMarketByStockInfo(stock);
                }
                // The chain below has two tiers. The first matches both the active market form key
                // and the market type, so the list already in view gets the selection. The second
                // matches the market type and an open list, and may bring that list to the front.
                if (!isFind)
                {
                    // FuturesOut instruments with the futures list active are searched in three
                    // steps: the futures list with the flag true, then Form_FavorMarket, then the
                    // futures list again with the flag false. Each step runs only if the one
                    // before returned false.
                    if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_FuturesMarket && stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                    {
                        isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList).SelectMarketByStockInfo(stock, true);
                        if (!isFind)
                        {
                            // FormIsExist comes first in the && so the Form_FavorMarket form is
                            // fetched and cast only when it exists; when it does not, isFind stays
                            // false.
                            isFind = BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FavorMarket) && (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).SelectMarketByStockInfo(stock);
                            if (isFind)
                            {
                                // When Form_FavorMarket finds the instrument, that list is docked
                                // to the front and its WindowActived is called, so the row that
                                // was hit is shown instead of the list that missed.
                                activeWindow2(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList, false);
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).WindowActived();
                            }
                        }
                        if (!isFind)
                        {
                            // This last try calls the same futures list with the flag false, after
                            // the true-flag call and Form_FavorMarket have both failed.
                            isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList).SelectMarketByStockInfo(stock, false);
                        }
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_StockHK_AMList && stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                    {
                        // StockHK instruments with Form_StockHK_AMList active use the same
                        // three-step order as the futures branch: that list with true, then
                        // Form_FavorMarket, then that list with false.
                        isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockHK_AMList) as FenneLio.FormStockHKList).SelectMarketByStockInfo(stock, true);
                        if (!isFind)
                        {
                            isFind = BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FavorMarket) && (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).SelectMarketByStockInfo(stock);
                            if (isFind)
                            {
                                activeWindow2(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList, false);
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).WindowActived();
                            }
                        }
                        if (!isFind)
                        {
                            isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockHK_AMList) as FenneLio.FormStockHKList).SelectMarketByStockInfo(stock, false);
                        }
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_StockCNList && stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                    {
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockCNList) as FenneLio.FormStockCNList).SelectMarketByStockInfo(stock);
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_FuturesCNList && stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                    {
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesCNList) as FenneLio.FormFuturesCNList).SelectMarketByStockInfo(stock);
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_StockAM_AMList && stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                    {
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockAM_AMList) as FenneLio.FormStockAMList).SelectMarketByStockInfo(stock);
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_StrategyMarket && stock.MarketType == BaseLib.GlobalConstants.MarketType_Strategy)
                    {
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StrategyMarket) as FenneLio.FormStrategy3List).SelectMarketByStockInfo(stock);
                    }
                    else if (BaseLib.GlobalValues.activedMarketFormKey == WindowsConstantsV2.Form_FaMarket_KZList
                        && (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK || stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM || stock.MarketType == BaseLib.GlobalConstants.MarketType_KRX))
                    {
                        // Reached only when Form_FaMarket_KZList is the active market form and the
                        // type is StockHK, StockAM or KRX; it uses the same three-step order: this
                        // list with true, then Form_FavorMarket, then this list with false.
                        isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FaMarket_KZList) as FenneLio.FormStockHAList).SelectMarketByStockInfo(stock, true);
                        if (!isFind)
                        {
                            isFind = BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FavorMarket) && (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).SelectMarketByStockInfo(stock);
                            if (isFind)
                            {
                                activeWindow2(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList, false);
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).WindowActived();
                            }
                        }
                        if (!isFind)
                        {
                            isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FaMarket_KZList) as FenneLio.FormStockHAList).SelectMarketByStockInfo(stock, false);
                        }
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FuturesMarket))
                    {
                        //第三个条件，如果已经处于在K线上面，则不主动切换
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // Second tier: the FuturesOut list is open but not active.
                            // activeWindow docks it to the front and WindowActived(false) is then
                            // called on it, but both are skipped while a chart is showing. The
                            // selection below runs in either case.
                            activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList);
                            (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList).WindowActived(false);
                        }
                        // Here the list is searched only once, with the flag false, and the result
                        // feeds the option fallback at the end.
                        isFind = (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList).SelectMarketByStockInfo(stock, false);
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK || stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM || stock.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
                    {
                        // This branch matches on market type alone, so when Form_FaMarket_KZList
                        // is not open nothing happens and the later branches are not tried either.
                        if (BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FaMarket_KZList))
                        {
                            //第三个条件，如果已经处于在K线上面，则不主动切换
                            if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                                && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                            {
                                // The list is raised unless a chart is showing, and the selection
                                // that follows discards its result, so isFind keeps its earlier
                                // value for these types.
                                activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FaMarket_KZList) as FenneLio.FormStockHAList);
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FaMarket_KZList) as FenneLio.FormStockHAList).WindowActived(false);
                            }
                            (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FaMarket_KZList) as FenneLio.FormStockHAList).SelectMarketByStockInfo(stock, false);
                        }
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_StockCNList))
                    {
                        //第三个条件，如果已经处于在K线上面，则不主动切换
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // StockCN instruments with an open but inactive list: raise the list
                            // unless a chart is showing, then select; the result is not kept.
                            activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockCNList) as FenneLio.FormStockCNList);
                            (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockCNList) as FenneLio.FormStockCNList).WindowActived(false);
                        }
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_StockCNList) as FenneLio.FormStockCNList).SelectMarketByStockInfo(stock);
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FuturesCNList))
                    {
                        //第三个条件，如果已经处于在K线上面，则不主动切换
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // FuturesInner instruments follow the same raise-then-select pattern
                            // with Form_FuturesCNList, and again the result is not kept.
                            activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesCNList) as FenneLio.FormFuturesCNList);
                            (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesCNList) as FenneLio.FormFuturesCNList).WindowActived(false);
                        }
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesCNList) as FenneLio.FormFuturesCNList).SelectMarketByStockInfo(stock);
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_Strategy && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_Strategy))
                    {
                        //第三个条件，如果已经处于在K线上面，则不主动切换
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // For strategies only activeWindow is called on the form before the
                            // selection; unlike the other branches, WindowActived is not called.
                            activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_Strategy) as VelnoVik.FormStrategy);
                        }
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_Strategy) as VelnoVik.FormStrategy).SelectMarketByStockInfo(stock);
                    }
                    else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_Spot && BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_SpotGoldMarket))
                    {
                        //第三个条件，如果已经处于在K线上面，则不主动切换
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // MarketType_Spot instruments follow the raise-then-select pattern
                            // with Form_SpotGoldMarket, and the result is not kept.
                            activeWindow(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_SpotGoldMarket) as FenneLio.FormSpotGoldList);
                            (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_SpotGoldMarket) as FenneLio.FormSpotGoldList).WindowActived(false);
                        }
                        (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_SpotGoldMarket) as FenneLio.FormSpotGoldList).SelectMarketByStockInfo(stock);
                    }
                    // Option fallback: a FuturesOut instrument with productType "O" that was not
                    // found is looked up in Form_FavorMarket, and if it is not there the futures
                    // list switches to its option tab. For FuturesOut, isFind here holds the
                    // futures-search result, or false when no futures branch ran.
                    if (!isFind && stock.productType == "O" && stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                    {
                        // The whole fallback is skipped while a K-line, minute or tick chart is
                        // the active content, so neither Form_FavorMarket nor the option tab is
                        // brought up over the chart.
                        if (!(marketDockPane.ActiveContent is FenneLio.FormPicKLine) && !(marketDockPane.ActiveContent is FenneLio.FormPicMinute)
                            && !(marketDockPane.ActiveContent is FenneLio.FormPicTicks))
                        {
                            // Form_FavorMarket is searched only if it exists; a hit raises it and
                            // calls WindowActived, as in the branches above.
                            isFind = BaseLib.GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_FavorMarket) && (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).SelectMarketByStockInfo(stock);
                            if (isFind)
                            {
                                activeWindow2(BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList, false);
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FavorMarket) as FenneLio.FormMarketSelfList).WindowActived();
                            }
                            else
                            {
                                (BaseLib.GlobalFunctions.getFormByFormKey(WindowsConstantsV2.Form_FuturesMarket) as FenneLio.FormFuturesList).changeToOptionTab();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions are logged and swallowed; a message or list selection already made
                // before the failure is not undone.
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Asks the market server for the latest trade history of the code held in
        /// GlobalValues.oldRequestMarketFilledInfoContractCode, and for StockHK broker data too.
        /// The market type comes from the current selection but the code comes from that field, so
        /// callers set the field first, as selectStockByStockInfo does.
        /// </summary>
        public void requestLastMarketFilledList()
        {
        try
            {
                // No request is sent when nothing is selected or when the selection is a strategy.
                if (null == GlobalValues.currSelectedStockInfo || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    return;
                }
                // FuturesOut, FuturesInner, and StockHK with productType "8" get no request; every
                // other type does, for example a StockCN instrument or a StockHK instrument with
                // any other productType.
                if (GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesOut
                    && GlobalValues.currSelectedStockInfo.MarketType != GlobalConstants.MarketType_FuturesInner
                    && !(GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.currSelectedStockInfo.productType == "8"))
                {
                    // Without a market server object the request is skipped and nothing is kept
                    // for a later retry.
                    if (marketServerObj != null)
                    {
                        // The log line records the same code that is sent on the next line.
                        GlobalFunctions.logSended("请求股票行情最新历史成交数据" + "code=" + GlobalValues.oldRequestMarketFilledInfoContractCode);
                        marketServerObj.requestMarketLastFilledDataList(GlobalValues.oldRequestMarketFilledInfoContractCode);
                        // A StockHK instrument that gets this far already has a productType other
                        // than "8" because of the outer check, so each StockHK request also asks
                        // for broker data after the trade history.
                        if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.currSelectedStockInfo.productType != "8")
                        {
                            marketServerObj.requestBrokerDataListStockHK(GlobalValues.oldRequestMarketFilledInfoContractCode);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // A failure is logged only; the recorded code has already been changed by the
                // caller, so the same code is not requested again until the selection changes.
                GlobalFunctions.logException(err);
            }
        }



        /// <summary>
        /// Passes one incoming market update on to GlobalEvents.OnMarketFillDetailReceived only if
        /// it passes every filter below; each rejected update is dropped without an exception.
        /// </summary>
        public void MarketInfoReceived(BaseLib.StockInfo stock, MarketInfo info)
        {
            try
            {
                // Updates are dropped when either argument is null or when IsFreshFuYingFlag is
                // false, so subscribers receive nothing while that flag is off.
                if (stock == null || info == null || GlobalValues.IsFreshFuYingFlag == false)
                {
                    return;
                }
                // Updates are also dropped for instruments of trade kind StockSpotIB with
                // productType "8", and for instruments whose displayFlag is false.
                if ((((int)stock.TradeType == (int)ZDEnum.ZDEnumCls.TradeKind.StockSpotIB) && stock.productType == "8")
                    || stock.displayFlag == false)
                {
                    return;
                }
                // Only updates whose type equals MarketTypeConst.TRADE or is "Y" pass; any other
                // type is dropped without a log entry.
                if (!(MarketTypeConst.TRADE.Equals(info.type)
                || info.type == "Y"))
                {
                    return;
                }
                // A trade with a price or size that converts to zero is logged and dropped. For
                // example, currPrice "0" with currNumber "100" fails the first test, and currPrice
                // "12.5" with currNumber "0" fails the second, so both values must be non-zero.
                if (CommonFunction.StringToDecimal(info.currPrice) == 0
                || CommonFunction.StringToDecimal(info.currNumber) == 0)
                {
                    GlobalFunctions.logOperation("》》》收到成交价和成交量为0的垃圾成交数据：" + info.MyToString());
                    return;
                }
                // The null-conditional invoke does nothing when there are no subscribers. Handlers
                // run synchronously on the calling thread, and an exception from a handler is
                // caught and logged below.
                GlobalEvents.OnMarketFillDetailReceived?.Invoke(stock, info);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Sends a fixed SendInfoToFrom message with no payload; unlike the other methods here it
        /// has no try block, so an exception from SendInfoToFrom reaches the caller.
        /// </summary>
        public void RefreshPic()
        {
            SendInfoToFrom(2005, 2028, null);
        }

        /// <summary>
        /// Opens or raises the StockHK trade window; in combined trade-window mode it calls
        /// OpenTradeClassic with the StockHKIB trade kind instead and returns.
        /// </summary>
        public void OpenTradeStockHK()
        {
            try
            {
                //判断是否大小窗口合并，true将会打开公共的下单窗口
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(ZDEnum.ZDEnumCls.TradeKind.StockHKIB);
                    return;
                }
                // Creating and docking a form must happen on the UI thread, so a call from another
                // thread is run through Control.Invoke, which blocks until the delegate has
                // finished. Both branches do the same work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        // An exception thrown inside this delegate comes back to the calling
                        // thread through Invoke and is logged by the catch at the end of the
                        // method.
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockHKOld) == false)
                        {
                            // A new window is subscribed to Info_InfoHandler and registered with
                            // AddForm before Show docks it into dockPanel.
                            VelnoVik.FormTradeStockHKOld form = new VelnoVik.FormTradeStockHKOld();
                            form.InfoHandler += this.Info_InfoHandler;
                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // When the window already exists, the loop activates every
                            // LoadFormList entry of this type and does not stop at the first
                            // match.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeStockHKOld)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeStockHKOld);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path; it repeats the delegate above step for step.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockHKOld) == false)
                    {
                        VelnoVik.FormTradeStockHKOld form = new VelnoVik.FormTradeStockHKOld();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        // Each entry of this type in LoadFormList is activated; WindowActived is
                        // not called for this window type.
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeStockHKOld)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeStockHKOld);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from either path, including ones raised inside the Invoke delegate,
                // end here and are logged.
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Opens or raises the StockAM trade window; in combined mode it calls OpenTradeClassic
        /// with the same StockHKIB trade kind that OpenTradeStockHK passes, then returns.
        /// </summary>
        public void OpenTradeStockAM()
        {
            try
            {
                //判断是否大小窗口合并，true将会打开公共的下单窗口
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(ZDEnum.ZDEnumCls.TradeKind.StockHKIB);
                    return;
                }
                // A call from a worker thread is moved onto the UI thread with a blocking Invoke;
                // the delegate and the else branch do identical work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockAMOld) == false)
                        {
                            // A new window is subscribed to Info_InfoHandler, registered with
                            // AddForm and then docked into dockPanel.
                            VelnoVik.FormTradeStockAMOld form = new VelnoVik.FormTradeStockAMOld();
                            form.InfoHandler += this.Info_InfoHandler;
                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // If the window exists, every matching entry in LoadFormList is
                            // activated; as with StockHK, WindowActived is not called.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeStockAMOld)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeStockAMOld);
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path, identical to the delegate above.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockAMOld) == false)
                    {
                        VelnoVik.FormTradeStockAMOld form = new VelnoVik.FormTradeStockAMOld();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeStockAMOld)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeStockAMOld);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Opens or raises the StockCN trade window. There is no isUseFormTradeAll check here, so
        /// this window opens even in combined trade-window mode.
        /// </summary>
        public void OpenTradeStockCN()
        {
            try
            {
                // Marshalled through Invoke when called off the UI thread; both paths create the
                // window once and raise it afterwards.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockCNOld) == false)
                        {
                            // The new window is wired to Info_InfoHandler and registered with
                            // AddForm before it is docked.
                            VelnoVik.FormTradeStockCNOld form = new VelnoVik.FormTradeStockCNOld();

                            form.InfoHandler += this.Info_InfoHandler;

                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // For an existing window, each matching entry is activated and then
                            // its WindowActived is called, in that order.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeStockCNOld)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeStockCNOld);
                                    (kvp.Value as VelnoVik.FormTradeStockCNOld).WindowActived();
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path, identical to the delegate above.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockCNOld) == false)
                    {
                        VelnoVik.FormTradeStockCNOld form = new VelnoVik.FormTradeStockCNOld();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeStockCNOld)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeStockCNOld);
                                (kvp.Value as VelnoVik.FormTradeStockCNOld).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Opens or raises the StockCN new-style trade window; like OpenTradeStockCN it has no
        /// combined-mode check, so this window is used in every mode.
        /// </summary>
        public void OpenTradeStockCNNew()
        {
            try
            {
                // Off the UI thread the work runs through a blocking Invoke; the two paths are the
                // same.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockCNNew) == false)
                        {
                            // The new window is wired to Info_InfoHandler, registered with
                            // AddForm, then docked into dockPanel.
                            VelnoVik.FormTradeStockCNNew form = new VelnoVik.FormTradeStockCNNew();

                            form.InfoHandler += this.Info_InfoHandler;

                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // For an existing window, each matching entry is activated and then
                            // gets WindowActived.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeStockCNNew)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeStockCNNew);
                                    (kvp.Value as VelnoVik.FormTradeStockCNNew).WindowActived();
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path, identical to the delegate above.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeStockCNNew) == false)
                    {
                        VelnoVik.FormTradeStockCNNew form = new VelnoVik.FormTradeStockCNNew();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeStockCNNew)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeStockCNNew);
                                (kvp.Value as VelnoVik.FormTradeStockCNNew).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Opens or raises the older spot gold trade window; in combined mode it calls
        /// OpenTradeClassic with the SpotGoldShZd trade kind and returns.
        /// </summary>
        public void OpenTradeSpotGoldOld()
        {
            try
            {
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeClassic(ZDEnum.ZDEnumCls.TradeKind.SpotGoldShZd);
                    return;
                }
                // Off the UI thread the work runs through a blocking Invoke; both paths are the
                // same.
                if (this.InvokeRequired)
                {

                    this.Invoke(new System.Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeSpotGoldOld) == false)
                        {
                            // The new window is wired to Info_InfoHandler and registered with
                            // AddForm before Show docks it.
                            VelnoVik.FormTradeSpotGoldOld form = new VelnoVik.FormTradeSpotGoldOld();
                            form.InfoHandler += this.Info_InfoHandler;
                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // For an existing window, each matching entry is activated and then
                            // gets WindowActived.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeSpotGoldOld)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeSpotGoldOld);
                                    (kvp.Value as VelnoVik.FormTradeSpotGoldOld).WindowActived();
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path, identical to the delegate above.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeSpotGoldOld) == false)
                    {
                        VelnoVik.FormTradeSpotGoldOld form = new VelnoVik.FormTradeSpotGoldOld();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeSpotGoldOld)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeSpotGoldOld);
                                (kvp.Value as VelnoVik.FormTradeSpotGoldOld).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Opens or raises the newer spot gold trade window; in combined mode it calls
        /// OpenTradeModern rather than OpenTradeClassic with SpotGoldShZd, the only method here
        /// that does.
        /// </summary>
        public void OpenTradeSpotGoldNew()
        {
            try
            {
                if (GlobalValues.isUseFormTradeAll)
                {
                    OpenTradeModern(ZDEnum.ZDEnumCls.TradeKind.SpotGoldShZd);
                    return;
                }
                // Off the UI thread the work runs through a blocking Invoke; both paths are the
                // same.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeSpotGoldNew) == false)
                        {
                            // The new window is wired to Info_InfoHandler and registered with
                            // AddForm before it is docked into dockPanel.
                            VelnoVik.FormTradeSpotGoldNew form = new VelnoVik.FormTradeSpotGoldNew();
                            form.InfoHandler += this.Info_InfoHandler;
                            GlobalFunctions.AddForm(form);
                            form.Show(this.dockPanel);
                        }
                        else
                        {
                            // For an existing window, each matching entry is activated and then
                            // gets WindowActived.
                            foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                            {
                                if (kvp.Value is VelnoVik.FormTradeSpotGoldNew)
                                {
                                    this.activeWindow(kvp.Value as VelnoVik.FormTradeSpotGoldNew);
                                    (kvp.Value as VelnoVik.FormTradeSpotGoldNew).WindowActived();
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same-thread path, identical to the delegate above.
                    if (GlobalFunctions.FormIsExist(WindowsConstantsV2.Form_TradeSpotGoldNew) == false)
                    {
                        VelnoVik.FormTradeSpotGoldNew form = new VelnoVik.FormTradeSpotGoldNew();
                        form.InfoHandler += this.Info_InfoHandler;
                        GlobalFunctions.AddForm(form);
                        form.Show(this.dockPanel);
                    }
                    else
                    {
                        foreach (KeyValuePair<int, FormInterface> kvp in GlobalValues.LoadFormList)
                        {
                            if (kvp.Value is VelnoVik.FormTradeSpotGoldNew)
                            {
                                this.activeWindow(kvp.Value as VelnoVik.FormTradeSpotGoldNew);
                                (kvp.Value as VelnoVik.FormTradeSpotGoldNew).WindowActived();
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and swallowed, so a failed open leaves no error visible
                // to the caller.
                GlobalFunctions.logException(err);
            }
        }
    }
}
