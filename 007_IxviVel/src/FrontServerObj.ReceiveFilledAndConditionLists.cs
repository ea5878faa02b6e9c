/*
 * Handles front-server replies that carry fill lists for futures, HK and other overseas stocks,
 * domestic stocks, spot gold and AM stocks, plus the condition-order and stop-profit/loss lists.
 * Each handler parses obj.infoT into response objects and then takes one of two paths. If the
 * account's isFrush flag is set, it clears and rebuilds the displayed list and raises
 * OnDataSourceReceived. Otherwise it treats the reply as part of the login load: it appends rows,
 * marks the account's LoginState Finish, and then calls either reloginUser or the normal
 * post-login form activation. Lists bound to the UI are changed through main.Invoke. On the login
 * path the stop-profit/loss handler calls requestConditionSet, and the condition handler then
 * calls requestOrder(true), so these replies form a chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using FenneLio;

namespace IxviVel
{
    /// <summary>
    /// 重写基类FrontServerBase，业务层面
    /// </summary>
    public partial class FrontServerObj : ZDFrontServer
    {
        //接收成交明细
        private void do_ReceiveFilledData(NetInfo obj)
        {
            try
            {
                // MyPropToString supplies the field layout that ObjectListFromString uses to map
                // each record of infoT onto a FilledResponseInfo.
                List<FilledResponseInfo> ObjectList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                // The same counter is used by the loops in both branches below.
                int i;

                // When the flag is set, this is a refresh the user asked for and the lists are
                // rebuilt. When it is clear, this is the first fill load after login.
                if (AccountManager.Futures.isFrushFilledDataList)
                {
                    // Control.Invoke is synchronous, so the lists are cleared on the UI thread
                    // before any new row is added from this thread.
                    main.Invoke((Action)(() =>
                    {
                        // The Futures refresh flag clears both the overseas list and the
                        // FuturesCNOut list, because the non-inner branch of the loop below feeds
                        // both of them.
                        if (AccountManager.Futures.isFrushFutures)
                        {
                            //清空成交数据列表
                            TradeDataManager.Futures.ClearFills();
                            TradeDataManager.FuturesCNOut.ClearFills();
                        }

                        if (AccountManager.FuturesCN.isFrushFutures)
                        {
                            TradeDataManager.FuturesCN.ClearFills();
                        }
                    }));

                    // A reply with a non-empty RequestNo that differs from
                    // SearchDataFreshRequestNo is logged and dropped, and the refresh flags stay
                    // set. Example: if SearchDataFreshRequestNo is 7 and the reply carries "5",
                    // the method returns here. A reply with no RequestNo is processed.
                    if (AccountManager.Futures.isFrushFilledDataList && !obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.Futures.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveFilledData,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.Futures.SearchDataFreshRequestNo));
                        return;
                    }

                    for (i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        // Inner-exchange rows go to the domestic list only while the FuturesCN
                        // refresh flag is set. All other rows need the Futures flag and are then
                        // split between the INE list and the overseas list.
                        if (GlobalFunctions.isInnerFuturesContract(respInfo.exchangeCode))
                        {
                            if (AccountManager.FuturesCN.isFrushFutures)
                            {
                                main.frontserverLogic.addFilledDataInner(respInfo);
                            }
                        }
                        else
                        {
                            if (AccountManager.Futures.isFrushFutures)
                            {
                                if (ExchangeCode.IsFuturesCNOut(respInfo.exchangeCode))
                                {
                                    main.frontserverLogic.addFilledDataINE(respInfo);
                                }
                                else
                                {
                                    main.frontserverLogic.addFilledData(respInfo);
                                }
                            }
                        }
                    }

                    // Resetting all four flags ends refresh mode. A later fill reply with no new
                    // refresh request will take the login branch below.
                    AccountManager.Futures.isFrushFutures = false;
                    AccountManager.FuturesCN.isFrushFutures = false;
                    AccountManager.Futures.isFrushFilledDataList = false;
                    AccountManager.FuturesCN.isFrushFilledDataList = false;

                    // The two TradeType values are combined with a bitwise OR, so one event covers
                    // both overseas futures and FuturesCNOut.
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Futures | TradeType.FuturesCNOut, BaseLib.DraraVio.DataSourceType.Front);

                    if (BaseLib.Menu.ZDLoginMenu.SupportSHZD)
                    {
                        // The SHZD event is raised only when no logged-in SHZD account still has a
                        // fill refresh pending, so it fires once, after the last of those accounts
                        // has finished.
                        if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushFilledDataList) == 0)
                        {
                            GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, BaseLib.DraraVio.DataSourceType.Front);
                        }
                    }
                }
                else
                {
                    // The inner try makes sure that a failure while adding rows or running the
                    // post-login steps still lets the FuturesCN LoginState update and the market
                    // prompt below run.
                    try
                    {
                        for (i = 0; i < ObjectList.Count; i++)
                        {
                            FilledResponseInfo respInfo = ObjectList[i];
                            // Unlike the refresh branch, rows are routed here by exchange alone,
                            // without checking any isFrushFutures flag.
                            if (GlobalFunctions.isInnerFuturesContract(respInfo.exchangeCode))
                            {
                                main.frontserverLogic.addFilledDataInner(respInfo);
                            }
                            else
                            {
                                if (ExchangeCode.IsFuturesCNOut(respInfo.exchangeCode))
                                {
                                    main.frontserverLogic.addFilledDataINE(respInfo);
                                }
                                else
                                {
                                    main.frontserverLogic.addFilledData(respInfo);
                                }
                            }

                        }

                        // Futures login is marked finished only after its fills have been loaded.
                        AccountManager.Futures.LoginState = AccountState.Finish;

                        main.strategyTriggerLogic.startFuturesOutTrigger();

                        // After a reconnect to the front server, the relogin counter is
                        // incremented and the relogin sequence runs. Otherwise the normal
                        // post-login activation runs.
                        if (GlobalValues.isReconnectedFrontServer)
                        {
                            GlobalValues.hasReloginUserCount++;
                            reloginUser();
                        }
                        else
                        {
                            doAfterLoginFuturesAndTradeDataLoaded();
                        }

                        // The LME overnight prompt is shown on the UI thread.
                        main.Invoke(new Action(() =>
                        {
                            main.LMEOvernightPrompt();
                        }));

                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }

                    // This sits outside the inner try, so the domestic account is marked finished
                    // even if the steps above threw.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        AccountManager.FuturesCN.LoginState = AccountState.Finish;
                    }

                    // The names are joined with a leading comma and trimmed later. Eurex alone
                    // gives ",Eurex", which becomes "Eurex". HKEX with Eurex gives "HKEX,Eurex".
                    string exchangeName = "";
                    if (GlobalValues.CanUseHKEXMarketPrompt)
                    {
                        exchangeName = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketHKEX", null);
                    }

                    // The right is compared as the string "4", not as a number.
                    if (GlobalValues.EurexMarketRight == "4")
                    {
                        exchangeName += "," + GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketEurex", null);
                    }

                    if (!string.IsNullOrEmpty(exchangeName))
                    {
                        // The modal MessageBox is raised from a separate task through Invoke, so
                        // this handler returns without waiting for the user to close the box.
                        Task task = new Task(new Action(() =>
                        {
                            main.Invoke((Action)(() =>
                            {
                                MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100809", null), exchangeName.Trim(',')), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            })
                           );
                        }));
                        task.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finishes futures login after trade data has loaded. A pending domestic-futures login
        /// flag only refreshes the domestic list form and returns. Otherwise the method activates
        /// the trade form, unless currType is 6 or 8.
        /// </summary>
        public void doAfterLoginFuturesAndTradeDataLoaded()
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    GlobalValues.IsLoadingDataFlag = false;
                }

                if (GlobalValues.IsFuturesCNLoginFlag)
                {
                    // The refresh runs only when one of these form keys is active, or when no
                    // stock is currently selected. If none of these holds, IsFuturesCNLoginFlag
                    // stays set and the method still returns.
                    if (GlobalValues.activedTradeFormKey == 1021 || GlobalValues.activedTradeFormKey == 1051 || GlobalValues.activedMarketFormKey == 2010 || GlobalValues.currSelectedStockInfo == null)
                    {
                        bool selfListCNExist = false;
                        // When market form 2010 is active and already holds stock type 1, the
                        // request to form 2012 is skipped.
                        if (GlobalValues.activedMarketFormKey == 2010)
                        {
                            selfListCNExist = ((FormMarketSelfList)GlobalFunctions.getFormByFormKey(2010)).ExistedStockType(1);
                        }

                        // The market data request is sent from this thread. Selecting the current
                        // stock touches the form, so it goes through Invoke, and it happens only
                        // while not all domestic accounts are logged in.
                        if (GlobalFunctions.FormIsExist(2012) && !selfListCNExist)
                        {
                            ((FormFuturesCNList)GlobalFunctions.getFormByFormKey(2012)).sendMarketDataRequestMessage();
                            if (!AccountManager.FuturesCN.IsLoginAll)
                            {
                                main.Invoke((Action)(() =>
                                {
                                    ((FormFuturesCNList)GlobalFunctions.getFormByFormKey(2012)).selectCurrStockInfo();
                                })
                               );
                            }
                        }

                        GlobalValues.IsFuturesCNLoginFlag = false;
                    }
                    // This return keeps the domestic-login case from reaching ActiveFormAfterLogin
                    // below.
                    return;
                }

                if (GlobalValues.currType != 6 && GlobalValues.currType != 8)
                {
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // With inner trading enabled, the domestic futures form is activated and
                        // the domestic login flag is cleared at the same time.
                        main.ActiveFormAfterLogin(TradeType.FuturesCN);
                        GlobalValues.IsFuturesCNLoginFlag = false;
                    }
                    else
                    {
                        main.ActiveFormAfterLogin(TradeType.Futures);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 接收成交
        private void do_ReceiveFilledDataStockHK(NetInfo obj)
        {
            try
            {
                // The inner try lets UpdateStockChengJiaoTotal and the flag and login handling
                // below run even if parsing or routing throws.
                try
                {
                    List<FilledResponseInfo> ObjectList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);


                    // All front-sourced trade data is cleared on the UI thread on every reply, on
                    // both the refresh and the login path, before the stale check runs.
                    main.Invoke(new Action(() => { TradeDataManager.ClearTradeData(BaseLib.DraraVio.DataSourceType.Front); }));

                    // This return is inside the inner try but leaves the whole method. A stale
                    // reply therefore also skips the total update and the flag reset below.
                    if (AccountManager.StockHK.isFrushFilledDataList && !obj.RequestNo.IsNull() && obj.RequestNo.Int() != AccountManager.StockHK.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveFilledDataStockHK,obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.StockHK.SearchDataFreshRequestNo));
                        return;
                    }

                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];

                        // The contract is looked up in turn in the HK, AM, KRX and SGXQ tables,
                        // then by exchange and code; the first non-null result is used. A row that
                        // none of them resolves is skipped.
                        ContractStockHK contractInfoStockHK = GlobalFunctions.getContractInfoStockHK(respInfo.code);
                        if (contractInfoStockHK == null)
                        {
                            contractInfoStockHK = GlobalFunctions.getContractInfoStockAM(respInfo.code);
                        }
                        if (contractInfoStockHK == null)
                        {
                            contractInfoStockHK = GlobalFunctions.getContractInfoStockKRX(respInfo.code);
                        }
                        if (contractInfoStockHK == null)
                        {
                            contractInfoStockHK = GlobalFunctions.getContractInfoStockSGXQ(respInfo.code);
                        }
                        if (contractInfoStockHK == null)
                        {
                            contractInfoStockHK = GlobalFunctions.GetContractInfo(respInfo.exchangeCode, respInfo.code);
                        }

                        if (contractInfoStockHK != null)
                        {
                            // The trade type is read from the stock config for the contract's
                            // exchange. Only the final SHHK branch uses it.
                            TradeType tradetype = TradeConfigDataManager.StockInstance[contractInfoStockHK.FExchangeNo].TradeType;
                            // The market tests are checked in order and the first match wins. The
                            // SHHK trade-type test is reached only when none of the four market
                            // predicates match.
                            if (GlobalFunctions.isStockHKContract(contractInfoStockHK.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockHK(respInfo);
                            }
                            else if (GlobalFunctions.isStockAMContract(contractInfoStockHK.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockAM(respInfo);
                            }
                            else if (GlobalFunctions.isStockKRXContract(contractInfoStockHK.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockKRX(respInfo);
                            }
                            else if (GlobalFunctions.isStockSGQContract(contractInfoStockHK.FExchangeNo))
                            {
                                main.frontserverLogic.addFilledDataStockSGXQ(respInfo);
                            }
                            else if (TradeType.SHHK.Contains(tradetype))
                            {
                                main.frontserverLogic.addFilledDataStock(respInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }

                // Fill totals are recalculated after the rows are added, on the refresh path and
                // on the login path alike.
                main.frontserverLogic.UpdateStockChengJiaoTotal();

                if (AccountManager.StockHK.isFrushFilledDataList)
                {
                    AccountManager.StockHK.isFrushFilledDataList = false;

                    // SHHK consumers are notified once the refresh flag is cleared. The SHZD event
                    // follows the same last-account-pending rule as the futures handler.
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHHK, BaseLib.DraraVio.DataSourceType.Front);

                    if (BaseLib.Menu.ZDLoginMenu.SupportSHZD)
                    {
                        if (AccountManager.SHZDContainsList.Count(x => x.IsLoggedIn && x.isFrushFilledDataList) == 0)
                        {
                            GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, BaseLib.DraraVio.DataSourceType.Front);
                        }
                    }
                }
                else
                {
                    // Login path: the HK stock account is marked finished, and then a relogin or
                    // the normal form activation follows.
                    AccountManager.StockHK.LoginState = AccountState.Finish;

                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        GlobalValues.hasReloginUserCount++;
                        reloginUser();
                    }
                    else
                    {
                        if (GlobalValues.IsLoadingDataFlag)
                        {
                            GlobalValues.IsLoadingDataFlag = false;
                        }
                        main.ActiveFormAfterLogin(TradeType.SHHK);
                    }

                    // The two prompts are independent, each in its own task, so both can appear.
                    if (GlobalValues.CanUseStockHKMarketPrompt)
                    {
                        Task task = new Task(new Action(() =>
                        {
                            main.Invoke((Action)(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100714", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            })
                           );
                        }));

                        task.Start();
                    }
                    if (GlobalValues.CanUseStockSGXQMarketPrompt)
                    {
                        Task task = new Task(new Action(() =>
                        {
                            main.Invoke((Action)(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100781", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            })
                           );
                        }));

                        task.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //接收成交明细
        private void do_ReceiveFilledDataStockCN(NetInfo obj)
        {
            try
            {
                List<FilledResponseInfo> ObjectList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);

                // On a refresh, the domestic stock fill list is cleared on the UI thread under its
                // lock, and then only inner-exchange rows are added back.
                if (AccountManager.StockCN.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                        {
                            GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                        }
                    }));


                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        if (GlobalFunctions.isInnerStockContract(respInfo.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockCN(respInfo);
                        }
                    }

                    AccountManager.StockCN.isFrushFilledDataList = false;
                    // The SelectContract search result is rebound so that the display picks up the
                    // rebuilt list.
                    main.BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.SelectContract);
                }
                else
                {
                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        // On the login path, every row is kept in filledDataListStock, even rows
                        // from exchanges that fail the inner-stock test.
                        GlobalValues.filledDataListStock.Add(respInfo);
                        if (GlobalFunctions.isInnerStockContract(respInfo.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockCN(respInfo);
                        }
                    }

                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        GlobalValues.hasReloginUserCount++;
                        reloginUser();
                    }
                    else
                    {
                        if (GlobalValues.IsLoadingDataFlag)
                        {
                            GlobalValues.IsLoadingDataFlag = false;
                        }
                        // If the domestic stock list form exists, its market data is requested,
                        // and the current stock is selected on the UI thread.
                        if (GlobalFunctions.FormIsExist(2002))
                        {
                            ((FormStockCNList)GlobalFunctions.getFormByFormKey(2002)).sendMarketDataRequestMessage();
                            main.Invoke((Action)(() =>
                            {
                                ((FormStockCNList)GlobalFunctions.getFormByFormKey(2002)).selectCurrStockInfo();
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //接收成交明细
        private void do_ReceiveFilledDataSpotGold(NetInfo obj)
        {
            try
            {
                List<FilledResponseInfo> ObjectList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);

                if (AccountManager.Spot.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListSpot)
                        {
                            GlobalValues.ChengJiaoDetailDataListSpot.Clear();
                        }
                    }));


                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        // Only the part of exchangeCode before the first '_' is tested. "ABC_1" is
                        // tested as "ABC", and a code with no underscore is tested whole.
                        if (GlobalFunctions.isSpotGoldContract(respInfo.exchangeCode.Split('_')[0]))
                        {
                            main.frontserverLogic.addFilledDataSpotGold(respInfo);
                        }
                    }

                    AccountManager.Spot.isFrushFilledDataList = false;

                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Spot, BaseLib.DraraVio.DataSourceType.Front);
                }
                else
                {
                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        string exchangeCode = respInfo.exchangeCode.Split('_')[0];
                        // Spot fills on the login path are appended to the same
                        // filledDataListStock that the stock handlers use.
                        GlobalValues.filledDataListStock.Add(respInfo);
                        if (GlobalFunctions.isSpotGoldContract(exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataSpotGold(respInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // These run after the try/catch, so the loading flag is cleared and Spot login is
            // marked finished on both paths, even when parsing threw.
            GlobalValues.IsLoadingDataFlag = false;
            AccountManager.Spot.LoginState = AccountState.Finish;
        }


        //接收成交明细
        private void do_ReceiveFilledDataStockAM(NetInfo obj)
        {
            try
            {
                List<FilledResponseInfo> ObjectList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);

                // This handler is driven by the StockHK refresh flag and request number, and on
                // refresh it clears the StockNASD fill list.
                if (AccountManager.StockHK.isFrushFilledDataList)
                {
                    //清空数据 处理成交数据

                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
                        }
                    }));

                    // This is the same stale-reply check as in the other handlers, here using
                    // IsNullOrEmpty and PaseInt on RequestNo.
                    if (AccountManager.StockHK.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != AccountManager.StockHK.SearchDataFreshRequestNo)
                    {
                        return;
                    }

                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        // The check is evaluated again before each row, so if
                        // SearchDataFreshRequestNo changes while the loop runs, processing stops
                        // at that row.
                        if (AccountManager.StockHK.isFrushFilledDataList && !string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != AccountManager.StockHK.SearchDataFreshRequestNo)
                        {
                            return;
                        }

                        FilledResponseInfo respInfo = ObjectList[i];
                        if (GlobalFunctions.isStockAMContract(respInfo.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockAM(respInfo);
                        }
                    }

                    // Clearing the shared StockHK flag here also affects which branch the HK fill
                    // handler takes next.
                    AccountManager.StockHK.isFrushFilledDataList = false;
                    main.BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType.SelectContract);
                }
                else
                {
                    for (int i = 0; i < ObjectList.Count; i++)
                    {
                        FilledResponseInfo respInfo = ObjectList[i];
                        GlobalValues.filledDataListStock.Add(respInfo);
                        if (GlobalFunctions.isStockAMContract(respInfo.exchangeCode))
                        {
                            main.frontserverLogic.addFilledDataStockAM(respInfo);
                        }
                    }

                    // This login path changes no LoginState. It only handles relogin or clears the
                    // loading flag.
                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        GlobalValues.hasReloginUserCount++;
                        reloginUser();
                    }
                    else
                    {
                        if (GlobalValues.IsLoadingDataFlag)
                        {
                            GlobalValues.IsLoadingDataFlag = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void do_ReceiveConditionSetListData(NetInfo obj)
        {
            try
            {
                List<ConditionReqInfo> responseInfoList = CommonClassLib.CommonFunction.ObjectListFromString<ConditionReqInfo>(ConditionReqInfo.MyPropToString(), obj.infoT);

                List<OrderHelper.SmartOrder> sos = new List<OrderHelper.SmartOrder>();
                // The condition list is cleared on the UI thread under its lock before it is
                // rebuilt.
                main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.conditionDataList)//:BT20150329-37 加锁修改
                    {
                        GlobalValues.conditionDataList.Clear();
                    }
                }));
                if (GlobalValues.conditionDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("条件单数据已经加载过了！");
                    return;
                }
                // The whole rebuild runs on the UI thread. The sos list is captured by the closure
                // and filled there.
                main.Invoke(new Action(() =>
                {
                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        ConditionReqInfo tmpInfo = responseInfoList[i];

                        try
                        {
                            // A record whose tjLocalNo is already in the list is skipped. If the
                            // lookup throws, the error is logged and the record is still
                            // processed.
                            if (GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == tmpInfo.tjLocalNo) != null)
                            {
                                GlobalFunctions.logOperation("条件单数据已经存在了！");
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            GlobalFunctions.logException(ex);
                        }

                        BaseLib.bean.ConditionOrderInfo info = new BaseLib.bean.ConditionOrderInfo();
                        main.frontserverLogic.updateConditionOrderInfoByConditionReqInfo(info, tmpInfo);

                        // An empty tjSequence after conversion means the update produced nothing,
                        // so the record is logged by contract and not added.
                        if (string.IsNullOrEmpty(info.tjSequence))
                        {
                            //不存在会话号，说明info无内容  
                            GlobalFunctions.logOperation("合约" + tmpInfo.contractNo + "的条件单数据生成失败！");
                            continue;//跳过
                        }

                        // Only records with status "1" and trigger method "1" are turned into
                        // smart orders. A null result from the conversion is dropped.
                        if (tmpInfo.tjStatus == "1" && tmpInfo.tjTriggerMethod == "1")
                        {
                            OrderHelper.SmartOrder so = changeConditionOrderToSmartOrder(info);
                            if (so != null) sos.Add(so);
                        }
                        lock (GlobalValues.conditionDataList)//:BT20150329-37 加锁修改
                        {
                            GlobalValues.conditionDataList.Add(info);
                        }
                    }

                    if (sos.Count > 0)
                    {
                        // All collected smart orders are passed to RefreshOrders in one call.
                        OrderHelper.RefreshOrders(sos.ToArray());
                    }

                    // Listeners are notified on the UI thread, after the whole list has been
                    // built.
                    GlobalEvents.OnConditionListReceived?.Invoke(this, TradeType.Futures);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // This runs even if the rebuild threw. A refresh clears its flag and raises Condition
            // events for Futures and SHZD. Otherwise the login chain continues with the order
            // request.
            if (GlobalValues.isFrushConditionDataList)
            {
                GlobalValues.isFrushConditionDataList = false;

                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Futures, BaseLib.DraraVio.DataSourceType.Condition);
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, BaseLib.DraraVio.DataSourceType.Condition);

            }
            else
            {
                requestOrder(true);
            }
        }

        /// <summary>
        /// Maps a condition order onto a SmartOrder. GoOnOption is 2 when the validity code parses
        /// to 1, and 1 otherwise. OrderPriceType is 1 when the order-type code parses to 2, and 2
        /// otherwise. The direction code becomes OrderFunction. If any conversion throws, the error
        /// is logged and null is returned.
        /// </summary>
        public OrderHelper.SmartOrder changeConditionOrderToSmartOrder(BaseLib.bean.ConditionOrderInfo info)
        {
            try
            {
                OrderHelper.SmartOrder so = new OrderHelper.SmartOrder
                {
                    ActionType = 1,
                    GoOnOption = GlobalFunctions.PaseInt(GlobalFunctions.getValidateByName(info.tjOrderValidate)) == 1 ? 2 : 1,//单子生命周期
                    ID = info.tjSequence,//单子编码Sequence 
                    Instrument = info.contractNo,
                    TriggerPriceStr = info.tjTriggerPrice.ToString(),
                    OrderPriceType = GlobalFunctions.PaseInt(GlobalFunctions.getOrderTypeByName(info.tjOrderType)) == 2 ? 1 : 2,
                    StatusMessage = info.tjStatus,
                    OrderVolume = GlobalFunctions.PaseUInt(info.tjOrderQuentity.ToString()),
                    OrderFunction = GlobalFunctions.PaseInt(GlobalFunctions.getBuySaleByName(info.tjOrderDirect))
                };

                return so;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        //接收止盈损设置列表
        private void do_ReceiveYingSunSetData(NetInfo obj)
        {
            try
            {
                // This early return is inside the try, so it also skips the refresh-flag handling
                // and the requestConditionSet call at the end of the method.
                if (GlobalValues.yingsunsetDataList.Count > 0)
                {
                    GlobalFunctions.logOperation("止盈损数据已经加载过了！");
                    return;
                }
                List<YingSunListResponseInfo> responseInfoList = CommonFunction.CommonFunction.ObjectListFromString<YingSunListResponseInfo>(YingSunListResponseInfo.MyPropToString(), obj.infoT);
                main.Invoke(new Action(() =>
                {
                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        YingSunListResponseInfo tmpInfo = responseInfoList[i];

                        try
                        {
                            // A record whose yingsunNo is already present is skipped. If the
                            // lookup throws, the error is logged and the record is still added.
                            if (GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == tmpInfo.yingsunNo) != null)
                            {
                                GlobalFunctions.logOperation("止盈损数据已经存在了！");
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            GlobalFunctions.logException(ex);
                        }

                        BaseLib.bean.YingSunSetInfo info = new BaseLib.bean.YingSunSetInfo();
                        main.frontserverLogic.updateYingSunSetInfoByYingSunListResponseInfo(info, tmpInfo);

                        lock (GlobalValues.yingsunsetDataList)  //:BT20150329-37 加锁修改
                        {
                            GlobalValues.yingsunsetDataList.Add(info);
                        }

                        //主动请求的止盈损数据，立刻将其合并到委托单列表中
                        if (GlobalValues.isFrushYingSunSet)
                        {
                            // On a requested refresh, the matching order is found by a local
                            // number built from YINGSUN_ORDER_LOCALNO_START and yingsunNo, and the
                            // stop settings are merged into it at once.
                            WeiTuoInfo woInfo = GlobalFunctions.getWeituoInfoByLocalNo(GlobalConstants.YINGSUN_ORDER_LOCALNO_START + info.yingsunNo);
                            if (woInfo != null)
                            {
                                main.frontserverLogic.updateYingsunSetInfoByWeituoInf(woInfo);
                            }
                        }
                    }

                    GlobalEvents.OnProfitLossListReceived?.Invoke(this, TradeType.Futures);

                    // The stop-profit/loss data list is reloaded after listeners have been told
                    // that the new list has arrived.
                    GlobalFunctions.LoadStopLossProfitDataList();
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // A refresh clears both its own flag and Futures.isFrushFutures and raises YingSun
            // events. Otherwise login continues with requestConditionSet, which leads to the
            // condition-list reply above.
            if (GlobalValues.isFrushYingSunSet)
            {
                GlobalValues.isFrushYingSunSet = false;
                AccountManager.Futures.isFrushFutures = false;
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.Futures, BaseLib.DraraVio.DataSourceType.YingSun);
                GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.SHZD, BaseLib.DraraVio.DataSourceType.YingSun);
            }
            else
            {
                requestConditionSet();
            }
        }
    }
}
