/*
 * Routes market-list activation, order cancellation and search-window updates from the main form
 * to docked child forms, which are looked up by integer form key through GlobalFunctions and
 * GlobalValues.LoadFormList. ActiveMarketForm picks the market list for a tab type, brings it
 * forward and, for some markets, forwards the clicked data. CancelDiffDirectPaiduiOrder builds a
 * cancel request and hands it to the front-server or strategy sender chosen by the stock's market.
 * The search methods refresh, rebind or retab either the single combined search form or the
 * separate order, pending, fill, hold and account forms, depending on
 * GlobalValues.isUseFormSearchOrderAll. SendInfoToFrom is the shared delivery path and runs each
 * delivery on the UI thread through Invoke.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using FenneLio;
using VelnoVik.search;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
namespace IxviVel
{
    partial class FormMain
    {
        /// <summary>
        /// 打开光标处图表界面
        /// </summary>
        public void ActiveMarketForm(DummyDoc actionDoc/*行情包*/, InfoData dataTab, int selectTabType)
        {
            // When the all-market form is open it handles every tab type, so the data goes to it
            // and no per-market list is touched.
            if (GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_ALL))
            {
                SendInfoToFrom(GlobalValues.FORM_MARKET_ALL, dataTab);
                return;
            }
            // When the self-selected list is the active market form and already holds stocks of
            // the requested tab type, the request is left to that list and nothing else is
            // activated.
            if (GlobalValues.activedMarketFormKey == GlobalValues.FORM_MARKET_SELFSTOCK
                && GlobalValues.activedMarketFormKey == GlobalValues.FORM_MARKET_SELFSTOCK
                && (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_SELFSTOCK) as FormMarketSelfList).ExistedStockTypeByTab(selectTabType))//如果现在已经打开了自选 
            {
                return;
            }
            // Both US futures tab types share one list form; like every matched branch below, this
            // one returns whether or not it activated anything, so later branches never run.
            if ((selectTabType == GlobalValues.TAB_FUTURES || selectTabType == GlobalValues.TAB_FUTURES_MAIN)
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_FUTURES_US))
            {
                FormFuturesList myForm = GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_FUTURES_US) as FormFuturesList;
                // The target is brought forward only when isSamePanel reports that the requesting
                // document and the target form are not the same panel.
                if (!isSamePanel(actionDoc, myForm))
                {
                    // The double-click flag is set before activeWindow runs, so it is already true
                    // while the form is being activated.
                    GlobalValues.currMouseDoubleClickFlag = true;
                    // WindowActived(false) is called only when activeWindow returns true.
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                    // Only the US futures and A-share branches forward dataTab to the list; the
                    // other market branches only activate their form.
                    myForm.SendInfoToFrom(dataTab);
                }
                return;
            }
            // Domestic futures go to their own list form, which is activated but receives no data.
            if (selectTabType == GlobalValues.TAB_FUTURES_CN //期货(交易
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_FUTURES_CN))
            {
                FormFuturesCNList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_FUTURES_CN) as FormFuturesCNList);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                }
                return;
            }
            // The main board, growth board and science board all share the HA list form.
            if (selectTabType == GlobalValues.TAB_STOCK_A//A股主板
                || selectTabType == GlobalValues.TAB_STOCK_B_A//创业板
                || selectTabType == GlobalValues.TAB_STOCK_B_B)//科创板
            {
                // If the HA list is not open, control falls through to the later tab-type checks
                // instead of returning here.
                if (GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_STOCK_HA))
                {
                    // The board is stored in CurrentStockTradeType before the shared list is
                    // activated; for example, TAB_STOCK_B_A sets GEM and TAB_STOCK_B_B sets STAR.
                    if (selectTabType == GlobalValues.TAB_STOCK_A)
                    {
                        GlobalValues.CurrentStockTradeType = GlobalValues.StockTradeType.MB;
                    }
                    else if (selectTabType == GlobalValues.TAB_STOCK_B_A)
                    {
                        GlobalValues.CurrentStockTradeType = GlobalValues.StockTradeType.GEM;
                    }
                    else if (selectTabType == GlobalValues.TAB_STOCK_B_B)
                    {
                        GlobalValues.CurrentStockTradeType = GlobalValues.StockTradeType.STAR;
                    }
                    FormStockHAList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_STOCK_HA) as FormStockHAList);
                    if (!isSamePanel(actionDoc, myForm))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        if (activeWindow(myForm))
                        {
                            myForm.WindowActived(false);
                        }
                        myForm.SendInfoToFrom(dataTab);
                    }
                    return;
                }
            }
            if (selectTabType == GlobalValues.TAB_STOCK_HK && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_STOCK_HK))
            {
                FormStockHKList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_STOCK_HK) as FormStockHKList);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                }
                return;
            }
            if (selectTabType == GlobalValues.TAB_STOCK_CN && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_STOCK_CN))
            {
                FormStockCNList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_STOCK_CN) as FormStockCNList);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                }
                return;
            }
            if (selectTabType == GlobalValues.TAB_HK_FUTURES && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_STOCK_FUTURE))
            {
                FormStockAMList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_STOCK_FUTURE) as FormStockAMList);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        // This branch calls WindowActived with no argument, while the other market
                        // branches pass false.
                        myForm.WindowActived();
                    }
                }
                return;
            }
            if (selectTabType == GlobalValues.TAB_CUSTOM_INDEX && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_STRATEGY))
            {
                FormStrategy3List myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_STRATEGY) as FormStrategy3List);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                }
                return;
            }
            // A tab type that matches no branch, or whose form is not open, leaves the method with
            // no effect.
            if (selectTabType == GlobalValues.TAB_SPOT_GOLD && GlobalFunctions.FormIsExist(GlobalValues.FORM_MARKET_SPOT))
            {
                FormSpotGoldList myForm = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_SPOT) as FormSpotGoldList);
                if (!isSamePanel(actionDoc, myForm))
                {
                    GlobalValues.currMouseDoubleClickFlag = true;
                    if (activeWindow(myForm))
                    {
                        myForm.WindowActived(false);
                    }
                }
                return;
            }
        }
        /// <summary>
        /// 撤掉反向的排队单
        /// </summary>
        /// <param name="weituo"></param>
        public void CancelDiffDirectPaiduiOrder(WeiTuoInfo weituo)
        {
            try
            {
                // A null order, or one whose stock cannot be resolved, ends the call silently.
                if (weituo == null) return;
                StockInfo stock = BusinessFunction.GetStockByWeituo(weituo);
                if (stock == null) return;
                //生成新的委托单信息
                WeiTuoInfo newWt = BusinessFunction.GetDiffDirectPaiduiOrder(weituo, stock);

                // The InfoData is used only to hold the cancel InfoType chosen for the stock's
                // market; that type selects which sender receives newWt.
                InfoData tempInfoData = new InfoData();
                tempInfoData.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stock);
                if (tempInfoData.InfoType == InfoType.Futures_Cancel_Order_Futures)
                {
                    frontServerObj.doCancelOrderFutures(newWt);
                }
                else if (tempInfoData.InfoType == InfoType.Spot_Cancel_Order_Spot)
                {
                    frontServerObj.doCancelOrderSpot(newWt);
                }
                else if (tempInfoData.InfoType == InfoType.StockHK_Cancel_Order_StockHK)
                {
                    // HK orders and StockJT orders both go through doCancelOrderStockHK with 0,
                    // while StockAM orders use the same method with 1.
                    frontServerObj.doCancelOrderStockHK(newWt, 0);
                }
                else if (tempInfoData.InfoType == InfoType.StockHK_Cancel_Order_StockJT)
                {
                    frontServerObj.doCancelOrderStockHK(newWt, 0);
                }
                else if (tempInfoData.InfoType == InfoType.StockCN_Cancel_Order_StockCN)
                {
                    frontServerObj.doCancelOrderStockCN(newWt);
                }
                else if (tempInfoData.InfoType == InfoType.StockHK_Cancel_Order_StockAM)
                {
                    frontServerObj.doCancelOrderStockHK(newWt, 1);
                }
                else if (tempInfoData.InfoType == InfoType.FuturesCN_Cancel_Order_Futures)
                {
                    frontServerObj.doCancelOrderFuturesCN(newWt);
                }
                else if (tempInfoData.InfoType == InfoType.Strategy_Cancel_Order_Strategy)
                {
                    // Strategy orders are cancelled through strategyTriggerLogic instead of
                    // frontServerObj.
                    strategyTriggerLogic.doCancelOrderStrategy(newWt);
                }
                else if (tempInfoData.InfoType == InfoType.StockSGX_Cancel_Order_StockSGX)
                {
                    // An InfoType that matches none of these branches sends no cancel request.
                    frontServerObj.doCancelOrderStockSGXQ(newWt);
                }
            }
            catch (Exception ex)
            {
                // Failures in the lookup or the send are logged and swallowed, so the caller gets
                // no error signal.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开查询界面
        /// </summary>
        /// <param name="type">选中的标签</param>
        private void OpenFormSearchOrderAll(ZDEnumCls.SearchType type)
        {
            try
            {
                // Called from another thread, the method re-enters itself on the UI thread and
                // returns, so the body below only runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        OpenFormSearchOrderAll(type);
                    }));
                    return;
                }
                if (!GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
                {
                    // A new form is wired to Info_InfoHandler before it is registered and shown;
                    // on this path the requested tab type is not sent, so the form opens on its
                    // own default tab.
                    FormSearchOrderAll myForm = new FormSearchOrderAll();
                    myForm.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                    GlobalFunctions.AddForm(myForm);
                    myForm.Show(dockPanel);
                }
                else
                {
                    // Every FormSearchOrderAll in the registry is activated and sent a
                    // SEARCHINTOTAB message that carries the requested type; SendInfoToFrom then
                    // looks up FORM_SEARCHORDERALL by key and does not use the matched instance.
                    foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.LoadFormList)
                    {
                        if (pair.Value is FormSearchOrderAll)
                        {
                            activeWindow(pair.Value as FormSearchOrderAll);

                            InfoData tempInfoData = new InfoData();
                            tempInfoData.InfoType = InfoType.SEARCHINTOTAB;
                            tempInfoData.Info = type;
                            SendInfoToFrom(GlobalValues.FORM_SEARCHORDERALL, tempInfoData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新右半边的明细状态信息
        /// </summary>
        public void SetYinSunConditionRight()
        {
            // On the combined-form path, the call is marshalled only when it comes from another
            // thread.
            if (GlobalValues.isUseFormSearchOrderAll
                       && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL) as FormSearchOrderAll).setYinSunConditionRight();
                    }));
                    return;
                }
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL) as FormSearchOrderAll).setYinSunConditionRight();

            }
            else
            {

                // On the separate-forms path, Invoke is called even on the UI thread, where
                // Control.Invoke runs the delegate directly; the order form and the hold form are
                // each refreshed if they are open.
                if (GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_ORDER))
                {
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_ORDER) as FormSearchOrder).setYinSunConditionRight();
                    }));
                }
                if (GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_HOLD))
                {
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_HOLD) as FormSearchHold).setYinSunConditionRight();
                    }));
                }
            }
        }

        //绑定查询结果
        public void BingdingSearchRslt(ZDEnumCls.SearchType type)
        {
            // Rebinding touches controls, so calls from other threads are re-run on the UI thread
            // first.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    BingdingSearchRslt(type);
                }));
                return;
            }
            // The combined form rebinds all of its data whatever the type; otherwise only the
            // separate form that matches the type is rebound, and nothing happens if that form is
            // closed.
            if (GlobalValues.isUseFormSearchOrderAll
                    && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL) as FormSearchOrderAll).bindData();
                return;
            }
            //委托
            if (type == ZDEnumCls.SearchType.WEITUO
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_ORDER))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_ORDER) as FormSearchOrder).bindData();
            }
            //挂单
            else if (type == ZDEnumCls.SearchType.GUADAN
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_GUADAN))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_GUADAN) as FormSearchGuaDan).bindData();
            }
            //成交
            else if (type == ZDEnumCls.SearchType.CHENGJIAO
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_FILL))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_FILL) as FormSearchFill).bindData();
            }
            //现持仓
            else if (type == ZDEnumCls.SearchType.HOLD
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_HOLD))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_HOLD) as FormSearchHold).bindData();
            }
            //资金账户
            else if (type == ZDEnumCls.SearchType.ACCOUNT
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_ACCOUNT))
            {
                (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_ACCOUNT) as FormSearchAccount).bindData();
            }
        }
        //获取当前查询界面标签
        private int GetActiveSearchWinTabType(int actionFormKey)
        {
            // 0 is returned when the key matches no branch or its form is not open, so callers
            // cannot tell that from a form whose selected tab really is 0.
            int tabIndex = 0;
            if (actionFormKey == GlobalValues.FORM_SEARCH_ORDER
                       && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_ORDER))
            {
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_ORDER) as FormSearchOrder).getSelectTabType();
            }
            else if (actionFormKey == GlobalValues.FORM_SEARCH_GUADAN
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_GUADAN))
            {
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_GUADAN) as FormSearchGuaDan).getSelectTabType();
            }
            else if (actionFormKey == GlobalValues.FORM_SEARCH_FILL
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_FILL))
            {
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_FILL) as FormSearchFill).getSelectTabType();
            }
            else if (actionFormKey == GlobalValues.FORM_SEARCH_HOLD
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_HOLD))
            {
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_HOLD) as FormSearchHold).getSelectTabType();
            }
            else if (actionFormKey == GlobalValues.FORM_SEARCH_ACCOUNT
                && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCH_ACCOUNT))
            {
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCH_ACCOUNT) as FormSearchAccount).getSelectTabType();
            }
            else if (actionFormKey == GlobalValues.FORM_SEARCHORDERALL
               && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
            {
                // The combined form reports its tab through GetSelectTab, unlike the
                // getSelectTabType used by the separate forms.
                tabIndex = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL) as FormSearchOrderAll).GetSelectTab();
            }
            return tabIndex;
        }
        //设置查询界面标签
        private void SetSearchWinTab(int formKey, int type)
        {
            // Only the order-search key has any effect; any other form key is ignored.
            if (formKey == GlobalValues.FORM_SEARCH_ORDER)
            {
                // With the combined form in use and open, it receives the tab change; otherwise
                // the separate order form, if open, receives it and the market display is not
                // changed.
                if (GlobalValues.isUseFormSearchOrderAll
                    && GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
                {
                    (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL) as FormSearchOrderAll).setSelectTabByType(type);

                    // When the self-selected list is the active market form and already contains
                    // the tab type (checked on the all-market form when isUseFormMarketAll is
                    // set), the method returns before switching the market display.
                    if (GlobalValues.activedMarketFormKey == GlobalValues.FORM_MARKET_SELFSTOCK)
                    {
                        int tabType = type;
                        bool contained = false;
                        if (GlobalValues.activedMarketFormKey == GlobalValues.FORM_MARKET_SELFSTOCK)
                        {
                            if (GlobalValues.isUseFormMarketAll)
                            {
                                contained = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_ALL) as FormAllMarket).ExistedStockTypeByTab(tabType);
                            }
                            else
                            {
                                contained = (GlobalFunctions.getFormByFormKey(GlobalValues.FORM_MARKET_SELFSTOCK) as FormMarketSelfList).ExistedStockTypeByTab(tabType);//如果现在已经打开了自选 且只是股票
                            }
                            if (contained)
                            {
                                return;
                            }
                        }
                    }

                    // Only tab types 0, 2, 4 and 7 switch the displayed market form; any other
                    // value changes only the search tab.
                    if (type == 0) //A股
                    {
                        changeActionFormDisplay(1, GlobalValues.FORM_MARKET_STOCK_HA);
                    }
                    else if (type == 2)//期货
                    {
                        changeActionFormDisplay(1, GlobalValues.FORM_MARKET_FUTURES_US);
                    }
                    else if (type == 4)//内盘期货
                    {
                        changeActionFormDisplay(1, GlobalValues.FORM_MARKET_FUTURES_CN);
                    }
                    else if (type == 7)//现货黄金
                    {
                        changeActionFormDisplay(1, GlobalValues.FORM_MARKET_SPOT);
                    }
                }
                else if (GlobalFunctions.FormIsExist(formKey))
                {
                    (GlobalFunctions.getFormByFormKey(formKey) as FormSearchOrder).setSelectTabByType(type);
                }

            }
        }

        /// <summary>
        /// Delivers data to the form registered under formKey; Invoke blocks the calling thread
        /// until the form has handled it, so a caller that holds something the UI thread waits on
        /// can deadlock.
        /// </summary>
        public void SendInfoToFrom(int formKey, InfoData data)
        {
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                // When the combined search form is in use, messages meant for the five separate
                // search forms are redirected to it; if it is not open, delivery falls through to
                // the key that was asked for.
                if (formKey == GlobalValues.FORM_SEARCH_ORDER
                    || formKey == GlobalValues.FORM_SEARCH_GUADAN
                    || formKey == GlobalValues.FORM_SEARCH_FILL
                    || formKey == GlobalValues.FORM_SEARCH_HOLD
                    || formKey == GlobalValues.FORM_SEARCH_ACCOUNT)
                {
                    if (GlobalFunctions.FormIsExist(GlobalValues.FORM_SEARCHORDERALL))
                    {
                        Invoke(new Action(() =>
                        {
                            GlobalFunctions.getFormByFormKey(GlobalValues.FORM_SEARCHORDERALL).SendInfoToFrom(data);
                        }));
                        return;
                    }
                }
            }
            // A key with no open form drops the data silently.
            if (GlobalFunctions.FormIsExist(formKey))
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.getFormByFormKey(formKey).SendInfoToFrom(data);
                }));

            }
        }
    }
}
