/*
 * Routes requests from the main docking window to child forms, which are looked up by integer key
 * in a global form registry. ActiveMarketForm hands a market selection to the all-market form if
 * it is open. Otherwise it finds the market list form that matches the tab type and brings it
 * forward. CancelDiffDirectPaiduiOrder picks a cancel routine from the order's stock. The
 * search-window methods prefer the combined FormSearchOrderAll when
 * GlobalValues.isUseFormSearchOrderAll is set and that form exists, and otherwise fall back to the
 * separate search forms. Work that touches forms is moved onto the UI thread with Invoke, and
 * SendInfoToFrom is the shared path for delivering an InfoData to a form.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using BaseLib;
using BaseLib.Bean;
using FenneLio;
using VelnoVik.search;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region 界面显示与隐藏

        //激活行情窗口
        public void ActiveMarketForm(DummyDoc actionDoc, InfoData dataTab, int selectTabType) {
            // When the all-market form is registered, the whole request goes to it, and actionDoc
            // and selectTabType are not used. No per-market list form is touched in that case.
            if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormAllMarket))
            {
                SendInfoToFrom((int)GlobalFormIDDefine.FormAllMarket, dataTab);
            }
            else
            {
                // The self-selected list is the active market form and already shows the tab's
                // stock type, so nothing more is done.
                if (GlobalValues.activedMarketFormKey == (int)GlobalFormIDDefine.FormMarketSelfList && GlobalValues.activedMarketFormKey == (int)GlobalFormIDDefine.FormMarketSelfList && (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).ExistedStockTypeByTab(selectTabType))
                {
                    return;
                }
                // Futures "all" and "main" tabs share one futures list form. If that form is not
                // open, control falls through the later checks, none of which match a futures
                // type, so the call ends without doing anything.
                if (selectTabType == ((int)StockMarketType.FuturesAll) || selectTabType == ((int)StockMarketType.FuturesMain))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesList))
                    {
                        FenneLio.FormFuturesList formFL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesList) as FenneLio.FormFuturesList;
                        // If isSamePanel reports that the caller's document and the list share a
                        // panel, the list is neither activated nor sent data. The method returns
                        // in either case.
                        if (!isSamePanel(actionDoc, formFL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            // WindowActived(false) runs only when activeWindow returns true. The
                            // data is forwarded even when activation fails.
                            if (activeWindow(formFL))
                            {
                                formFL.WindowActived(false);
                            }
                            formFL.SendInfoToFrom(dataTab);
                        }
                        return;
                    }
                }
                else if (selectTabType == ((int)StockMarketType.FuturesCN))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormFuturesCNList))
                    {
                        FormFuturesCNList formFCL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormFuturesCNList) as FormFuturesCNList;
                        // Unlike the futures branch, this one only activates the China futures
                        // list and forwards no dataTab.
                        if (!isSamePanel(actionDoc, formFCL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formFCL))
                            {
                                formFCL.WindowActived(false);
                            }
                        }
                        return;
                    }
                    
                }
                // HK, AM and HA-constituent tabs first go to the combined HA list. When it is
                // absent, HK and AM fall through to their own list forms below, but HA-constituent
                // has no fallback and ends with no action.
                if (selectTabType == ((int)StockMarketType.StockHK) || selectTabType == ((int)StockMarketType.StockAM)
                    || selectTabType == ((int)StockMarketType.StockHAConstituent))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHAList))
                    {
                        // The tab chooses the global trade type before the list is looked up:
                        // StockHK gives 0, StockAM gives 1, and StockHAConstituent gives 2. For
                        // example, an AM tab sets CurrentStockTradeType to 1 and then shows the HA
                        // list.
                        if (selectTabType == ((int)StockMarketType.StockHK))
                        {
                            GlobalValues.CurrentStockTradeType = 0;
                        }
                        else if (selectTabType == ((int)StockMarketType.StockAM))
                        {
                            GlobalValues.CurrentStockTradeType = 1;
                        }
                        else if (selectTabType == ((int)StockMarketType.StockHAConstituent))
                        {
                            GlobalValues.CurrentStockTradeType = 2;
                        }
                        FormStockHAList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHAList) as FormStockHAList;
                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                formSL.WindowActived(false);
                            }
                            formSL.SendInfoToFrom(dataTab);
                        }
                        return;
                    }
                    
                }
                // This is reached only when the tab was not handled above, which includes HK or AM
                // with no HA list open.
                if (selectTabType == ((int)StockMarketType.StockHK))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockHKList))
                    {
                        FormStockHKList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockHKList) as FormStockHKList;
                        
                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                formSL.WindowActived(false);
                            }
                        }
                        return;
                    }
                    
                }
                else if (selectTabType == ((int)StockMarketType.StockCN))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockCNList))
                    {
                        FormStockCNList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockCNList) as FormStockCNList;
                        
                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                formSL.WindowActived(false);
                            }
                        }
                        return;
                    }
                    
                }
                else if (selectTabType == ((int)StockMarketType.StockAM))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStockAMList))
                    {
                        FormStockAMList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStockAMList) as FormStockAMList;
                        
                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                // This AM branch calls WindowActived with no argument, where the
                                // other branches pass false.
                                formSL.WindowActived();
                            }
                        }
                        return;
                    }
                    
                }
                else if (selectTabType == ((int)StockMarketType.Strategy))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormStrategyList))
                    {
                        FormStrategyList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormStrategyList) as FormStrategyList;

                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                formSL.WindowActived(false);
                            }
                        }
                        return;
                    }
                    
                }
                else if (selectTabType == ((int)StockMarketType.SpotGold))
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSpotGoldList))
                    {
                        FormSpotGoldList formSL = GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSpotGoldList) as FormSpotGoldList;

                        if (!isSamePanel(actionDoc, formSL))
                        {
                            GlobalValues.currMouseDoubleClickFlag = true;
                            if (activeWindow(formSL))
                            {
                                formSL.WindowActived(false);
                            }
                        }
                        return;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Looks up the order's stock and then its difference order. The cancel routine is chosen
        /// from the cancel info type that BusinessFunction gives for that stock. A null order or
        /// unknown stock returns quietly. An info type that matches no branch sends nothing. Any
        /// exception is logged and swallowed, so callers never see a failure.
        /// </summary>
        public void CancelDiffDirectPaiduiOrder(WeiTuoInfo weituo)
        {
            try
            {
                //不存在的单子
                if (weituo == null) { return; }
                //取股票
                StockInfo si = BusinessFunction.GetStockByWeituo(weituo);
                if (si == null) { return; }
                //取到差额单
                WeiTuoInfo diffWenTuo = BusinessFunction.GetDiffDirectPaiduiOrder(weituo, si);
                // This InfoData only carries the chosen info type for the branches below and is
                // never sent to a form.
                InfoData data = new InfoData();
                data.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(si);
                if (data.InfoType == InfoType.OrderList_Send_CancelInfoFutures)
                {
                    frontServerObj.doCancelOrderFutures(diffWenTuo);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoSpot)
                {
                    frontServerObj.doCancelOrderSpot(diffWenTuo);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockHK)
                {
                    // Generic stock orders and HK orders are cancelled through the same call with
                    // 0. The AM branch below uses that call with 1.
                    frontServerObj.doCancelOrderStockHK(diffWenTuo, 0);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStock)
                {
                    frontServerObj.doCancelOrderStockHK(diffWenTuo, 0);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockCN)
                {
                    frontServerObj.doCancelOrderStockCN(diffWenTuo);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStockAM)
                {
                    frontServerObj.doCancelOrderStockHK(diffWenTuo, 1);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoFuturesCN)
                {
                    frontServerObj.doCancelOrderFuturesCN(diffWenTuo);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoStrategy)
                {
                    // Strategy orders are cancelled through strategyTriggerLogic rather than
                    // frontServerObj.
                    strategyTriggerLogic.doCancelOrderStrategy(diffWenTuo);
                }
                else if (data.InfoType == InfoType.OrderList_Send_CancelInfoSGXQ)
                {
                    frontServerObj.doCancelOrderStockSGXQ(diffWenTuo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread. If the combined
        /// search form is not registered, a new one is created, its InfoHandler is wired to
        /// Info_InfoHandler, it is registered and it is docked into dockPanel. A newly created form
        /// does not receive the requested search type.
        /// </summary>
        private void OpenFormSearchOrderAll(BaseLib.DraraVio.ZDEnumCls.SearchType type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        OpenFormSearchOrderAll(type);
                    }));
                }
                else
                {
                    if (!GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
                    {
                        FormSearchOrderAll formSOA = new FormSearchOrderAll();
                        formSOA.InfoHandler += new InfoEvent.InfoEventHander(Info_InfoHandler);
                        // The form is registered before Show docks it.
                        GlobalFunctions.AddForm(formSOA);
                        formSOA.Show(dockPanel);
                    }
                    else
                    {
                        // Every registered FormSearchOrderAll is activated. For each match, a
                        // Common_ActiveForm message is sent through SendInfoToFrom by form key,
                        // which delivers it to the form registered under that key.
                        foreach (KeyValuePair<int, FormInterface> kv in GlobalValues.LoadFormList)
                        {
                            if (kv.Value is FormSearchOrderAll)
                            {
                                activeWindow(kv.Value as FormSearchOrderAll);
                                InfoData data8 = new InfoData();
                                data8.InfoType = InfoType.Common_ActiveForm;
                                // Info carries the requested search type to the form being
                                // activated.
                                data8.Info = type;
                                SendInfoToFrom((int)GlobalFormIDDefine.FormSearchOrderAll, data8);
                            }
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
        /// Calls setYinSunConditionRight on the combined search form when that form is enabled and
        /// open. Otherwise it calls it on each of FormSearchOrder and FormSearchHold that is open.
        /// </summary>
        public void SetYinSunConditionRight()
        {
            if (GlobalValues.isUseFormSearchOrderAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).setYinSunConditionRight();
                    }));
                    // The combined-form update has been dispatched through Invoke, so the direct
                    // call below must not run as well.
                    return;
                }
                else
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).setYinSunConditionRight();
                }
            }
            else
            {
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrder))
                {
                    // This fallback path always uses Invoke. Control.Invoke runs the delegate
                    // directly when it is already on the UI thread, so this path works from any
                    // thread.
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as FormSearchOrder).setYinSunConditionRight();
                    }));
                }
                if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchHold))
                {
                    this.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchHold) as FormSearchHold).setYinSunConditionRight();
                    }));
                }
            }
        }
        /// <summary>
        /// Rebinds the data of one search window on the UI thread. The combined form, when enabled
        /// and open, takes precedence whatever the type is. Otherwise the type picks a single form:
        /// Weituo uses FormSearchOrder, Filled uses FormSearchGuaDan, cancelOrder uses
        /// FormSearchFill, Hold uses FormSearchHold, and Account uses FormSearchAccount. If the
        /// chosen form is not open, nothing is rebound.
        /// </summary>
        public void BingdingSearchRslt(BaseLib.DraraVio.ZDEnumCls.SearchType type)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    BingdingSearchRslt(type);
                }));
                // Without this return, the caller's thread would go on to touch the forms after
                // the UI-thread call had already done the work.
                return;
            }
            if ((GlobalValues.isUseFormSearchOrderAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll)))
            {
                (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).bindData();
            }
            else if (type == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrder))
            {
                (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as FormSearchOrder).bindData();
            }
            else if (type == BaseLib.DraraVio.ZDEnumCls.SearchType.Filled && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchGuaDan))
            {
                (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchGuaDan) as FormSearchGuaDan).bindData();
            }
            else if (type == BaseLib.DraraVio.ZDEnumCls.SearchType.cancelOrder && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFill))
            {
                (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchFill) as FormSearchFill).bindData();
            }
            else if (type == BaseLib.DraraVio.ZDEnumCls.SearchType.Hold && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchHold))
            {
                (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchHold) as FormSearchHold).bindData();
            }
            else if (type == BaseLib.DraraVio.ZDEnumCls.SearchType.Account && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchAccount))
            {
                (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchAccount) as FormSearchAccount).bindData();
            }
        }

        /// <summary>
        /// Returns the selected tab type of the search form named by actionFormKey. The form is
        /// read only if it is open. An unknown key or a closed form gives 0.
        /// </summary>
        private int GetActiveSearchWinTabType(int actionFormKey)
        {
            int selTabType = 0;
            if (actionFormKey == (int)GlobalFormIDDefine.FormSearchOrder && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrder))
            {
                selTabType = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrder) as FormSearchOrder).getSelectTabType();
            }
            else if (actionFormKey == (int)GlobalFormIDDefine.FormSearchGuaDan && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchGuaDan))
            {
                selTabType = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchGuaDan) as FormSearchGuaDan).getSelectTabType();
            }
            else if (actionFormKey == GlobalFormIDDefine.FormSearchFill && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFill))
            {
                selTabType = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchFill) as FormSearchFill).getSelectTabType();
            }
            else if (actionFormKey == (int)GlobalFormIDDefine.FormSearchHold && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchHold))
            {
                selTabType = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchHold) as FormSearchHold).getSelectTabType();
            }
            else if (actionFormKey == (int)GlobalFormIDDefine.FormSearchAccount && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchAccount))
            {
                selTabType = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchAccount) as FormSearchAccount).getSelectTabType();
            }
            else if (actionFormKey == (int)GlobalFormIDDefine.FormSearchOrderAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
            {
                // The combined form reports its tab through GetSelectTab, not getSelectTabType.
                selTabType = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).GetSelectTab();
            }
            return selTabType;
        }
        /// <summary>
        /// Acts only on the FormSearchOrder key, and any other key is ignored. With the combined
        /// form enabled and open, it selects the tab there and may then show the matching market
        /// list. Without the combined form, it only selects the tab on FormSearchOrder if that form
        /// is open, and it does not change any market window.
        /// </summary>
        private void SetSearchWinTab(int formKey, int type)
        {
            if (formKey == (int)GlobalFormIDDefine.FormSearchOrder)
            {
                if (GlobalValues.isUseFormSearchOrderAll && GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
                {
                    (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll) as FormSearchOrderAll).setSelectTabByType(type);
                    // The self-selected list is the active market form. If the market view already
                    // contains this stock type, the method stops before any list form is shown.
                    // The all-market form is checked when isUseFormMarketAll is set, and the self
                    // list otherwise.
                    if (GlobalValues.activedMarketFormKey == (int)GlobalFormIDDefine.FormMarketSelfList)
                    {
                        int selectTabType = type;
                        bool rst = false;
                        if (GlobalValues.activedMarketFormKey == (int)GlobalFormIDDefine.FormMarketSelfList)
                        {
                            if (GlobalValues.isUseFormMarketAll)
                            {
                                rst = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormAllMarket) as FormAllMarket).ExistedStockTypeByTab(selectTabType);
                            }
                            else
                            {
                                rst = (GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormMarketSelfList) as FormMarketSelfList).ExistedStockTypeByTab(selectTabType);
                            }
                            if (rst)
                            {
                                return;
                            }
                        }
                    }
                    // Only four tab types bring a market list forward, with
                    // changeActionFormDisplay(1, key). For example, a FuturesCN tab shows
                    // FormFuturesCNList. Any other type, such as StockHK, selects the tab only.
                    if (type == ((int)StockMarketType.StockHA))
                    {
                        changeActionFormDisplay(1, (int)GlobalFormIDDefine.FormStockHAList);
                    }
                    else if (type == ((int)StockMarketType.FuturesMain))
                    {
                        changeActionFormDisplay(1, (int)GlobalFormIDDefine.FormFuturesList);
                    }
                    else if (type == ((int)StockMarketType.FuturesCN))
                    {
                        changeActionFormDisplay(1, (int)GlobalFormIDDefine.FormFuturesCNList);
                    }
                    else if (type == ((int)StockMarketType.SpotGold))
                    {
                        changeActionFormDisplay(1, (int)GlobalFormIDDefine.FormSpotGoldList);
                    }
                }
                else if (GlobalFunctions.FormIsExist(formKey))
                {
                    (GlobalFunctions.getFormByFormKey(formKey) as FormSearchOrder).setSelectTabByType(type);
                }

            }
        }
        /// <summary>
        /// Delivers data to the form registered under formKey on the UI thread, and waits through
        /// Invoke until it has run. When the combined search form is enabled and open, messages for
        /// any of the five separate search keys go to it instead. For example, a message for
        /// FormSearchHold reaches FormSearchOrderAll, not FormSearchHold, even if FormSearchHold is
        /// open.
        /// </summary>
        public void SendInfoToFrom(int formKey, InfoData data)
        {
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                if (formKey == (int)GlobalFormIDDefine.FormSearchOrder || formKey == (int)GlobalFormIDDefine.FormSearchGuaDan || formKey == GlobalFormIDDefine.FormSearchFill
                    || formKey == (int)GlobalFormIDDefine.FormSearchHold || formKey == (int)GlobalFormIDDefine.FormSearchAccount)
                {
                    if (GlobalFunctions.FormIsExist((int)GlobalFormIDDefine.FormSearchOrderAll))
                    {
                        Invoke(new Action(() =>
                        {
                            // The form is looked up inside the delegate, so the lookup happens on
                            // the UI thread when the delegate runs.
                            GlobalFunctions.getFormByFormKey((int)GlobalFormIDDefine.FormSearchOrderAll).SendInfoToFrom(data);
                        }));
                        // Returning here stops the message from also reaching the separate search
                        // form.
                        return;
                    }
                }
            }
            // A key with no registered form drops the message silently. The same happens with a
            // separate search key when the combined form is enabled but not open, unless that
            // separate form is itself registered.
            if (GlobalFunctions.FormIsExist(formKey))
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.getFormByFormKey(formKey).SendInfoToFrom(data);
                }));
            }
        }
        #endregion
    }
}
