/*
 * Keeps the market, trade and search forms in step with the form the user activates, and builds
 * the quote display data for each market the login allows. RunSynchro starts one background loop.
 * The loop takes a pending SynchroInfo and hands it to DoSynchro. With nothing pending, it resyncs
 * the active market form and then blocks on waitHandle. Every form change is pushed to the UI
 * thread with Invoke, and the loop and DoSynchro share the needSynForm, startReceiveMarketDataFlag
 * and onChangingActionFormDisplay flags around each sync. At startup initMainFormDisplay builds
 * display objects per permitted market, starts the server connections in the background, sets up
 * menus and layout, then notifies the list forms through initMarketDataReal and replays saved
 * logins; initMarketDataByUserType does the same for one account type after a login.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.DraraVio;
using FenneLio;
using VelnoVik;
using CommonClassLib;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using WpfPicture;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 同步代码

        /// <summary>
        /// Each call starts a new endless worker over the same SynchroInfoQueue and waitHandle, and
        /// RunSynchro itself returns as soon as the task is started.
        /// </summary>
        private void RunSynchro()
        {
            try
            {
                // The task body never returns, so the worker lives as long as the process unless
                // an exception escapes the loop and ends the task.
                var task = new Task(() =>
                {
                    while (true)
                    {
                        SynchroInfo info = null;
                        // The Count check is taken without the lock and only decides whether to
                        // enter it; the pop and the clear happen together under the lock.
                        if (SynchroInfoQueue.Count != 0)
                        {
                            lock (SynchroInfoQueue)
                            {
                                // Only one pending request is taken and the rest are cleared right
                                // after. When several activations pile up during one sync, only
                                // one of them is acted on; with two requests pending, TryPop
                                // returns one and Clear drops the other.
                                SynchroInfoQueue.TryPop(out info);
                                SynchroInfoQueue.Clear();
                            }
                        }
                        // After a request is handled the loop goes round again without waiting, so
                        // the next pass either takes a newer request or falls through to the
                        // resync branch.
                        if (info != null)
                        {
                            DoSynchro(info);
                        }
                        else
                        {
                            // With no request pending, the form under activedMarketFormKey is
                            // resynced only if it implements SynchroMarketInterface. Any other
                            // form, or no form, gives null and is skipped.
                            var form = GlobalFunctions.getFormByFormKey(GlobalValues.activedMarketFormKey) as SynchroMarketInterface;
                            if (form != null)
                            {
                                // Invoke blocks this worker until the UI thread has run the block,
                                // so the wait below starts only after DoSynchroMarket has finished
                                // and needSynForm is true again.
                                this.Invoke(new Action(() =>
                                {
                                    GlobalValues.needSynForm = false;
                                    form.DoSynchroMarket();
                                    GlobalValues.needSynForm = true;

                                }));
                            }
                            // The worker parks here until waitHandle is signalled; while it waits,
                            // newly queued requests are not read.
                            waitHandle.WaitOne();

                        }
                    }
                });
                task.Start();

            }
            catch (Exception ex)
            {
                // Only failures while creating or starting the task reach this catch; the loop
                // body runs on a pool thread outside this try.
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Applies one sync request. It is called from the worker thread, but every form change
        /// happens inside a single Invoke on the UI thread, which the worker waits on.
        /// </summary>
        private void DoSynchro(SynchroInfo info)
        {
            try
            {
                // The 100 ms pause runs on the worker, not the UI thread, and delays every request
                // by that much before the flags are read.
                System.Threading.Thread.Sleep(100);
                // While data is loading or the self-selected list is chosen, the request is
                // dropped, not retried; the finally block still runs.
                if (GlobalValues.IsLoadingDataFlag || GlobalValues.IsSelfMarketSelectedFlag)
                {
                    return;
                }

                // onChangingActionFormDisplay is a re-entry guard: a request that finds it true
                // returns at once without touching any form.
                if (onChangingActionFormDisplay)
                {
                    return;
                }
                this.onChangingActionFormDisplay = true;
                // Market data reception is switched off for the whole UI update and is only
                // switched back on in the finally block.
                GlobalValues.startReceiveMarketDataFlag = false;
                this.Invoke(new Action(() =>
                {
                    GlobalValues.needSynForm = false;
                    // The same InfoData, typed Common_ActiveSearchTab and carrying the tab type,
                    // is used for the market step and for the search step below.
                    InfoData data = new InfoData();
                    data.InfoType = (int)InfoType.Common_ActiveSearchTab;
                    var selectTabType = info.selectTabType;
                    data.Info = selectTabType;
                    //搜索框的变更

                    SynchroComboxSearchType(selectTabType);
                    //跟切label
                    var doc = GlobalFunctions.getFormByFormKey(info.actionFormKey) as DummyDoc;
                    // If the action form key does not resolve to a DummyDoc, the delegate ends
                    // here with needSynForm restored; the market, trade, search and
                    // ChangeMarketMode steps are all skipped.
                    if (doc == null)
                    {
                        GlobalValues.needSynForm = true;
                        return;
                    }
                    GlobalFunctions.logOperation("点击：" + doc.Text + "窗体做窗体同步！");
                    // The SynchroMarket, SynchroTrade and SynchroSearch switches in the request
                    // each enable one part on its own, so a request can sync any mix of the three.
                    if (info.SynchroMarket)
                    {
                        ActiveMarketForm(doc, data, selectTabType);
                    }

                    //交易窗口同步
                    if (selectTabType > 0)
                    {
                        // Trade and search sync only run when selectTabType is above zero; a zero
                        // or negative tab type still allows the market step above.
                        if (info.SynchroTrade)
                        {
                            ActiveTradeWin(selectTabType);
                        }

                        //搜索窗口同步

                        if (info.SynchroSearch)
                        {
                            // The search form is moved to the matching tab using the action form
                            // key and the shared InfoData.
                            changeActionSearchFormTab(info.actionFormKey, data);
                        }

                    }
                    // ChangeMarketMode(false) is chosen only when all four hold: the active market
                    // form is FormStockHAList, currType is 3, HK news display is on and the
                    // language is not en-US. With currentLanguage "en-US" the else branch runs
                    // even for that form.
                    if (GlobalValues.activedMarketFormKey == (int)GlobalFormIDDefine.FormStockHAList && GlobalValues.currType == 3 && GlobalValues.isShowNewsStockHK && GlobalValues.currentLanguage != "en-US")
                    {//港股
                        ChangeMarketMode(false);
                    }
                    else
                    {
                        ChangeMarketMode(true);
                    }


                    // This sleep runs on the UI thread inside Invoke, so the window stays
                    // unresponsive for the Guying_HTLEFT interval before the flags are reset.
                    System.Threading.Thread.Sleep(Guying_HTLEFT);
                    onChangingActionFormDisplay = false;
                    GlobalValues.needSynForm = true;
                }));
                // Reached only after Invoke returns, because Invoke waits for the UI thread to
                // finish the delegate.
                return;
            }
            catch (Exception ex)
            {
                // An exception thrown inside the invoked delegate is rethrown by Invoke and lands
                // here. The flags that the delegate would have reset are reset here instead.
                GlobalFunctions.logException(ex);
                onChangingActionFormDisplay = false;
                GlobalValues.needSynForm = true;
            }
            finally
            {
                // finally runs on every exit, including the early returns above, so reception is
                // switched on again even on paths that never switched it off.
                onChangingActionFormDisplay = false;
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }


        /// <summary>
        /// 根据激活的窗口联动搜索窗口的查询类型
        /// </summary>
        /// <param name="selectTabType"></param>
        public void SynchroComboxSearchType(int selectTabType)
        {
            try
            {

                // Maps the tab type to the value passed to selectSearchComboxTypeByTypeValue:
                // Futures to "1", StockCN to "2", StockHK to "3", StockAM to "4", FuturesInner to
                // "5", Strategy to "6" and Spot to "7". For example TradeType.Spot selects "7",
                // and any other tab type leaves the search combo as it is.
                if (selectTabType == (int)TradeType.Futures)
                {
                    selectSearchComboxTypeByTypeValue("1");
                }
                else if (selectTabType == (int)TradeType.StockHK || selectTabType == (int)TradeType.StockHK)
                {//港股窗口
                    selectSearchComboxTypeByTypeValue("3");
                }
                else if (selectTabType == (int)TradeType.StockAM)
                {//美股窗口
                    selectSearchComboxTypeByTypeValue("4");
                }
                else if (selectTabType == (int)TradeType.FuturesInner)
                {//内盘期货窗口
                    selectSearchComboxTypeByTypeValue("5");
                }
                else if (selectTabType == (int)TradeType.StockCN)
                {//A股窗口
                    selectSearchComboxTypeByTypeValue("2");

                }
                else if (selectTabType == (int)TradeType.Strategy)
                {
                    selectSearchComboxTypeByTypeValue("6");

                }
                else if (selectTabType == (int)TradeType.Spot)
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

        /// <summary>
        /// Sends MarketList_Init_InfoHandler_Ok to each open list form whose market flag is set. A
        /// closed form or a cleared flag just skips that market, and allServerObj.requestQuestion
        /// is called last, after all forms have been told.
        /// </summary>
        private void initMarketDataReal()
        {
            try
            {
                // One InfoData instance is shared by every form notified below.
                InfoData data = new InfoData();
                data.InfoType = (int)InfoType.MarketList_Init_InfoHandler_Ok;
                // Both the permission flag and FormIsExist must hold before the form is fetched by
                // its key and told.
                if (GlobalValues.CanUseFuturesOutFlag && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesList))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesList) as FormFuturesList).SendInfoToFrom(data);
                }
                if (GlobalValues.CanUseFuturesInnerFlag && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesCNList))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).SendInfoToFrom(data);
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    // The CN display objects are built before the list form is notified.
                    // initMarketDataStockCN has no already-built check, so each call builds them
                    // again.
                    initMarketDataStockCN();
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockCNList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockCNList) as FormStockCNList).SendInfoToFrom(data);
                    }

                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    // The news connection goes through FormStockHAList when it is open; otherwise
                    // a Common_ConnectNewsSever message is routed to FormAllMarket, so exactly one
                    // of the two is asked to connect.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHAList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SendInfoToFrom(data);
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).connectNewsSever();
                    }
                    else
                    {
                        SendInfoToFrom((int)GlobalFormIDDefine.FormAllMarket, (int)InfoType.Common_ConnectNewsSever);
                    }
                }
                // The self-selected list is rebound whatever the market flags are.
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormMarketSelfList))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).BindData(true, true);
                }
                allServerObj.requestQuestion();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prepares display data for the account type that has just logged in and tells its list
        /// and trade forms. userType is compared with the static userType of the trade form classes
        /// to pick one branch.
        /// </summary>
        private void initMarketDataByUserTypeReal(string userType)
        {
            try
            {

                // marketType records which branch ran and is sent to FormAllMarket at the end.
                ZDEnumCls.MarketType marketType = ZDEnumCls.MarketType.Futures;
                // A null or empty userType is treated as futures; for example
                // initMarketDataByUserType(null) runs this branch and leaves marketType as
                // Futures.
                if (string.IsNullOrEmpty(userType) || userType == FormTradeFutures.userType)
                {
                    marketType = ZDEnumCls.MarketType.Futures;
                    initMarketDataFutures();     //初始化行情显示对象
                    InfoData data = new InfoData();
                    data.InfoType = (int)InfoType.MarketList_Init_InfoHandler_Ok;
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesList) as FormFuturesList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesCNList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesOld).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesNew))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeFuturesNew) as FormTradeFuturesNew).do_login_success();  //自动登录 20130828
                    }
                    // Inner futures trade forms are told only when InnerTradeFlag is set, unlike
                    // the outer futures forms above.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCNOld) && GlobalValues.InnerTradeFlag)
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeFuturesCNOld) as FormTradeFuturesCNOld).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeFuturesCNNew) && GlobalValues.InnerTradeFlag)
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeFuturesCNNew) as FormTradeFuturesCNNew).do_login_success();  //自动登录 20130828
                    }
                    // Only one strategy trade form is told: FormTradeStrategy when it is open,
                    // otherwise FormTradeStrategyOld.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStrategy))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStrategy) as FormTradeStrategy).do_login_success();  //自动登录 20130828
                    }
                    else if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStrategyOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStrategyOld) as FormTradeStrategyOld).do_login_success();  //自动登录 20130828
                    }

                }
                else if (userType == FormTradeStockCN.userType)
                {
                    // The CN stock branch reports MarketType.StockHA to FormAllMarket, the same
                    // value the final else branch uses.
                    marketType = ZDEnumCls.MarketType.StockHA;
                    initMarketDataStockCN();     //初始化行情显示对象
                    InfoData data = new InfoData();
                    data.InfoType = (int)InfoType.MarketList_Init_InfoHandler_Ok;
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockCNList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockCNList) as FormStockCNList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCN))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockCN) as FormTradeStockCN).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld).do_login_success();  //自动登录 20130828
                    }
                    // FormTradeStockCNNew is given the init message through SendInfoToFrom rather
                    // than do_login_success like the other trade forms here.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockCNNew))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockCNNew) as FormTradeStockCNNew).SendInfoToFrom(data);  //自动登录 20130828
                    }

                }
                else if (userType == FormTradeSpotGoldOld.userType)
                {
                    // Spot builds its display for the single SGE exchange and then tells the spot
                    // list and the two spot trade forms.
                    marketType = ZDEnumCls.MarketType.Spot;
                    initMarketDataSpotGold();
                    InfoData data = new InfoData();
                    data.InfoType = (int)InfoType.MarketList_Init_InfoHandler_Ok;
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSpotGoldList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeSpotGoldOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeSpotGoldOld) as FormTradeSpotGoldOld).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeSpotGoldNew))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeSpotGoldNew) as FormTradeSpotGoldNew).do_login_success();  //自动登录
                    }
                }
                else
                {
                    // Any userType not matched above lands here and sets up HK and AM stock data
                    // in one pass. The HK list and trade forms are told first, then the AM ones,
                    // all with the same InfoData.
                    marketType = ZDEnumCls.MarketType.StockHA;
                    initMarketDataStockHK();     //初始化行情显示对象
                    InfoData data = new InfoData();
                    data.InfoType = (int)InfoType.MarketList_Init_InfoHandler_Ok;
                    // The news connection follows the same FormStockHAList or FormAllMarket rule
                    // as in initMarketDataReal.
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHAList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).SendInfoToFrom(data);
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList).connectNewsSever();
                    }
                    else
                    {
                        SendInfoToFrom((int)GlobalFormIDDefine.FormAllMarket, (int)InfoType.Common_ConnectNewsSever);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHKList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHKList) as FormStockHKList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockHK))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockHK) as FormTradeStockHK).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockHKOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockHKOld) as FormTradeStockHKOld).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockNew))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld).do_login_success();  //自动登录 20130828
                    }
                    initMarketDataStockAM();     //初始化行情显示对象
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockAMList))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockAMList) as FormStockAMList).SendInfoToFrom(data);
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAM))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockAM) as FormTradeStockAM).do_login_success();  //自动登录 20130828
                    }
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormTradeStockAMOld))
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormTradeStockAMOld) as FormTradeStockAMOld).do_login_success();  //自动登录 20130828
                    }

                }
                // FormAllMarket is told only when isUseFormMarketAll is set, and it receives the
                // marketType chosen above.
                if (GlobalValues.isUseFormMarketAll)
                {
                    SendInfoToFrom((int)GlobalFormIDDefine.FormAllMarket, (int)InfoType.MarketList_Init_InfoHandler_Ok, marketType);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread the work runs through Invoke, so the caller
        /// waits until every form has been notified.
        /// </summary>
        public void initMarketDataByUserType(string userType)
        {
            try
            {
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

        #region 不同账户初始化不同需要的行情内容

        /// <summary>
        /// 加载股票方面的行情
        /// </summary>
        public void initMarketRightStock()
        {
            try
            {

                // Every stock market, trade, multi-login and sell flag is reset to false; nothing
                // here sets any of them to true.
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
        /// 初始化期货方面的权限
        /// </summary>
        public void initMarketRightFutures()
        {
            try
            {
                // Every futures market, trade, option and notice flag is reset to false; nothing
                // here sets any of them to true.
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
        /// 初始化登录账户的具体权限
        /// 根据账户的不同
        /// </summary>
        public void initMarketRight()
        {
            try
            {
                // Futures flags are reset first, then stock flags. The two sets share no flag, so
                // swapping the calls would give the same result.
                initMarketRightFutures();
                initMarketRightStock();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 初始化期货的行情内容
        /// </summary>
        public void initMarketDataFutures()
        {
            try
            {
                // An empty hangqingInfoList decides between a first build and a refresh. When it
                // is empty, a display is built for each exchange code in ExchangeList; otherwise
                // only the display rights of the existing StockInfo entries are re-applied.
                if (GlobalValues.hangqingInfoList.Count == 0)
                {
                    foreach (JiaoYiSuoInfo item in GlobalValues.ExchangeList)
                    {
                        GlobalFunctions.initMarketDataDisplayFutures(item.code);
                    }
                }
                else
                {
                    foreach (StockInfo info in GlobalValues.AllMarketInfoListFutures)
                    {
                        // The contract found for each entry is the source of the rights applied to
                        // it.
                        UseContract u = GlobalFunctions.getContractInfoByStockInfo(info);
                        info.setMarketDisplayRight(u);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化港股市场的行情内容
        /// </summary>
        public void initMarketDataStockHK()
        {
            try
            {

                // Same build-or-refresh choice as for futures, keyed on hangqingInfoListStockHK;
                // on a first build only exchanges passing isStockHKContract are used.
                if (GlobalValues.hangqingInfoListStockHK.Count == 0)
                {
                    foreach (JiaoYiSuoInfo item in GlobalValues.ExchangeStockList)
                    {
                        if (GlobalFunctions.isStockHKContract(item.code))
                        {
                            GlobalFunctions.initMarketDataDisplayStockHK(item.code);
                        }
                    }
                    // After the filtered exchanges, a fixed set of codes is added by name whether
                    // or not they appear in ExchangeStockList. SGXQ is passed both to the WL
                    // builder and to the HK builder.
                    GlobalFunctions.initMarketDataDisplayStockWL("HKEX");
                    GlobalFunctions.initMarketDataDisplayStockWL("SGXQ");
                    GlobalFunctions.initMarketDataDisplayStockHKIndex();
                    GlobalFunctions.initMarketDataDisplayStockHK("KRX");
                    GlobalFunctions.initMarketDataDisplayStockAM("NASD");
                    GlobalFunctions.initMarketDataDisplayStockSell();
                    GlobalFunctions.initMarketDataDisplayStockHK("SGXQ");

                    GlobalFunctions.initMarketDataDisplayStockHK("ASX");
                    GlobalFunctions.initMarketDataDisplayStockHK("XSSC");
                    GlobalFunctions.initMarketDataDisplayStockHK("XSEC");
                }
                else
                {
                    foreach (StockInfo info in GlobalValues.AllMarketInfoListStockHK)
                    {
                        info.setMarketDisplayRightStockHK();
                    }
                }
                // The HK list form is rebound on both paths, so refreshed rights are shown as well
                // as a first build.
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHKList))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHKList) as FormStockHKList).bindData();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initMarketDataStockCN()
        {
            try
            {
                // Nothing is built unless a CN stock user is set; then only exchanges passing
                // isInnerStockContract get a display.
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                {
                    foreach (JiaoYiSuoInfo item in GlobalValues.ExchangeStockList)
                    {
                        if (GlobalFunctions.isInnerStockContract(item.code))
                        {
                            GlobalFunctions.initMarketDataDisplayStockCN(item.code);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initMarketDataSpotGold()
        {
            try
            {
                // The spot display always uses the SGE code, which initMainFormDisplay also adds
                // to ExchangeSpotList when that list is empty.
                GlobalFunctions.initMarketDataDisplaySpotGold("SGE");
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
        /// 加载完成主窗后体
        /// </summary>
        public void doFormLoaded()
        {

            try
            {
                GlobalFunctions.logOperation(" >>>初始化布局");
                // With linkage off, activeMarketListWinByStockInfo returns at once until something
                // sets linkageFlag to true.
                GlobalValues.linkageFlag = false;//默认联动 =true 取消联动 = false
                loadLayout();//加载最后一次布局
                initLayOut(dockPanel);//初始化默认布局
                GlobalFunctions.logOperation(" >>>初始化布局结束");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// FormMian界面显示的初始化
        /// </summary>
        public void initMainFormDisplay()
        {
            try
            {
                ShowInTaskbar = true;
                // Display objects are built for each permitted market before any menu or layout
                // work starts.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化期货市场行情");
                    initMarketDataFutures();     //初始化行情显示对象

                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化港股市场行情");
                    initMarketDataStockHK();     //初始化行情显示对象
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    GlobalFunctions.logOperation(">>>初始化沪深市场行情");
                    initMarketDataStockCN();     //初始化行情显示对象
                }

                if (GlobalValues.CanUseSpotFlag)
                {
                    // If no spot exchange has been loaded, an SGE entry is added so the list is
                    // not empty before the local contract file is read.
                    if (GlobalValues.ExchangeSpotList.Count == 0)
                    {
                        JiaoYiSuoInfo i = new JiaoYiSuoInfo();
                        i.code = "SGE";
                        GlobalValues.ExchangeSpotList.Add(i);
                    }
                    // Spot contracts are read from the local file named by
                    // ContractListFileSpotGold before the spot display is built.
                    GlobalFunctions.loadLocalContractDataSpotGold(GlobalValues.ContractListFileSpotGold);
                    GlobalFunctions.logOperation(">>>初始化黄金现货行情");
                    initMarketDataSpotGold();     //初始化行情显示对象
                }


                //初始化其它的服务器
                GlobalFunctions.logOperation("  >连接其他服务器开始处理！");
                // Connecting to the market, message and history servers runs on a task that is not
                // awaited. It overlaps the UI setup below and may finish before or after it.
                var task = new Task(() =>
                {
                    mainLogicObj.doConnectMarketMsgHistoryServers();
                });
                task.Start();

                GlobalFunctions.logOperation("  >界面语言切换开始处理！");
                // The current language and background are copied into winlanguage and winBackImage
                // before the controls are translated.
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
                ControlTextTranslateExtend();//自动加载所有控件语言显示

                GlobalFunctions.logOperation("  >初始化登录栏开始处理！");
                zdSwitchMenu1.InitMenu();
                zdStatusBar1.Init();
                commonMenu.Init();
                // The tool menu control is set up after commonMenu.Init, because it is given that
                // menu.
                zdToolMenuControl1.Init(commonMenu);
                zdToolbarControl1.InitMenu();
                GlobalFunctions.logOperation("  >初始化板块数据开始处理！");
                doFormLoaded();//初始化界面

                GlobalFunctions.logOperation("  >初始化多档行情开始！");
                GlobalFunctions.loadFiveTenLabelResource();
                GlobalFunctions.logOperation("  >初始化多档行情结束！");

                GlobalFunctions.logOperation("  >初始化行情开始！");
                // initMarketDataReal runs after the layout and menus are set up, so its
                // FormIsExist checks only reach forms registered by this point. ReStartLogin then
                // replays any saved logins.
                initMarketDataReal();
                ReStartLogin();
                GlobalFunctions.logOperation("  >初始化行情结束！");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新启动登录时
        /// </summary>
        public void ReStartLogin()
        {
            try
            {
                // Nothing happens unless the restart parameters hold a
                // Common_Restart_HistoryLoginInfo entry.
                if (GlobalValues.RestartParametersDic.ContainsKey("Common_Restart_HistoryLoginInfo"))
                {
                    var commonRestartParameters = GlobalValues.RestartParametersDic["Common_Restart_HistoryLoginInfo"];
                    foreach (var commonRestartParameterKey in commonRestartParameters.Keys)
                    {
                        // Each key is text turned into a number with the Int extension and cast to
                        // TradeType; its value is the serialised login info read by MyReadString.
                        TradeType accountType = (TradeType)(commonRestartParameterKey.Int());
                        HistoryLoginInfo info = new HistoryLoginInfo();
                        info.MyReadString(commonRestartParameters[commonRestartParameterKey]);
                        // Account types missing from AccountDataInfoDic are skipped, and their
                        // saved login info is dropped.
                        if (AccountManager.AccountDataInfoDic.ContainsKey(accountType))
                        {
                            AccountManager.AccountDataInfoDic[accountType].LatestLoginInfo = info;
                        }
                    }

                    // DoRestartLogin is called once, after every known account has its latest
                    // login info set.
                    ZDLoginMenu.DoRestartLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 判断两个窗口是否在同一个panel中
        /// </summary>
        /// <param name="doc1"></param>
        /// <param name="doc2"></param>
        /// <returns></returns>
        public bool isSamePanel(DummyDoc doc1, DummyDoc doc2)
        {
            try
            {
                // The log line reads Text on both docs, so a null argument throws here and the
                // method returns false through the catch.
                GlobalFunctions.logOperation("窗体：" + doc1.Text + "窗体和" + doc2.Text + "窗体是否在同一panal中！" + doc1.IsFloat.ToString() + ";" + doc2.IsFloat.ToString());
                // The docs match only when both are docked in the same Pane or both float in the
                // same FloatPane; one docked and one floating gives false straight away.
                if (doc1.IsFloat == doc2.IsFloat)
                {
                    if ((!doc1.IsFloat && doc1.Pane == doc2.Pane) || (doc1.IsFloat && doc1.FloatPane == doc2.FloatPane))
                    {//在同一panel中
                        return true;
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 根据市场类型切换到行情列表中
        /// 如果linkageFlag为false，则不处理
        /// </summary>
        /// <param name="type">市场类型</param>
        public void activeMarketListWinByStockInfo(int type)
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // The active search form, if there is one, is fetched so that a list form sharing
                // its pane is not brought forward over it.
                DummyDoc toolDoc = null;
                if (GlobalValues.activedSearchFormKey != -1)
                {
                    toolDoc = GlobalFunctions.getFormByFormKey(GlobalValues.activedSearchFormKey) as DummyDoc;
                }
                DummyDoc doc = null;
                // Each market type maps to its own list form, and only if that form is open. A
                // type with no match, or a closed form, leaves doc null and nothing is activated.
                if (type == (int)StockMarketType.FuturesCN && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesCNList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList;
                }
                else if (type == (int)StockMarketType.FuturesAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesList) as FormFuturesList;
                }
                else if (type == (int)StockMarketType.StockCN && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockCNList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockCNList) as FormStockCNList;
                }
                else if (type == (int)StockMarketType.StockHK && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHKList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHKList) as FormStockHKList;
                }
                else if (type == (int)StockMarketType.StockAM && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockAMList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockAMList) as FormStockAMList;
                }
                else if (type == (int)StockMarketType.Strategy && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStrategyList))
                {
                    doc = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStrategyList) as FormStrategyList;
                }
                if (doc != null && !isActived(doc))
                {

                    // A list form in the same pane as the search form is left alone, because a
                    // DockPanel pane shows one content at a time and activating the list would
                    // hide the search form.
                    if (toolDoc != null && isSamePanel(doc, toolDoc))
                    {
                        return;
                    }

                    // Activation is moved to the UI thread when the call comes from another
                    // thread.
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

        public void openKLine()
        {
            try
            {
                // Guying_HTLEFT is the same field that DoSynchro sleeps on.
                OpenKLine(Guying_HTLEFT, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        public void openTicks()
        {
            try
            {
                // Reuses the tick menu click handler with null sender and event args, so that
                // handler has to work without either.
                MenuItem_Tick_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


    }
}
