/*
 * Loads fill lists for futures, Hong Kong and other overseas stocks, A-shares, spot gold and US
 * stocks, plus the conditional-order list, from server replies whose payload is in obj.infoT. Each
 * fill handler parses that payload into FilledResponseInfo items and then takes one of two paths.
 * When GlobalValues.isFrushFilledDataList is set, it clears that market's detail lists on the UI
 * thread, reloads them, clears the flag and raises OnDataSourceReceived or rebinds the search
 * result. Otherwise it treats the reply as the end of a login load: it adds the fills, marks the
 * account logged in, and then either signals the login form, relogs a user or opens the trading
 * screen. The condition-list handler ends its login path by calling requestOrder(true).
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using FenneLio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BaseLib.OrderHelper;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// Handles a futures fill reply. On a refresh it rebuilds the futures detail lists, but
        /// only when the reply matches the current search request number. On the login path it
        /// loads the fills, finishes the futures login and may show a market-data prompt.
        /// </summary>
        private void do_ReceiveFilledData(NetInfo obj)
        {
            try {
                // The property layout string from FilledResponseInfo.MyPropToString() tells the
                // parser how to split obj.infoT into items.
                List<FilledResponseInfo> ReqList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                // The refresh path reuses the same routing as the login path, but the
                // isFrushFutures and isFrushFuturesCN flags decide which lists are cleared and
                // which fills are added.
                if (GlobalValues.isFrushFilledDataList)
                {
                    #region 清空数据列表
                    // Control.Invoke blocks until the delegate finishes on the UI thread, so the
                    // lists are empty before any fill is added below. The locks guard against
                    // other threads touching the same lists.
                    main.Invoke(new Action(() =>
                    {
                        // isFrushFuturesCN selects the four lists cleared here, and isFrushFutures
                        // selects the two FuturesCN lists cleared below. Either, both or neither
                        // may run.
                        if (GlobalValues.isFrushFuturesCN)
                        {
                            lock (GlobalValues.ChengJiaoDetailDataList)
                            {
                                GlobalValues.ChengJiaoDetailDataList.Clear();
                            }
                            lock (GlobalValues.TiaoqiDetailDataList)
                            {
                                GlobalValues.TiaoqiDetailDataList.Clear();
                            }
                            lock (GlobalValues.ChengJiaoDataList)
                            {
                                GlobalValues.ChengJiaoDataList.Clear();
                            }
                            lock (GlobalValues.ChengJiaoDataListDetailIne)
                            {
                                GlobalValues.ChengJiaoDataListDetailIne.Clear();
                            }
                        }

                        if (GlobalValues.isFrushFutures)
                        {
                            lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                            {
                                GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                            }

                            lock (GlobalValues.ChengJiaoDataListFuturesCN)
                            {
                                GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                            }
                        }
                    }));
                    #endregion
                    // A reply tagged with a request number other than SearchDataFreshRequestNo
                    // belongs to an older search and is dropped. The clear above has already run,
                    // and the flags stay set, so a later matching reply still takes this refresh
                    // path. A reply with no RequestNo is never dropped.
                    if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo)
                     && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                    {
                        return;
                    }
                    for (int i = 0; i < ReqList.Count; i++)
                    {
                        // The request number is checked again on each item because
                        // SearchDataFreshRequestNo can change while the loop runs, for example
                        // when a newer search is issued. Any fills added before the return remain
                        // in the lists.
                        if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo)
                         && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                        {
                            return;
                        }
                        FilledResponseInfo info = ReqList[i];
                        // Inner futures contracts are added only while isFrushFuturesCN is false,
                        // and all other contracts only while isFrushFutures is false. Within the
                        // second group, IsFuturesCNOut sends a fill to the INE list and everything
                        // else to the general futures list.
                        if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode))
                        {
                            if (!GlobalValues.isFrushFuturesCN)
                            {
                                main.frontserverLogic.addFilledDataInner(info);
                            }
                        }
                        else
                        {
                            if (!GlobalValues.isFrushFutures)
                            {
                                if (ExchangeCode.IsFuturesCNOut(info.exchangeCode))
                                {
                                    main.frontserverLogic.addFilledDataINE(info);
                                }
                                else
                                {
                                    main.frontserverLogic.addFilledData(info);
                                }
                            }
                        }
                    }
                    // All three refresh flags are cleared only after every item has been
                    // processed. The early returns above skip this step, and they also skip the
                    // notification below.
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushFilledDataList = false;
                    // Subscribers learn that the fill data source for FuturesOut has been
                    // reloaded.
                    if (GlobalEvents.OnDataSourceReceived != null)
                    {
                        GlobalEvents.OnDataSourceReceived(TradeType.FuturesOut, DataSourceType.Filled);
                    }
                }
                else
                {
                    // This inner try lets a failure in loading or in the login follow-up still
                    // reach the FuturesCN login state and the market prompts below.
                    try
                    {
                        for (int i = 0; i < ReqList.Count; i++)
                        {
                            FilledResponseInfo info = ReqList[i];
                            // Each fill goes to the inner, INE or general futures list by the same
                            // tests as the refresh path, with no flag gating.
                            if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode))
                            {
                                main.frontserverLogic.addFilledDataInner(info);
                            }
                            else
                            {
                                if (ExchangeCode.IsFuturesCNOut(info.exchangeCode))
                                {
                                    main.frontserverLogic.addFilledDataINE(info);
                                }
                                else
                                {
                                    main.frontserverLogic.addFilledData(info);
                                }
                            }
                        }
                        // The futures account is marked logged in before the login form is
                        // signalled, so whatever reacts to LoadDataEnd sees that state.
                        AccountManager.Futures.LoginState = AccountState.Login;
                        // While the login form still exists, it receives LoadDataEnd and decides
                        // what happens next. Otherwise this method starts the trigger logic and
                        // either relogs or opens the screens itself.
                        if (main.login != null)
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.LoadDataEnd;
                            main.login.SendInfoToFrom(infoData);
                        }
                        else
                        {
                            // The futures-out strategy triggers start only when the login form is
                            // gone.
                            main.strategyTriggerLogic.startFuturesOutTrigger();

                            // After a reconnect, hasReloginUserCount is raised before reloginUser
                            // runs, so the counter already includes this attempt when that method
                            // reads it.
                            if (GlobalValues.isReconnectedFrontServer)
                            {
                                //重新登录某个交易账号
                                GlobalValues.hasReloginUserCount++;
                                reloginUser();
                            }
                            else
                            {
                                // On a fresh login with no login form, the screen follow-up in
                                // doAfterLoginFuturesAndTradeDataLoaded runs.
                                doAfterLoginFuturesAndTradeDataLoaded();
                            }
                        }

                        #region LME隔夜提示框
                        // The LME overnight prompt runs on the UI thread after the login
                        // follow-up. It is skipped if anything above throws.
                        main.Invoke(new Action(() => {
                            main.LMEOvernightPrompt();
                        }));
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }

                    #region 国内期货账号数据加载完毕
                    // The domestic futures account is marked logged in only when inner trading is
                    // enabled. This step runs even if the futures load above failed.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        AccountManager.FuturesCN.LoginState = AccountState.Login;
                    }
                    #endregion

                    #region 市场数据信息使用提示
                    // exchangeName collects the names to show. With both rights present it becomes
                    // "HKEX-text,Eurex-text"; with only the Eurex right it becomes ",Eurex-text",
                    // and the Trim(',') below removes the leading comma.
                    string exchangeName = "";
                    if (GlobalValues.CanUseHKEXMarketPrompt)
                    {
                        exchangeName = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketHKEX");
                    }
                    if (GlobalValues.EurexMarketRight == "4")
                    {
                        exchangeName = exchangeName + "," + GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketEurex");
                    }
                    if (!string.IsNullOrEmpty(exchangeName))
                    {
                        // The dialog is raised from a separate task. Invoke then blocks only that
                        // task until the modal box closes, and this handler returns without
                        // waiting.
                        Task task = new Task(() =>
                        {
                            main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(
                                    string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100809"), exchangeName.Trim(','))
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        });
                        task.Start();
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Finishes a futures login after the data has loaded. It clears the loading flag, and then
        /// either refreshes the FuturesCN list screen or opens a trading screen, chosen by
        /// IsFuturesCNLoginFlag and currType.
        /// </summary>
        public void doAfterLoginFuturesAndTradeDataLoaded()
        {
            try {
                #region 标记是否正在读取数据
                // IsLoadingDataFlag is cleared on every call, before any screen work, so the
                // loading state ends even if a later step throws.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    GlobalValues.IsLoadingDataFlag = false;
                }
                #endregion
                #region CZCE、SHF、DCE、TFE、INE等国内市场期货
                if (GlobalValues.IsFuturesCNLoginFlag)
                {
                    #region 登录后如果当前是国内期货界面则刷新当前行情界面数据
                    // The FuturesCN list is refreshed when either FuturesCN trade form is active,
                    // when the self-select list is the active market form, or when no instrument
                    // is selected.
                    if (GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCNOld
                     || GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCNNew
                     || GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList
                     || GlobalValues.currSelectedStockInfo == null)
                    {
                        bool isExistedTickType = false;
                        // For the self-select list, ExistedStockType(1) decides whether to skip
                        // the FuturesCN list refresh. When it returns true, that refresh is
                        // skipped.
                        if (GlobalValues.activedMarketFormKey == GlobalFormIDDefine.FormMarketSelfList)
                        {
                            FormMarketSelfList formMarketSelfList = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList;
                            isExistedTickType = formMarketSelfList.ExistedStockType(1);
                        }
                        // The market data request is sent from the current thread. Only the
                        // selection change is marshalled to the UI thread.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormFuturesCNList) && !isExistedTickType)
                        {
                            FormFuturesCNList futurescnlist = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList;

                            if (futurescnlist != null)
                                futurescnlist.sendMarketDataRequestMessage();

                            // The current instrument is selected only while some FuturesCN
                            // accounts are not yet logged in.
                            if (!AccountManager.FuturesCN.IsLoginAll)
                            {
                                main.Invoke(new Action(() =>
                                {
                                    if (futurescnlist != null)
                                        futurescnlist.selectCurrStockInfo();
                                }));
                            }
                        }
                        // The flag is cleared only when the screen condition above held. Otherwise
                        // it stays set, and the next call enters this branch again.
                        GlobalValues.IsFuturesCNLoginFlag = false;
                    }
                    #endregion
                }
                else if (GlobalValues.currType != 6
                    && GlobalValues.currType != 8)
                {
                    // When domestic trading is enabled, the domestic futures screen is opened and
                    // the domestic login flag is cleared. Otherwise the metals-and-futures screen
                    // is opened.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // With inner trading enabled the domestic futures screen is opened instead
                        // of the futures screen.
                        main.ActiveFormAfterLogin(BaseLib.TradeType.FuturesInner);
                        GlobalValues.IsFuturesCNLoginFlag = false;
                    }
                    else
                    {
                        #region 隐藏登录窗口弹出交易界面
                        main.ActiveFormAfterLogin(BaseLib.TradeType.Futures);
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles a stock fill reply covering the Hong Kong, US, Korean, Singapore and Australian
        /// detail lists and the general stock list. Each fill is matched to a contract so it can be
        /// routed to its market, and the stock fill totals are then updated.
        /// </summary>
        private void do_ReceiveFilledDataStockHK(NetInfo obj)
        {
            try { 
                try
                {
                    List<FilledResponseInfo> ReqList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                    // All six stock detail lists are cleared on both the refresh and the login
                    // path, before the request-number check. A stale reply therefore still empties
                    // them.
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
                        }
                        lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
                        }
                        lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockKRX.ChengJiaoDetailDataList.Clear();
                        }
                        lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Clear();
                        }
                        lock (TradeDataManager.StockASX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockASX.ChengJiaoDetailDataList.Clear();
                        }
                        lock (TradeDataManager.Stock.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.Stock.ChengJiaoDetailDataList.Clear();
                        }
                    }));

                    // This check runs once before the loop, and it logs the drop. The return
                    // leaves the inner try and also skips the total update and the flag handling
                    // below.
                    if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation("港股成交列表数据不是当前请求编号返回的数据不处理！");
                        return;
                    }
                    for (int i = 0; i < ReqList.Count; i++)
                    {
                        FilledResponseInfo info = ReqList[i];
                        // The contract is looked up in the Hong Kong, US, Korean and Singapore
                        // tables, then generically by exchange code and code. The first non-null
                        // result wins.
                        ContractStockHK ContractInfo = GlobalFunctions.getContractInfoStockHK(info.code);
                        if (ContractInfo == null)
                            ContractInfo = GlobalFunctions.getContractInfoStockAM(info.code);
                        if (ContractInfo == null)
                            ContractInfo = GlobalFunctions.getContractInfoStockKRX(info.code);
                        if (ContractInfo == null)
                            ContractInfo = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                        if (ContractInfo == null)
                            ContractInfo = GlobalFunctions.GetContractInfo(info.exchangeCode, info.code);
                        // A fill whose contract is found in none of the lookups is skipped without
                        // a log entry.
                        if (ContractInfo != null)
                        {
                            // The trade type comes from the stock config entry for the contract's
                            // exchange. It is used only by the final catch-all branch of the
                            // routing below.
                            TradeType EntTradeTypeTmp = TradeConfigDataManager.StockInstance[ContractInfo.FExchangeNo].TradeType;
                            // The stale-request check is repeated per fill, so a newer search
                            // started mid-loop stops this one. Fills added before the stop stay in
                            // the lists.
                            if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                            {
                                return;
                            }
                            // Exchange tests are tried in order. A fill that matches no specific
                            // market is added to the general stock list only if its trade type is
                            // one of the stock types.
                            if (GlobalFunctions.isStockHKContract(ContractInfo.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockHK(info);
                            }
                            else if (GlobalFunctions.isStockAMContract(ContractInfo.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockAM(info);
                            }
                            else if (GlobalFunctions.isStockKRXContract(ContractInfo.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockKRX(info);
                            }
                            else if (GlobalFunctions.isStockSGQContract(ContractInfo.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockSGXQ(info);
                            }
                            else if (TradeType.Stock.Contains(EntTradeTypeTmp))
                            {
                                main.frontserverLogic.addFilledDataStock(info);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                // The totals are recomputed even if parsing or routing threw inside the inner try,
                // so they reflect whatever was added.
                main.frontserverLogic.UpdateStockChengJiaoTotal();
                // On refresh only the flag is cleared and the Stock data-source event raised. The
                // login bookkeeping below is skipped.
                if (GlobalValues.isFrushFilledDataList)
                {
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalEvents.OnDataSourceReceived != null)
                    {
                        GlobalEvents.OnDataSourceReceived(TradeType.Stock, DataSourceType.Filled);
                    }
                }
                else
                {
                    // The Hong Kong stock account is marked logged in before the login form or the
                    // relogin logic runs.
                    AccountManager.StockHK.LoginState = AccountState.Login;    //港股账号初始化信息加载完毕

                    #region 通知数据加载完毕
                    // The same three-way follow-up as the futures handler is used: signal the
                    // login form, relog after a reconnect, or clear the loading flag and open the
                    // stock screen.
                    if (main.login != null)
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.LoadDataEnd;
                        main.login.SendInfoToFrom(infoData);
                    }
                    else if (GlobalValues.isReconnectedFrontServer)
                    {
                        //重新登录某个交易账号
                        GlobalValues.hasReloginUserCount++;
                        reloginUser();
                    }
                    else
                    {
                        #region 标记是否正在读取数据
                        if (GlobalValues.IsLoadingDataFlag)
                        {
                            GlobalValues.IsLoadingDataFlag = false;
                        }
                        #endregion
                        main.ActiveFormAfterLogin(BaseLib.TradeType.Stock);
                    }
                    #endregion


                    #region 市场数据信息使用提示
                    // Each market prompt gets its own task, so two boxes can be queued on the UI
                    // thread one after the other.
                    if (GlobalValues.CanUseStockHKMarketPrompt)
                    {
                        Task task = new Task(() =>
                        {
                            main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100714"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        });
                        task.Start();
                    }
                    if (GlobalValues.CanUseStockSGXQMarketPrompt)
                    {
                        Task task = new Task(() =>
                        {
                            main.Invoke(new Action(() => {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100781"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                            }));
                        });
                        task.Start();
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles an A-share fill reply. On refresh it rebuilds the A-share detail list and
        /// rebinds the search result. On login it stores every fill, loads the A-share fills,
        /// finishes the screen setup and marks the account logged in.
        /// </summary>
        private void do_ReceiveFilledDataStockCN(NetInfo obj)
        {
            try{
                List<FilledResponseInfo> ReqList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                // Unlike the futures and US stock handlers, this refresh path does not compare the
                // request number, so any reply arriving while the flag is set is applied.
                if (GlobalValues.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                        {
                            GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                        }
                    }));
                    for (int i = 0; i < ReqList.Count; i++)
                    {
                        FilledResponseInfo info = ReqList[i];
                        if (GlobalFunctions.isInnerStockContract(info.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockCN(info);
                        }
                    }
                    // The flag is cleared before rebinding, and the return skips the login
                    // bookkeeping below.
                    GlobalValues.isFrushFilledDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Filled);
                    return;
                }

                for (int i = 0; i < ReqList.Count; i++)
                {
                    FilledResponseInfo info = ReqList[i];
                    // Every fill in the reply is appended to filledDataListStock, including those
                    // that fail the inner-stock test, and nothing clears that list here.
                    GlobalValues.filledDataListStock.Add(info);
                    if (GlobalFunctions.isInnerStockContract(info.exchangeCode))
                    {
                        main.frontserverLogic.addFilledDataStockCN(info);
                    }
                }

                #region 通知数据加载完毕
                // The A-share login has its own form, stockCNlogin, which receives LoadDataEnd
                // when it still exists.
                if (main.stockCNlogin != null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.LoadDataEnd;
                    main.stockCNlogin.SendInfoToFrom(infoData);
                }
                else if (GlobalValues.isReconnectedFrontServer)
                {
                    //重新登录某个交易账号
                    GlobalValues.hasReloginUserCount++;
                    reloginUser();
                }
                else
                {
                    #region 标记是否正在读取数据
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        GlobalValues.IsLoadingDataFlag = false;
                    }
                    #endregion
                    // When the A-share list form is open, its market data is requested from this
                    // thread and the current instrument is selected on the UI thread.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockCNList))
                    {
                        FormStockCNList formStockCNList = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockCNList) as FormStockCNList;

                        if (formStockCNList != null)
                            formStockCNList.sendMarketDataRequestMessage();
                        main.Invoke(new Action(() =>
                        {
                            if (formStockCNList != null)
                                formStockCNList.selectCurrStockInfo();
                        }));
                    }
                }
                #endregion
                // The A-share account is marked logged in only after the follow-up above. An
                // exception earlier in the method, or the refresh return, skips this step.
                AccountManager.StockCN.LoginState = AccountState.Login;    //A股账号初始化信息加载完毕
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles a spot gold fill reply. Fills whose exchange code prefix passes
        /// isSpotGoldContract go to the spot list. On the login path the loading flag is cleared
        /// and the spot account is marked logged in.
        /// </summary>
        private void do_ReceiveFilledDataSpotGold(NetInfo obj)
        {
            try {
                List<FilledResponseInfo> ReqList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListSpot)
                        {
                            GlobalValues.ChengJiaoDetailDataListSpot.Clear();
                        }
                    }));
                    for (int i = 0; i < ReqList.Count; i++)
                    {
                        FilledResponseInfo info = ReqList[i];
                        // Only the part before the first underscore is tested. For "ABC_X" the
                        // test gets "ABC", and a code with no underscore is tested whole.
                        if (GlobalFunctions.isSpotGoldContract(info.exchangeCode.Split('_')[0]))
                        {
                            main.frontserverLogic.addFilledDataSpotGold(info);
                        }
                    }
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalEvents.OnDataSourceReceived != null)
                    {
                        GlobalEvents.OnDataSourceReceived(TradeType.Spot, DataSourceType.Filled);
                    }
                    // This return sits inside the try, so the loading-flag reset and the spot
                    // login state after the catch run only on the login path or after an
                    // exception.
                    return;
                }

                for (int i = 0; i < ReqList.Count; i++)
                {
                    FilledResponseInfo info = ReqList[i];
                    string ExchangeCodeSuffix = info.exchangeCode.Split('_')[0];
                    // Spot fills are also appended to filledDataListStock, whatever their prefix.
                    GlobalValues.filledDataListStock.Add(info);
                    if (GlobalFunctions.isSpotGoldContract(ExchangeCodeSuffix))
                    {
                        main.frontserverLogic.addFilledDataSpotGold(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            #region 标记是否正在读取数据
            // This runs even when parsing failed, so a bad reply still ends the loading state and
            // marks the spot account logged in.
            GlobalValues.IsLoadingDataFlag = false;
            #endregion
            AccountManager.Spot.LoginState = AccountState.Login;
        }

        /// <summary>
        /// Handles a US stock fill reply. It uses the same refresh and login structure as the
        /// A-share handler, but it checks request numbers and clears only the NASD detail list.
        /// </summary>
        private void do_ReceiveFilledDataStockAM(NetInfo obj)
        {
            try {
                List<FilledResponseInfo> ReqList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                if (GlobalValues.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
                        }
                    }));
                    // A stale reply returns after the NASD list has been cleared, and the refresh
                    // flag stays set.
                    if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                    {
                        return;
                    }
                    for (int i = 0; i < ReqList.Count; i++)
                    {
                        if (GlobalValues.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                        {
                            return;
                        }
                        FilledResponseInfo info = ReqList[i];
                        if (GlobalFunctions.isStockAMContract(info.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockAM(info);
                        }
                    }
                    GlobalValues.isFrushFilledDataList = false;
                    main.BingdingSearchRslt(ZDEnumCls.SearchType.Filled);
                    return;
                }

                for (int i = 0; i < ReqList.Count; i++)
                {
                    FilledResponseInfo info = ReqList[i];
                    // All fills go into filledDataListStock; only those passing isStockAMContract
                    // reach the US stock list.
                    GlobalValues.filledDataListStock.Add(info);
                    if (GlobalFunctions.isStockAMContract(info.exchangeCode))
                    {
                        main.frontserverLogic.addFilledDataStockAM(info);
                    }
                }
                #region 通知数据加载完毕
                // This path sets no account login state. It only signals the login form, relogs
                // after a reconnect, or clears the loading flag.
                if (main.login != null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.LoadDataEnd;
                    main.login.SendInfoToFrom(infoData);
                }
                else if (GlobalValues.isReconnectedFrontServer)
                {
                    //重新登录某个交易账号
                    GlobalValues.hasReloginUserCount++;
                    reloginUser();
                }
                else if (GlobalValues.IsLoadingDataFlag)
                {
                    GlobalValues.IsLoadingDataFlag = false;
                }
                #endregion
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Loads the conditional-order list. Each request item becomes a ConditionOrderInfo kept in
        /// conditionDataList. Items meeting the status and trigger tests are also turned into
        /// SmartOrders and refreshed together. Outside a refresh, the order list is then requested.
        /// </summary>
        private void do_ReceiveConditionSetListData(NetInfo obj)
        {
            try
            {
                // The ConditionReqInfo layout string drives the parse of obj.infoT, the same way
                // the fill handlers parse their payloads.
                List<ConditionReqInfo> responseInfoList = CommonClassLib.CommonFunction.ObjectListFromString<ConditionReqInfo>(ConditionReqInfo.MyPropToString(), obj.infoT);
                List<SmartOrder> list = new List<SmartOrder>();
                // The list is cleared synchronously on the UI thread, so the count read below sees
                // the result of the clear.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.conditionDataList)
                    {
                        GlobalValues.conditionDataList.Clear();
                    }
                }));
                // If entries are present at this point, the load is abandoned. The return is
                // inside the try, so the refresh handling and requestOrder below are skipped too.
                if (GlobalValues.conditionDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("条件单数据已经加载过了！");
                    return;
                }
                // The whole rebuild runs on the UI thread, and this thread waits for it. When
                // requestOrder runs below, conditionDataList is already filled.
                main.Invoke(new Action(() =>
                {
                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        ConditionReqInfo tmpInfo = responseInfoList[i];
                        try
                        {
                            // Items whose tjLocalNo is already in the list are skipped. If the
                            // lookup throws, the item is still processed.
                            if (GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == tmpInfo.tjLocalNo) != null)
                            {
                                GlobalFunctions.logOperation("条件单数据已经存在了！");
                                continue;
                            }
                        }
                        catch (Exception ex) { GlobalFunctions.logException(ex); }
                        ConditionOrderInfo info = new ConditionOrderInfo();
                        // The new ConditionOrderInfo is filled from the request item. An empty
                        // tjSequence afterwards is treated as a failed conversion, and the item is
                        // logged and dropped.
                        main.frontserverLogic.updateConditionOrderInfoByConditionReqInfo(info,tmpInfo);
                        if (string.IsNullOrEmpty(info.tjSequence))
                        {
                            GlobalFunctions.logOperation("合约" + tmpInfo.contractNo + "的条件单数据生成失败！");
                            continue;
                        }

                        // Only items whose tjStatus and tjTriggerMethod are both "1" become
                        // SmartOrders. Every item that passes the tjSequence check is stored in
                        // conditionDataList, whether or not it becomes a SmartOrder.
                        if (tmpInfo.tjStatus == "1"
                            && tmpInfo.tjTriggerMethod == "1")
                        {
                            SmartOrder smartOrder = changeConditionOrderToSmartOrder(info);
                            if (smartOrder != null)
                            {
                                list.Add(smartOrder);
                            }
                        }
                        lock (GlobalValues.conditionDataList)
                        {
                            GlobalValues.conditionDataList.Add(info);
                        }
                    }

                    // All collected SmartOrders are refreshed in one call after the loop, not one
                    // at a time.
                    if (list != null && list.Count > 0)
                    {
                        OrderHelper.RefreshOrders(list.ToArray());
                    }

                    // OnConditionListReceived fires even when the reply held no items.
                    if (GlobalEvents.OnConditionListReceived != null)
                    {
                        GlobalEvents.OnConditionListReceived(this, TradeType.Futures);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            // A refresh ends after its data-source event. Only the login path continues on to
            // request the orders.
            if (GlobalValues.isFrushConditionDataList)
            {
                GlobalValues.isFrushConditionDataList = false;
                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived(TradeType.Futures, DataSourceType.Condition);
                }
                return;
            }
            // Outside a refresh, loading the condition list leads straight into the order request.
            requestOrder(true);
        }

        /// <summary>
        /// Maps a stored condition order onto a new SmartOrder, converting validity, order type,
        /// volume and direction through the GlobalFunctions name lookups. Any failure is logged and
        /// returns null, and the caller skips null results.
        /// </summary>
        public SmartOrder changeConditionOrderToSmartOrder(ConditionOrderInfo info)
        {
            try
            {
                // GoOnOption is OnCancel only when the validity maps to GFS, and Cancel otherwise.
                // OrderPriceType is Limit only for a limit order type, and Market for any other
                // type.
                return new SmartOrder()
                {
                    ActionType = SmartOrder.ACTION_TYPE.New,
                    GoOnOption = GlobalFunctions.PaseInt(GlobalFunctions.getValidateByName(info.tjOrderValidate)) == (int)ZD_STOP_ORDER_VALIDITY.GFS ? (int)ContinueOption.OnCancel : (int)ContinueOption.Cancel,
                    ID = info.tjSequence,
                    Instrument = info.contractNo,
                    TriggerPriceStr = info.tjTriggerPrice.ToString(),
                    OrderPriceType = GlobalFunctions.PaseInt(GlobalFunctions.getOrderTypeByName(info.tjOrderType)) == (int)OrderType.Limit ? (int)TriggerOrderType.Limit : (int)TriggerOrderType.Market,
                    StatusMessage = info.tjStatus,
                    OrderVolume = GlobalFunctions.PaseUInt(info.tjOrderQuentity.ToString()),
                    OrderFunction = GlobalFunctions.PaseInt(GlobalFunctions.getBuySaleByName(info.tjOrderDirect))
                };
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
    }
}
