/*
 * Coordinates window synchronization and market-data setup for the main form. RunSynchro starts a
 * background loop that takes a pending SynchroInfo request and hands it to DoSynchro. DoSynchro
 * marshals onto the UI thread to switch the search combo, activate market, trade and search
 * windows, and set the market mode. When no request is pending, the loop asks the active market
 * form to synchronize itself and then blocks on waitHandle. The init methods clear permission
 * flags, build per-market display data and notify open list and trade forms by form key;
 * initMainFormDisplay runs them at startup and ends with layout loading and replay of saved
 * logins.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using FenneLio;
using BaseLib.Bean;
using VelnoVik;
using TelnoRioStockNews;
using TelnoRioStockImportCondition;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using BaseLib.DraraVio;
using SystemLogin;
using DevExpress.XtraEditors;
using CommonFunction;
using TelnoRioStockByUser;
using GroupTradeLib;
using DataServiceTager;
using TelnoRioStockAlbum;
using System.Net.Sockets;
using TelnoRioStockKeychart;
using WpfPicture;
using TelnoRioStockTOPList;
using TelnoRioStockNews.FormOptionNews;
using RS.ZLib;
using DY_Encode;
using TalterioControl;
using System.Timers;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 同步

        /// <summary>
        /// Each call builds and starts another endless loop over the same SynchroInfoQueue and
        /// waitHandle, so two calls would give two workers competing for requests.
        /// </summary>
        private void RunSynchro()
        {
            try
            {
                // The outer try only covers creating and starting the task. An exception thrown
                // inside the loop body is not caught by it and ends this task's loop.
                Task task = new Task(() =>
                {
                    while (true)
                    {
                        SynchroInfo synInfo = null;
                        // Count is read without the lock as a cheap check, and the take and clear
                        // then happen together under the lock. TryPop takes one item and Clear
                        // discards everything left, so a burst of three queued clicks results in a
                        // single DoSynchro call for the item popped.
                        if (SynchroInfoQueue.Count != 0)
                        {
                            lock (SynchroInfoQueue)
                            {
                                SynchroInfoQueue.TryPop(out synInfo);
                                SynchroInfoQueue.Clear();
                            }
                        }
                        // After a request is handled, the loop goes straight back to the queue
                        // without waiting, so a request added while DoSynchro was running is
                        // picked up on the next pass.
                        if (synInfo != null)
                        {
                            DoSynchro(synInfo);
                        }
                        else
                        {
                            // In the idle branch, the active market form is looked up by its key.
                            // Only a form that implements SynchroMarketInterface is synchronized;
                            // any other form, or no form, makes the cast yield null and the call
                            // is skipped.
                            SynchroMarketInterface activedForm = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedMarketFormKey) as SynchroMarketInterface;
                            if (activedForm != null)
                            {
                                // needSynForm is false only while DoSynchroMarket runs on the UI
                                // thread. Invoke blocks the worker until the delegate returns, so
                                // the flag is back to true before the worker waits.
                                this.Invoke(new Action(() =>
                                {
                                    BaseLib.GlobalValues.needSynForm = false;
                                    activedForm.DoSynchroMarket();
                                    BaseLib.GlobalValues.needSynForm = true;
                                }));
                            }
                            // Blocks the worker until waitHandle is signaled. A request pushed
                            // onto the queue in the meantime is not seen until that signal
                            // arrives.
                            waitHandle.WaitOne();
                        }
                    }

                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 点击工具条做窗体和行情同步
        /// </summary>
        /// <param name="info"></param>
        private void DoSynchro(SynchroInfo info)
        {
            // Called only from the RunSynchro loop, so everything before the Invoke runs on the
            // background worker thread.
            try
            {
                // This 100 ms pause happens on the worker thread, so it delays the request without
                // freezing the UI.
                Thread.Sleep(100);
                // While data is loading or the self-market form is selected, the request is
                // dropped. The queue was already cleared, so the request is not retried. The
                // finally block still runs and turns market data reception back on.
                if (BaseLib.GlobalValues.IsLoadingDataFlag || BaseLib.GlobalValues.IsSelfMarketSelectedFlag)
                {
                    return;
                }
                // Acts as a reentrancy guard. A request that arrives while another synchronization
                // is marked in progress is discarded.
                if (onChangingActionFormDisplay)
                {
                    return;
                }
                // The guard is set and market data reception is paused before any UI work starts.
                // The finally block restores both flags, whichever path leaves the method.
                onChangingActionFormDisplay = true;
                BaseLib.GlobalValues.startReceiveMarketDataFlag = false;
                // Invoke blocks this worker until the whole delegate, including its trailing
                // sleep, has finished. The finally block therefore runs only after the UI work is
                // complete.
                this.Invoke(new Action(() =>
                {
                    BaseLib.GlobalValues.needSynForm = false;
                    // info2 carries the changeActionFormbarFormKey message with the selected tab
                    // type as its payload. The same object is passed to ActiveMarketForm and to
                    // changeActionSearchFormTab.
                    InfoData info2 = new InfoData();
                    info2.InfoType = (int)InfoType.changeActionFormbarFormKey;
                    int selectType = info.selectTabType;
                    info2.Info = selectType;
                    // The combo is switched before the form lookup, so it changes even when
                    // info.actionFormKey does not resolve to a DummyDoc.
                    SynchroComboxSearchType(selectType);
                    DummyDoc doc = BaseLib.GlobalFunctions.getFormByFormKey(info.actionFormKey) as DummyDoc;
                    // This return exits only the delegate, before the lines that restore
                    // needSynForm. The outer finally still clears onChangingActionFormDisplay and
                    // restarts market data reception.
                    if (doc == null)
                    {
                        return;
                    }
                    GlobalFunctions.logOperation("点击：" + doc.Text + "窗体做窗体同步！");
                    // The three SynchroMarket, SynchroTrade and SynchroSearch switches act
                    // independently. The trade and search steps also need a positive tab type, so
                    // a tab type of 0 can at most activate the market form.
                    if (info.SynchroMarket)
                    {
                        ActiveMarketForm(doc, info2, selectType);
                    }
                    if (selectType > 0)
                    {
                        if (info.SynchroTrade)
                        {
                            ActiveTradeWin(selectType);
                        }
                        if (info.SynchroSearch)
                        {
                            changeActionSearchFormTab(info.actionFormKey, info2);
                        }
                    }
                    // Market mode is set to false only for this exact combination. For example,
                    // with the HKAM form active, currType 3, HK news shown and a non-English
                    // language it is false; the same state with en-US gives true.
                    if (BaseLib.GlobalValues.activedMarketFormKey == (int)FormKeyType.HKAMStockMarket && BaseLib.GlobalValues.currType == 3 && BaseLib.GlobalValues.isShowNewsStockHK && BaseLib.GlobalValues.currentLanguage != "en-US")
                    {
                        ChangeMarketMode(false);
                    }
                    else
                    {
                        ChangeMarketMode(true);
                    }
                    // This delegate runs on the UI thread, so the sleep holds the UI thread for
                    // Fenvolin_HTLEFT and onChangingActionFormDisplay stays true for that whole
                    // time.
                    Thread.Sleep(Fenvolin_HTLEFT);
                    // These resets only run when the delegate reaches its end. The early return
                    // above skips them.
                    onChangingActionFormDisplay = false;
                    BaseLib.GlobalValues.needSynForm = true;
                }));

            }
            catch (Exception ex1)
            {
                // Control.Invoke rethrows exceptions raised inside the delegate on this thread. A
                // failure during the UI work therefore lands here, and needSynForm is restored.
                GlobalFunctions.logException(ex1);
                onChangingActionFormDisplay = false;
                BaseLib.GlobalValues.needSynForm = true;
            }
            finally
            {
                // Runs on every exit path, including the early returns above. This ensures market
                // data reception is always switched back on.
                onChangingActionFormDisplay = false;
                BaseLib.GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        public void SynchroComboxSearchType(int selectTabType)
        {
            try
            {
                // Maps the tab type to a search-combo value. Tab types 2 and 9 both select "3",
                // and 5 selects "2". Tab type 6, 0 or any unlisted value leaves the combo
                // unchanged.
                if (selectTabType == 1)
                {
                    selectSearchComboxTypeByTypeValue("1");
                }
                else if (selectTabType == 2 || selectTabType == 9)
                {
                    selectSearchComboxTypeByTypeValue("3");
                }
                else if (selectTabType == 3)
                {
                    selectSearchComboxTypeByTypeValue("4");
                }
                else if (selectTabType == 4)
                {
                    selectSearchComboxTypeByTypeValue("5");
                }
                else if (selectTabType == 5)
                {
                    selectSearchComboxTypeByTypeValue("2");
                }
                else if (selectTabType == 7)
                {
                    selectSearchComboxTypeByTypeValue("6");
                }
                else if (selectTabType == 8)
                {
                    selectSearchComboxTypeByTypeValue("7");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 行情处理
        /// <summary>
        /// 从本地XML读取行情信息
        /// </summary>
        private void initMarketDataReal()
        {
            // Called at the end of initMainFormDisplay. A single InfoData with
            // LoadStockInfoFromLocalFileOK is shared by every notified form.
            try
            {
                InfoData info = new InfoData();
                info.InfoType = (int)InfoType.LoadStockInfoFromLocalFileOK;

                // The futures forms are only notified here; their data is built earlier in
                // initMainFormDisplay. Each form is notified only if its market permission flag is
                // on and the form is already open.
                if (GlobalValues.CanUseFuturesOutFlag && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAFuturesMarket))
                {
                    ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAFuturesMarket)) as FormFuturesList).SendInfoToFrom(info);
                }
                if (GlobalValues.CanUseFuturesInnerFlag && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNFuturesMarket))
                {
                    ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNFuturesMarket)) as FormFuturesCNList).SendInfoToFrom(info);
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    // CN stock data is rebuilt again before the list form is told that loading
                    // finished. This means the form reads the rebuilt entries.
                    initMarketDataStockCN();
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockMarket)) as FormStockCNList).SendInfoToFrom(info);
                    }
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    // With the HKAM list open, that form is notified and connects the news server
                    // itself. Otherwise the ConnectNewsSever request is routed to the form keyed
                    // CNSportSingleMarket.
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKAMStockMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKAMStockMarket)) as FormStockHAList).SendInfoToFrom(info);
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKAMStockMarket)) as FormStockHAList).connectNewsSever();
                    }
                    else
                    {
                        SendInfoToFrom((int)FormKeyType.CNSportSingleMarket, (int)InfoType.ConnectNewsSever, null);
                    }
                }
                // The self-market list is rebound whenever it is open, independent of any market
                // permission flag.
                if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.SelfMarket))
                {
                    ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.SelfMarket)) as FormMarketSelfList).BindData(true,true);
                }
                // The question request to allServerObj is issued last, after every form has been
                // notified.
                this.allServerObj.requestQuestion();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化行情数据（根据用户读取本地XML行情信息，通知相关表格）
        /// </summary>
        /// <param name="userType"></param>
        private void initMarketDataByUserTypeReal(string userType)
        {
            // There is one branch per user type. Each branch rebuilds that market's display data,
            // notifies the open list forms, and then calls do_login_success on the open trade
            // forms. The chosen market type is finally forwarded to Market_All.
            try
            {
                BaseLib.DraraVio.ZDEnumCls.MarketType selectedMarketType = BaseLib.DraraVio.ZDEnumCls.MarketType.FuturesMarket;
                // A null or empty userType is handled as a futures login, just like
                // FormTradeFutures.userType.
                if (string.IsNullOrEmpty(userType) || userType == FormTradeFutures.userType)
                {
                    selectedMarketType = BaseLib.DraraVio.ZDEnumCls.MarketType.FuturesMarket;
                    initMarketDataFutures();
                    InfoData info = new InfoData();
                    info.InfoType = (int)InfoType.LoadStockInfoFromLocalFileOK;
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAFuturesMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAFuturesMarket)) as FormFuturesList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNFuturesMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNFuturesMarket)) as FormFuturesCNList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAFuturesTrade))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAFuturesTrade)) as FormTradeFuturesOld).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAFuturesTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAFuturesTradeCommon)) as FormTradeFuturesNew).do_login_success();
                    }
                    // The CN futures trade forms are told about the login only when InnerTradeFlag
                    // is set, even if the forms are open.
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNFuturesTrade) && GlobalValues.InnerTradeFlag)
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNFuturesTrade)) as FormTradeFuturesCNOld).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNFuturesTradeCommon) && GlobalValues.InnerTradeFlag)
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNFuturesTradeCommon)) as FormTradeFuturesCNNew).do_login_success();
                    }
                    // The older strategy form is notified only when the TradeStrategy form is not
                    // open, so at most one of the two receives do_login_success.
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.TradeStrategy))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.TradeStrategy)) as FormTradeStrategy).do_login_success();
                    }
                    else if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.StrategyCNTrade))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.StrategyCNTrade)) as FormTradeStrategyOld).do_login_success();
                    }
                }
                else if (userType == FormTradeStockCN.userType)
                {
                    selectedMarketType = BaseLib.DraraVio.ZDEnumCls.MarketType.StockCN;
                    initMarketDataStockCN();
                    InfoData info = new InfoData();
                    info.InfoType = (int)InfoType.LoadStockInfoFromLocalFileOK;
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockMarket)) as FormStockCNList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockTradeCommon)) as FormTradeStockCN).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockTradeNormal))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockTradeNormal)) as FormTradeStockCNOld).do_login_success();
                    }
                    // Unlike the other CN stock trade forms, this one receives the
                    // LoadStockInfoFromLocalFileOK message instead of do_login_success.
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockTradeCommonNew))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockTradeCommonNew)) as FormTradeStockCNNew).SendInfoToFrom(info);
                    }
                }
                else if (userType == FormTradeSpotGoldOld.userType)
                {
                    selectedMarketType = BaseLib.DraraVio.ZDEnumCls.MarketType.SpotGold;
                    initMarketDataSpotGold();
                    InfoData info = new InfoData();
                    info.InfoType = (int)InfoType.LoadStockInfoFromLocalFileOK;
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.SpotGoldMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.SpotGoldMarket)) as FormSpotGoldList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.SpotGoldTradeNormal))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.SpotGoldTradeNormal)) as FormTradeSpotGoldOld).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.SpotGoldTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.SpotGoldTradeCommon)) as FormTradeSpotGoldNew).do_login_success();
                    }
                }
                else
                {
                    // This branch catches every userType not matched above, including unrecognized
                    // strings. All of them are treated as the HK/US stock login.
                    selectedMarketType = BaseLib.DraraVio.ZDEnumCls.MarketType.StockHK;
                    initMarketDataStockHK();
                    InfoData info = new InfoData();
                    info.InfoType = (int)InfoType.LoadStockInfoFromLocalFileOK;
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKAMStockMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKAMStockMarket)) as FormStockHAList).SendInfoToFrom(info);
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKAMStockMarket)) as FormStockHAList).connectNewsSever();
                    }
                    else
                    {
                        SendInfoToFrom((int)FormKeyType.CNSportSingleMarket, (int)InfoType.ConnectNewsSever, null);
                    }
                    // The HK list form is notified here, although initMarketDataStockHK above has
                    // already rebound it.
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKStockMarket))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKStockMarket)) as FormStockHKList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKStockTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKStockTradeCommon)) as FormTradeStockHK).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKStockTradeNormal))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKStockTradeNormal)) as FormTradeStockHKOld).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAStockTradeCommonNew))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAStockTradeCommonNew)) as FormTradeStockNew).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAStockTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAStockTradeCommon)) as FormTradeStockOld).do_login_success();
                    }

                    initMarketDataStockAM();
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.US_Stock_Market))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.US_Stock_Market)) as FormStockAMList).SendInfoToFrom(info);
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKAMStockTradeCommon))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKAMStockTradeCommon)) as FormTradeStockAM).do_login_success();
                    }
                    if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNSportSingleTrade))
                    {
                        ((BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNSportSingleTrade)) as FormTradeStockAMOld).do_login_success();
                    }
                }
                // Market_All receives the market type chosen by the branch, for example StockCN
                // for a CN stock login.
                if (GlobalValues.isUseFormMarketAll)
                {
                    SendInfoToFrom((int)FormKeyType.Market_All, (int)InfoType.LoadStockInfoFromLocalFileOK, selectedMarketType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void initMarketDataByUserType(string userType)
        {
            try
            {
                // Marshals to the UI thread when called from another thread, because the Real
                // method touches forms. Invoke blocks the caller until the work finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        initMarketDataByUserTypeReal(userType);
                    }));
                }
                else
                {
                    initMarketDataByUserTypeReal(userType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化股票的行情权限
        /// </summary>
        public void initMarketRightStock()
        {
            try
            {
                // Only clears the stock permission flags and grants nothing. Any flag that should
                // be true has to be set after this call.
                GlobalValues.canUseStockHKMarketFlag = false;
                GlobalValues.canUseStockAMMarketFlag = false;
                GlobalValues.canUseStockKRXMarketFlag = false;
                GlobalValues.canUseStockSGQMarketFlag = false;
                GlobalValues.canTradeStockAM = false;
                GlobalValues.canTradeStockHK = false;
                GlobalValues.canTradeStockKRX = false;
                GlobalValues.canTradeStockSGQ = false;
                GlobalValues.MultiLoginStock = false;
                GlobalValues.SellStockHK = false;
                GlobalValues.SellStockAM = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化期货的权限信息
        /// </summary>
        public void initMarketRightFutures()
        {
            try
            {
                // Clears every futures permission and notice flag, including
                // noticeModifyPasswordFlag and MultiLoginFutures.
                GlobalValues.canUseStrategyFlag = false;
                GlobalValues.canTradeInnerFlag = false;
                GlobalValues.canUseChaoDanFlag = false;
                GlobalValues.canUseYingSunFlag = false;
                GlobalValues.canTradeOptionFlag = false;
                GlobalValues.canSellOptionFlag = false;
                GlobalValues.canUseCMEMarketFlag = false;
                GlobalValues.canUseCMECBTMarketFlag = false;
                GlobalValues.canUseCMECOMEXMarketFlag = false;
                GlobalValues.canUseCMENYMEXMarketFlag = false;
                GlobalValues.canUseICEUSMarketFlag = false;
                GlobalValues.canUseICEECMarketFlag = false;
                GlobalValues.canUseICEEFMarketFlag = false;
                GlobalValues.CanUseHKEXMarketFlag = false;
                GlobalValues.canUseXEurexMarketFlag = false;
                GlobalValues.noticeModifyPasswordFlag = false;
                GlobalValues.MultiLoginFutures = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///  初始化权限信息
        /// </summary>
        public void initMarketRight()
        {
            try
            {
                // Both callees only clear flags, so calling them in either order gives the same
                // result.
                initMarketRightFutures();
                initMarketRightStock();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化期货行情信息
        /// </summary>
        public void initMarketDataFutures()
        {
            try
            {
                // On the first call the quote list is empty and display data is built once per
                // exchange; for example, two exchanges mean two initMarketDataDisplayFutures
                // calls. Later calls rebuild nothing and only recompute each StockInfo's display
                // rights from its contract.
                if (GlobalValues.hangqingInfoList.Count == 0)
                {
                    foreach (JiaoYiSuoInfo jys in GlobalValues.ExchangeList)
                    {
                        BaseLib.GlobalFunctions.initMarketDataDisplayFutures(jys.code);
                    }
                }
                else
                {
                    foreach (StockInfo sti in GlobalValues.AllMarketInfoListFutures)
                    {
                        CommonClassLib.UseContract ucct = BaseLib.GlobalFunctions.getContractInfoByStockInfo(sti);
                        sti.setMarketDisplayRight(ucct);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化港股行情信息
        /// </summary>
        public void initMarketDataStockHK()
        {
            try
            {
                // First-time build: HK exchanges are filtered from ExchangeStockList, then a fixed
                // list of extra codes is added. SGXQ goes through both the WL builder and the HK
                // builder. Later calls only refresh display rights.
                if (GlobalValues.hangqingInfoListStockHK.Count == 0)
                {
                    foreach (JiaoYiSuoInfo jys in GlobalValues.ExchangeStockList)
                    {
                        if (BaseLib.GlobalFunctions.isStockHKContract(jys.code))
                        {
                            BaseLib.GlobalFunctions.initMarketDataDisplayStockHK(jys.code);
                        }
                    }
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockWL("HKEX");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockWL("SGXQ");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHKIndex();
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHK("KRX");
                    // US data for NASD is built inside this HK initializer, so the US list depends
                    // on this call.
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockAM("NASD");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockSell();
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHK("SGXQ");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHK("ASX");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHK("XSSC");
                    BaseLib.GlobalFunctions.initMarketDataDisplayStockHK("XSEC");

                }
                else
                {
                    foreach (StockInfo sti in GlobalValues.AllMarketInfoListStockHK)
                    {
                        sti.setMarketDisplayRightStockHK();
                    }
                }
                // The HK list form is rebound after both the first-build path and the refresh
                // path.
                if (BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKStockMarket))
                {
                    (BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKStockMarket) as FormStockHKList).bindData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 初始化沪深行情信息
        /// </summary>
        public void initMarketDataStockCN()
        {
            try
            {
                // Does nothing unless a CN stock user is set. There is no first-time check, so
                // every call runs initMarketDataDisplayStockCN again for each inner-stock
                // exchange.
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                {
                    foreach (JiaoYiSuoInfo jys in GlobalValues.ExchangeStockList)
                    {
                        if (BaseLib.GlobalFunctions.isInnerStockContract(jys.code))
                        {
                            BaseLib.GlobalFunctions.initMarketDataDisplayStockCN(jys.code);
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
        /// 初始化黄金现货行情
        /// </summary>
        public void initMarketDataSpotGold()
        {
            try
            {
                // Spot gold display data is built only for the SGE exchange code.
                BaseLib.GlobalFunctions.initMarketDataDisplaySpotGold("SGE");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initMarketDataStockAM()
        {
        }
        /// <summary>
        /// 界面装载事件响应
        /// </summary>
        public void doFormLoaded()
        {
            try
            {
                // linkageFlag is turned off before the layout loads. Until something sets it true
                // again, activeMarketListWinByStockInfo returns without activating any window.
                GlobalFunctions.logOperation(" >>>初始化布局");
                BaseLib.GlobalValues.linkageFlag = false;
                loadLayout();
                initLayOut(dockPanel);
                GlobalFunctions.logOperation(" >>>初始化布局结束");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 主界面的相关初始化工作
        /// </summary>
        public void initMainFormDisplay()
        {
            try
            {
                // Startup order is: market data for each enabled market, UI translation, menus and
                // status bar, layout, five/ten label resources, form notification, and finally
                // login replay.
                ShowInTaskbar = true;
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化期货市场行情");
                    initMarketDataFutures();
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化港股市场行情");
                    initMarketDataStockHK();
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化沪深市场行情");
                    initMarketDataStockCN();
                }
                 if (GlobalValues.CanUseSpotFlag)
                {
                    // SGE is added as the spot exchange only when ExchangeSpotList is empty. If
                    // the list already holds any entry, SGE is not added. Contracts are loaded
                    // from the local spot gold file before the display data is built.
                    JiaoYiSuoInfo jy = new JiaoYiSuoInfo();
                    jy.code = "SGE";
                    if(GlobalValues.ExchangeSpotList.Count==0)
                    {
                        GlobalValues.ExchangeSpotList.Add(jy);
                    }
                    BaseLib.GlobalFunctions.loadLocalContractDataSpotGold(GlobalValues.ContractListFileSpotGold);
                    GlobalFunctions.logOperation(">>>初始化黄金现货行情");
                    initMarketDataSpotGold();
                }
                GlobalFunctions.logOperation("  >连接其他服务器开始处理！");
                GlobalFunctions.logOperation("  >界面语言切换开始处理！"); 
                // The current language and background are cached before ControlTextTranslateExtend
                // runs.
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
                this.ControlTextTranslateExtend();
                GlobalFunctions.logOperation("  >初始化登录栏开始处理！");
                zdSwitchMenu1.InitMenu();
                zdStatusBar1.Init();
                commonMenu.Init();
                zdToolMenuControl1.Init(commonMenu);
                zdToolbarControl1.InitMenu();

                BaseLib.GlobalFunctions.logOperation("  >初始化板块数据开始处理！");
                doFormLoaded();
                BaseLib.GlobalFunctions.logOperation("  >初始化多档行情开始！");
                BaseLib.GlobalFunctions.loadFiveTenLabelResource();
                BaseLib.GlobalFunctions.logOperation("  >初始化多档行情结束！");
                BaseLib.GlobalFunctions.logOperation("  >初始化行情开始！");
                // Runs after doFormLoaded, so the notifications reach whichever forms exist once
                // the layout has loaded.
                initMarketDataReal();
                ReStartLogin();
                BaseLib.GlobalFunctions.logOperation("  >初始化行情结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ReStartLogin()
        {
            try
            {
                // Does nothing unless the restart parameters contain saved login history. Each
                // dictionary key is converted to a TradeType and its value is parsed into a
                // HistoryLoginInfo.
                if (BaseLib.GlobalValues.RestartParametersDic.ContainsKey("Common_Restart_HistoryLoginInfo"))
                {
                    Dictionary<string, string> tradeInfoDic = BaseLib.GlobalValues.RestartParametersDic["Common_Restart_HistoryLoginInfo"];
                    foreach (string key in tradeInfoDic.Keys)
                    {
                        TradeType tType = (TradeType)key.Int();
                        BaseLib.Bean.HistoryLoginInfo vHisObj = new BaseLib.Bean.HistoryLoginInfo();
                        vHisObj.MyReadString(tradeInfoDic[key]);
                        // Saved entries whose trade type has no account entry are skipped. The
                        // others replace that account's latest login info.
                        if (AccountManager.AccountDataInfoDic.ContainsKey(tType))
                        {
                            AccountManager.AccountDataInfoDic[tType].LatestLoginInfo = vHisObj;
                        }
                    }
                    // The restart login runs once, after every saved entry has been applied.
                    BaseLib.Menu.ZDLoginMenu.DoRestartLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 判断两个窗体是否在同一面板中
        /// </summary>
        public bool isSamePanel(DummyDoc doc1, DummyDoc doc2)
        {
            // Returns true only when both forms are docked in the same Pane or both float in the
            // same FloatPane. One docked and one floating gives false. A null argument makes the
            // logging line throw, and the catch then turns that into false.
            try
            {
                GlobalFunctions.logOperation("窗体：" + doc1.Text + "窗体和" + doc2.Text + "窗体是否在同一panal中！" + doc1.IsFloat + ";" + doc2.IsFloat);
                if (doc1.IsFloat == doc2.IsFloat)
                {
                    if ((!doc1.IsFloat && doc1.Pane == doc2.Pane) || (doc1.IsFloat && doc1.FloatPane == doc2.FloatPane))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex1)
            {
                GlobalFunctions.logException(ex1);
            }
            return false;
        }
        /// <summary>
        /// 在板块数据列表窗中激活同步行情窗体，供系统点击滚动行情数据使用
        /// </summary>
        /// <param name="type"></param>
        public void activeMarketListWinByStockInfo(int type)
        {
            try
            {
                // With linkage off, scrolling market data activates nothing.
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    return;
                }
                DummyDoc currDoc = null;
                // An activedSearchFormKey of -1 leaves currDoc null, so the same-panel check below
                // is skipped.
                if (BaseLib.GlobalValues.activedSearchFormKey != -1)
                {
                    currDoc = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalValues.activedSearchFormKey) as DummyDoc;
                }
                DummyDoc doc = null;
                // Picks the list form for the stock type given. If that form is not open, doc
                // stays null and nothing is activated.
                if (type == (int)StockType.CnFuture && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNFuturesMarket))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNFuturesMarket) as FormFuturesCNList;
                }
                else if (type == (int)StockType.OutUsFuture && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.OutUSAFuturesMarket))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.OutUSAFuturesMarket) as FormFuturesList;
                }
                else if (type == (int)StockType.CnStock && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.CNStockMarket))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.CNStockMarket) as FormStockCNList;
                }
                else if (type == (int)StockType.HkStock && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.HKStockMarket))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.HKStockMarket) as FormStockHKList;
                }
                else if (type == (int)BaseLib.DraraVio.ZDEnumCls.StockType.AmStock && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.US_Stock_Market))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.US_Stock_Market) as FormStockAMList;
                }
                else if (type == (int)StockType.XHL && BaseLib.GlobalFunctions.FormIsExist((int)FormKeyType.XiaoHuLu))
                {
                    doc = BaseLib.GlobalFunctions.getFormByFormKey((int)FormKeyType.XiaoHuLu) as FormStrategy3List;
                }
                // Only a list form that isActived reports as inactive is considered for
                // activation.
                if (doc != null && !isActived(doc))
                {
                    // The list form is left alone when it shares a pane with the current search
                    // form.
                    if (currDoc != null && isSamePanel(doc, currDoc))
                    {
                        return;
                    }
                    // activeWindow must run on the UI thread, so a call from another thread is
                    // marshaled and blocks until it completes.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            activeWindow(doc);
                        }));
                    }
                    else
                    {
                        activeWindow(doc);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 视窗处理
        /// <summary>
        /// 显示K线图窗口
        /// </summary>
        public void openKLine()
        {
            try
            {
                // Passes the same Fenvolin_HTLEFT value that DoSynchro sleeps for, along with
                // true.
                OpenKLine(Fenvolin_HTLEFT, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 显示分时图窗口
        /// </summary>
        public void openTicks()
        {
            try
            {
                // Reuses the tick menu click handler with a null sender and null event args, so
                // that handler must not depend on either.
                MenuItem_Tick_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

    }
}
