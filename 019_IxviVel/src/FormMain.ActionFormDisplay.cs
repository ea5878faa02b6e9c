/*
 * Keeps the main form's docked panels in step with a view the user picks, and queues sync messages
 * for a waiting thread. changeActionFormDisplay sets the search combo from a tab type, finds the
 * chosen panel and raises trade forms by action type and trade mode. It then refreshes lightning
 * order forms, sets the colour mode and left menu, pauses, and activates the chosen panel last.
 * onChangingActionFormDisplay and the global startReceiveMarketDataFlag are shared between calls
 * and restored on exit. AddSynchroInfo only pushes onto SynchroInfoQueue and sets waitHandle;
 * whatever waits on that handle does the work.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Concurrent;
using System.Threading;


namespace IxviVel
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Syncs the docked panels after the user picks a view. For actionType 1 the trade forms
        /// are chosen by actionFormKey; for 2 and 3 a market form is activated first and the trade
        /// forms are chosen by searchTabType. useNewTradeFlag picks between two sets of trade form
        /// classes. Except for a nested call turned away by the guard, always ends with
        /// onChangingActionFormDisplay false and startReceiveMarketDataFlag true, through the finally block.
        /// </summary>
        public void changeActionFormDisplay(int actionType, int actionFormKey)
        {
            // Every exit path, including the early returns, runs the finally block. So the guard
            // flag and the market-data flag are restored even when no panel is found, unless this
            // is a nested call turned away by the guard.
            bool nestedCall = false;
            // The try spans the whole sync, so an exception from any form call stops it at that
            // point. The later steps, such as the lightning order refresh, the colour mode, the
            // pause and the final activation of the chosen panel, are skipped for that call, while
            // the catch and finally blocks still run.
            try
            {
                // No sync while data is loading or a self market is selected. This return runs
                // before the guard flag is set, but the finally block still sets
                // startReceiveMarketDataFlag to true.
                if (BaseLib.GlobalValues.IsLoadingDataFlag || BaseLib.GlobalValues.IsSelfMarketSelectedFlag)
                {
                    return;
                }

                // Re-entrancy guard. Activating windows below can raise events that call back into
                // this method, and a nested call returns here instead of starting a second sync.
                if (onChangingActionFormDisplay)
                {
                    // Without this mark, the nested call's finally block would clear
                    // onChangingActionFormDisplay and turn market data back on while the outer
                    // call is still switching panels. Any later nested call in the same sync would
                    // then no longer be turned away.
                    nestedCall = true;
                    return;
                }

                // Set only after both early checks pass. From here until it is cleared near the
                // end, including during the pause, every nested call stops at the guard above.
                onChangingActionFormDisplay = true;
                // Market data is not received while the panels are switched. The finally block
                // turns it back on on every path.
                BaseLib.GlobalValues.startReceiveMarketDataFlag = false;

                BaseLib.InfoData arrangeInfoData = new BaseLib.InfoData();
                arrangeInfoData.InfoType = BaseLib.InfoType.Common_ActiveForm;
                arrangeInfoData.Info = actionFormKey;

                BaseLib.InfoData actionSearchFormInfoData = new BaseLib.InfoData();
                actionSearchFormInfoData.InfoType = BaseLib.InfoType.Common_ActiveSearchTab;

                // The tab type drives both the search combo choice and which trade forms are
                // raised for actionType 2 and 3.
                int searchTabType = this.getSearchTabType(actionType, actionFormKey);

                // The same InfoData carries the tab type to ActiveMarketForm and
                // changeActionSearchFormTab.
                actionSearchFormInfoData.Info = searchTabType;

                // Maps tab type to combo value: 1→"1", 2 and 9→"3", 3→"4", 4→"5", 5→"2", 7→"6",
                // 8→"7". For 6 or any other value the combo is left as it is. For example, tab
                // type 5 selects "2".
                if (searchTabType == 1)
                {
                    this.selectSearchComboxTypeByTypeValue("1");
                }
                else if ((searchTabType == 2) || (searchTabType == 9))
                {
                    this.selectSearchComboxTypeByTypeValue("3");
                }
                else if (searchTabType == 3)
                {
                    this.selectSearchComboxTypeByTypeValue("4");
                }
                else if (searchTabType == 4)
                {
                    this.selectSearchComboxTypeByTypeValue("5");
                }
                else if (searchTabType == 5)
                {
                    this.selectSearchComboxTypeByTypeValue("2");
                }
                else if (searchTabType == 7)
                {
                    this.selectSearchComboxTypeByTypeValue("6");
                }
                else if (searchTabType == 8)
                {
                    this.selectSearchComboxTypeByTypeValue("7");
                }


                // The combo is already switched before this lookup, so a missing panel still
                // leaves the new search type selected.
                BaseLib.DummyDoc currentDockContent = this.getDummyDocByFormKey(actionFormKey);

                // A null panel ends the call here; the finally block still clears the guard and
                // resumes market data.
                if (currentDockContent == null)//若当前的对象不存在，直接返回
                {
                    return;
                }

                // The log entry is written only after a panel was found, so a call that ended at
                // the null check leaves no operation record. The panel's Text names the view in
                // the message.
                BaseLib.GlobalFunctions.logOperation("点击：" + currentDockContent.Text + "窗体做窗体同步！");

                // actionType 1 is a trade view: the trade form paired with actionFormKey is
                // brought forward, then ActiveTradeWin and the search tab follow.
                if (actionType == 1)
                {
                    // New-trade mode has one trade form per market, raised only when activeWindow
                    // reports success.
                    if (BaseLib.GlobalValues.useNewTradeFlag)
                    {
                        // In new-trade mode each view key maps to one trade form: 2000→1003,
                        // 2012→1015, 2001→1002, 2002→1010, 2011→1016, 2013→1031. Any other key,
                        // for example 2022 or 2026, raises no trade form here, but ActiveTradeWin
                        // and the search tab change below still run.
                        if (actionFormKey == 2000)
                        {
                            // The trade form is looked up only when FormIsExist reports it. In
                            // this mode a missing trade form is not opened, so the sync skips it.
                            if (BaseLib.GlobalFunctions.FormIsExist(1003))
                            {
                                // The as cast yields null rather than throwing if the form stored
                                // under key 1003 is of another class. Every branch below repeats
                                // this lookup-and-cast pattern with its own key and class.
                                VelnoVik.FormTradeFutures formItm = BaseLib.GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures;
                                // A trade form docked in the same panel as the chosen view is not
                                // re-activated, so the view the user picked stays in front.
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    // activeWindow is reached only when isSamePanel returns false,
                                    // so a form docked with the chosen view gets no activation
                                    // call at all, not even one that fails.
                                    if (this.activeWindow(formItm))
                                    {
                                        // All new-mode trade forms are called with no argument.
                                        // Several old-mode forms below, such as the futures and
                                        // stock pairs, are called with false.
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2012)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1015))
                            {
                                VelnoVik.FormTradeFuturesCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2001)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1002))
                            {
                                VelnoVik.FormTradeStockHK formItm = BaseLib.GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2002)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1010))
                            {
                                VelnoVik.FormTradeStockCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2011)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1016))
                            {
                                VelnoVik.FormTradeStockAM formItm = BaseLib.GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2013)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1031))
                            {
                                // The strategy view uses form 1031 in new-trade mode and form 1032
                                // in old-trade mode. The same pairing holds for tab type 6 under
                                // actionType 2 and 3.
                                VelnoVik.FormTradeStrategy formItm = BaseLib.GlobalFunctions.getFormByFormKey(1031) as VelnoVik.FormTradeStrategy;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        // In old-trade mode the futures view tries both form 1020 and form 1045,
                        // in that order. Each is decided on its own, so one, both or neither may
                        // be raised, and the outcome for 1020 has no effect on 1045.
                        if (actionFormKey == 2000)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1020))
                            {
                                VelnoVik.FormTradeFuturesOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld;
                                // activeWindow is called first. When it returns false, the form is
                                // still raised if a different trade form is recorded as active in
                                // activedTradeFormKey. The form currently recorded as active is
                                // not raised again unless activeWindow succeeds.
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1020))
                                {
                                    // Worked case: activeWindow returns false and
                                    // activedTradeFormKey is 1045, so 1045 != 1020 holds and the
                                    // form is raised; with activedTradeFormKey 1020 the form is
                                    // left down. Because || short-circuits, activedTradeFormKey is
                                    // read only after activeWindow has returned false.
                                    formItm.WindowActived(false);
                                }
                            }

                            if (BaseLib.GlobalFunctions.FormIsExist(1045))
                            {
                                VelnoVik.FormTradeFuturesNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesNew.FORM_KEY) as VelnoVik.FormTradeFuturesNew;
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1045))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                        }
                        else if (actionFormKey == 2012)
                        {
                            // CurrentTradeModel 1 uses the Old form class; any other value uses
                            // the New one.
                            if (BaseLib.GlobalValues.CurrentTradeModel == 1)
                            {
                                // Exactly one CN futures form is tried for view 2012, chosen by
                                // CurrentTradeModel. View 2000, by contrast, tries both futures
                                // forms whatever the model is.
                                if (BaseLib.GlobalFunctions.FormIsExist(1021))
                                {
                                    VelnoVik.FormTradeFuturesCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld;

                                    if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1021))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                            else
                            {
                                // Any CurrentTradeModel other than 1 reaches this branch, so form
                                // 1051 is the one tried for values such as 0 or 2.
                                if (BaseLib.GlobalFunctions.FormIsExist(1051))
                                {
                                    VelnoVik.FormTradeFuturesCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNNew.FORM_KEY) as VelnoVik.FormTradeFuturesCNNew;

                                    if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1051))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }


                        }
                        else if (actionFormKey == 2022)
                        {
                            // View 2022 tries the New stock form 1044 before the Old form 1046,
                            // the reverse of view 2000, where the Old futures form 1020 comes
                            // first. Both stock forms are called with false.
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1044))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1046))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                        }
                        else if (actionFormKey == 2002)
                        {
                            // The CN stock view tries both forms, Old 1023 then New 1047, and
                            // calls each with no argument. The nested ifs for 1023 give the same
                            // result as the single combined condition used for 1047.
                            if (BaseLib.GlobalFunctions.FormIsExist(1023))
                            {
                                VelnoVik.FormTradeStockCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    // Same rule as the combined checks: skip the same panel, then
                                    // raise the form if activation succeeds or another trade form
                                    // is recorded as active.
                                    if ((this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1023))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1047))
                            {
                                VelnoVik.FormTradeStockCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(1047) as VelnoVik.FormTradeStockCNNew;
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1047))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (actionFormKey == 2013)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1032))
                            {
                                VelnoVik.FormTradeStrategyOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1032) as VelnoVik.FormTradeStrategyOld;
                                // Unlike the other old-mode branches, the strategy form is raised
                                // only when activeWindow succeeds; activedTradeFormKey is not
                                // consulted.
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                            }
                        }
                        else if (actionFormKey == 2026)
                        {
                            // Spot gold is the only market whose form is opened when absent. The
                            // other markets do nothing if their form does not exist.
                            if (BaseLib.GlobalValues.CurrentTradeModel == 1)
                            {
                                // Model 1 maps to form 1054 and any other model to form 1055, so
                                // only one spot gold form is handled per call.
                                if (BaseLib.GlobalFunctions.FormIsExist(1054))
                                {
                                    VelnoVik.FormTradeSpotGoldOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldOld.FORM_KEY) as VelnoVik.FormTradeSpotGoldOld;
                                    if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1054))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    // In this call, isSamePanel, activeWindow and WindowActived
                                    // are applied only to a spot gold form that already existed.
                                    // When OpenTradeSpotGoldOld runs instead, none of them is
                                    // called for the new form here.
                                    OpenTradeSpotGoldOld();
                                }
                            }
                            else
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(1055))
                                {
                                    VelnoVik.FormTradeSpotGoldNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldNew.FORM_KEY) as VelnoVik.FormTradeSpotGoldNew;
                                    if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1055))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    // The same rule holds for models other than 1:
                                    // OpenTradeSpotGoldNew runs only when form 1055 does not
                                    // exist.
                                    OpenTradeSpotGoldNew();
                                }
                            }

                        }
                    }

                    // ActiveTradeWin takes the form key here but the tab type for actionType 3.
                    // Both are called only after the individual forms have been raised.
                    this.ActiveTradeWin(actionFormKey);
                    // Only actionTypes 1 and 2 call changeActionSearchFormTab; actionType 3 passes
                    // the tab InfoData to ActiveMarketForm alone.
                    this.changeActionSearchFormTab(actionFormKey, actionSearchFormInfoData);
                }
                else if (actionType == 2)
                {
                    // The market form is activated before any trade form, so the trade forms are
                    // raised on top of the market view.
                    this.ActiveMarketForm(currentDockContent, actionSearchFormInfoData, searchTabType);

                    // In new-trade mode, each form is raised only if it is outside the current
                    // panel and activeWindow succeeds. Tab types 7, 8 and 9 raise nothing here.
                    if (BaseLib.GlobalValues.useNewTradeFlag)
                    {
                        // These are the same forms as new-mode actionType 1, but chosen by tab
                        // type rather than view key: 2→1003, 4→1015, 1→1002, 3→1010, 5→1016,
                        // 6→1031. For example, a view that maps to tab type 5 raises form 1016.
                        if (searchTabType == 2)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1003))
                            {
                                VelnoVik.FormTradeFutures formItm = BaseLib.GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures;

                                // isSamePanel is evaluated first and activeWindow only when it
                                // returns false, the same order as the nested ifs used in
                                // actionType 1.
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 4)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1015))
                            {
                                VelnoVik.FormTradeFuturesCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 1)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1002))
                            {
                                VelnoVik.FormTradeStockHK formItm = BaseLib.GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 3)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1010))
                            {
                                VelnoVik.FormTradeStockCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 5)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1016))
                            {
                                VelnoVik.FormTradeStockAM formItm = BaseLib.GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 6)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1031))
                            {
                                VelnoVik.FormTradeStrategy formItm = BaseLib.GlobalFunctions.getFormByFormKey(1031) as VelnoVik.FormTradeStrategy;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }


                    }
                    else
                    {

                        // Old-trade mode. Tab 9 is not handled in this branch, unlike actionType 3
                        // where it joins tab 2.
                        if (searchTabType == 2)
                        {
                            // Worked contrast: if activeWindow returns false for 1020, the form
                            // stays down here even when activedTradeFormKey is 1045. View 2000
                            // under actionType 1 would raise it through the fallback.
                            if (BaseLib.GlobalFunctions.FormIsExist(1020))
                            {
                                VelnoVik.FormTradeFuturesOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld;

                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                            if (BaseLib.GlobalFunctions.FormIsExist(1045))
                            {
                                VelnoVik.FormTradeFuturesNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesNew.FORM_KEY) as VelnoVik.FormTradeFuturesNew;

                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                        }
                        else if (searchTabType == 4)
                        {
                            // Tab 4 tries both CN futures forms whatever CurrentTradeModel is, New
                            // 1051 first. Under actionType 1, view 2012 instead lets the model
                            // pick one.
                            if (BaseLib.GlobalFunctions.FormIsExist(1051))
                            {
                                VelnoVik.FormTradeFuturesCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNNew.FORM_KEY) as VelnoVik.FormTradeFuturesCNNew;

                                // For the futures CN forms, the activedTradeFormKey fallback also
                                // applies in this branch. The other tab types here require
                                // activeWindow to succeed.
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1051))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1021))
                            {
                                VelnoVik.FormTradeFuturesCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1021))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 1)
                        {
                            // CurrentStockTradeType is set before any form is raised: 0 for tab 1,
                            // 1 for tab 5, 2 for tab 8. It is set even if none of the forms exist.
                            BaseLib.GlobalValues.CurrentStockTradeType = 0;
                            // Tab 1 tries form 1022 first, then the shared forms 1046 and 1044 in
                            // that order.
                            if (BaseLib.GlobalFunctions.FormIsExist(1022))
                            {
                                VelnoVik.FormTradeStockHKOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld;
                                if (!this.isSamePanel(currentDockContent, formItm))
                                {
                                    if (this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived(false);
                                    }
                                }
                            }
                            // Forms 1046 and 1044 are shared by tabs 1, 5 and 8, so they are
                            // raised for each of those tab types. The order of the checks differs
                            // between tabs.
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                        }
                        else if (searchTabType == 3)
                        {
                            // Unlike view 2002 under actionType 1, neither CN stock form here
                            // falls back on activedTradeFormKey; each needs activeWindow to return
                            // true.
                            if (BaseLib.GlobalFunctions.FormIsExist(1023))
                            {
                                VelnoVik.FormTradeStockCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1047))
                            {
                                VelnoVik.FormTradeStockCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(1047) as VelnoVik.FormTradeStockCNNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 5)
                        {
                            BaseLib.GlobalValues.CurrentStockTradeType = 1;
                            // Tab 5 tries 1024 first, then New 1044 before Old 1046, the reverse
                            // of tab 1's order of 1046 then 1044.
                            if (BaseLib.GlobalFunctions.FormIsExist(1024))
                            {
                                VelnoVik.FormTradeStockAMOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                        }
                        else if (searchTabType == 8)
                        {
                            // Tab 8 has no form of its own; only the shared forms 1046 and 1044
                            // are tried. With neither form open, the only effect is the
                            // CurrentStockTradeType change.
                            BaseLib.GlobalValues.CurrentStockTradeType = 2;
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                        }
                        else if (searchTabType == 6)
                        {
                            // The old-mode strategy tab uses form 1032 with the plain activeWindow
                            // test, the same rule as view 2013 under actionType 1.
                            if (BaseLib.GlobalFunctions.FormIsExist(1032))
                            {
                                VelnoVik.FormTradeStrategyOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1032) as VelnoVik.FormTradeStrategyOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 7)
                        {
                            // As in the trade branch, the spot gold form matching
                            // CurrentTradeModel is opened when it does not yet exist.
                            if (BaseLib.GlobalValues.CurrentTradeModel == 1)
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(1054))
                                {
                                    VelnoVik.FormTradeSpotGoldOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldOld.FORM_KEY) as VelnoVik.FormTradeSpotGoldOld;
                                    if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    OpenTradeSpotGoldOld();
                                }
                            }
                            else
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(1055))
                                {
                                    VelnoVik.FormTradeSpotGoldNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldNew.FORM_KEY) as VelnoVik.FormTradeSpotGoldNew;
                                    if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    OpenTradeSpotGoldNew();
                                }
                            }
                        }
                    }


                    // The search tab change comes after all forms are raised, so the tab switch is
                    // the last step of the sync.
                    this.changeActionSearchFormTab(actionFormKey, actionSearchFormInfoData);
                }
                else if (actionType == 3)
                {
                    // actionType 3 follows actionType 2 with three differences. Tab 9 joins tab 2
                    // in old-trade mode, the search tab is not changed through
                    // changeActionSearchFormTab, and ActiveTradeWin is called at the end with the
                    // tab type.
                    this.ActiveMarketForm(currentDockContent, actionSearchFormInfoData, searchTabType);

                    if (BaseLib.GlobalValues.useNewTradeFlag)
                    {
                        // New-mode handling matches actionType 2 tab for tab, so tab types 7, 8
                        // and 9 raise no trade form here either.
                        if (searchTabType == 2)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1003))
                            {
                                VelnoVik.FormTradeFutures formItm = BaseLib.GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures;

                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 4)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1015))
                            {
                                VelnoVik.FormTradeFuturesCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 1)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1002))
                            {
                                VelnoVik.FormTradeStockHK formItm = BaseLib.GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 3)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1010))
                            {
                                VelnoVik.FormTradeStockCN formItm = BaseLib.GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 5)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1016))
                            {
                                VelnoVik.FormTradeStockAM formItm = BaseLib.GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 6)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1031))
                            {
                                VelnoVik.FormTradeStrategy formItm = BaseLib.GlobalFunctions.getFormByFormKey(1031) as VelnoVik.FormTradeStrategy;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }


                    }
                    else
                    {
                        // Tab 9 shares the futures forms with tab 2 here, matching the combo
                        // mapping where both select "3".
                        if ((searchTabType == 2) || (searchTabType == 9))
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1020))
                            {
                                VelnoVik.FormTradeFuturesOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesOld.FORM_KEY) as VelnoVik.FormTradeFuturesOld;

                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                            if (BaseLib.GlobalFunctions.FormIsExist(1045))
                            {
                                VelnoVik.FormTradeFuturesNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesNew.FORM_KEY) as VelnoVik.FormTradeFuturesNew;

                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                        }
                        else if (searchTabType == 4)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1051))
                            {
                                VelnoVik.FormTradeFuturesCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNNew.FORM_KEY) as VelnoVik.FormTradeFuturesCNNew;

                                // As in actionType 2, the CN futures pair is the only old-mode tab
                                // whose forms keep the activedTradeFormKey fallback.
                                if ((!this.isSamePanel(currentDockContent, formItm)) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1051))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1021))
                            {
                                VelnoVik.FormTradeFuturesCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeFuturesCNOld.FORM_KEY) as VelnoVik.FormTradeFuturesCNOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && (this.activeWindow(formItm) || BaseLib.GlobalValues.activedTradeFormKey != 1021))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 1)
                        {
                            // Same stock trade type values as in actionType 2: 0 for tab 1, 1 for
                            // tab 5, 2 for tab 8.
                            BaseLib.GlobalValues.CurrentStockTradeType = 0;
                            if (BaseLib.GlobalFunctions.FormIsExist(1022))
                            {
                                VelnoVik.FormTradeStockHKOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld;
                                // The condition here joins isSamePanel and activeWindow with &&,
                                // while actionType 2 nests two ifs for form 1022. Both evaluate
                                // left to right and stop at the first false, so the result is the
                                // same.
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                        }
                        else if (searchTabType == 3)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1023))
                            {
                                VelnoVik.FormTradeStockCNOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockCNOld.FORM_KEY) as VelnoVik.FormTradeStockCNOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1047))
                            {
                                VelnoVik.FormTradeStockCNNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(1047) as VelnoVik.FormTradeStockCNNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 5)
                        {
                            BaseLib.GlobalValues.CurrentStockTradeType = 1;
                            if (BaseLib.GlobalFunctions.FormIsExist(1024))
                            {
                                VelnoVik.FormTradeStockAMOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }

                        }
                        else if (searchTabType == 8)
                        {
                            BaseLib.GlobalValues.CurrentStockTradeType = 2;
                            if (BaseLib.GlobalFunctions.FormIsExist(1046))
                            {
                                VelnoVik.FormTradeStockOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockOld.FORM_KEY) as VelnoVik.FormTradeStockOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                            if (BaseLib.GlobalFunctions.FormIsExist(1044))
                            {
                                VelnoVik.FormTradeStockNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived(false);
                                }
                            }
                        }
                        else if (searchTabType == 6)
                        {
                            if (BaseLib.GlobalFunctions.FormIsExist(1032))
                            {
                                VelnoVik.FormTradeStrategyOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(1032) as VelnoVik.FormTradeStrategyOld;
                                if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                {
                                    formItm.WindowActived();
                                }
                            }
                        }
                        else if (searchTabType == 7)
                        {
                            // Spot gold handling matches tab 7 under actionType 2, including
                            // opening the form that fits CurrentTradeModel when it is absent.
                            if (BaseLib.GlobalValues.CurrentTradeModel == 1)
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(1054))
                                {
                                    VelnoVik.FormTradeSpotGoldOld formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldOld.FORM_KEY) as VelnoVik.FormTradeSpotGoldOld;
                                    if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    OpenTradeSpotGoldOld();
                                }
                            }
                            else
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(1055))
                                {
                                    VelnoVik.FormTradeSpotGoldNew formItm = BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeSpotGoldNew.FORM_KEY) as VelnoVik.FormTradeSpotGoldNew;
                                    if (!this.isSamePanel(currentDockContent, formItm) && this.activeWindow(formItm))
                                    {
                                        formItm.WindowActived();
                                    }
                                }
                                else
                                {
                                    OpenTradeSpotGoldNew();
                                }
                            }
                        }
                    }

                    // Here ActiveTradeWin receives the tab type, not a form key.
                    this.ActiveTradeWin(searchTabType);
                }

                // Runs for every actionType, including values other than 1 to 3 that reach here
                // with no panel switching. Only lightning order forms in NeedMarketFormList are
                // refreshed, by re-running their login-success handling.
                foreach (BaseLib.FormInterface formQueryDeal in BaseLib.GlobalValues.NeedMarketFormList.Values)
                {
                    if (formQueryDeal is VelnoVik.FormLightningHandOrder)
                    {
                        (formQueryDeal as VelnoVik.FormLightningHandOrder).do_login_success();
                    }
                }

                // With no selected stock, the five and ten level quote data is cleared so figures
                // from the previous view are not shown.
                if (BaseLib.GlobalValues.currSelectedStockInfo == null)
                {
                    this.clearFiveTenData();
                }

                // White background only when all three hold: currType is 8, HK stock news is
                // shown, and the language is not "en-US". Every other case gets the dark
                // background.
                if ((BaseLib.GlobalValues.currType == 8) && BaseLib.GlobalValues.isShowNewsStockHK && (BaseLib.GlobalValues.currentLanguage != "en-US"))
                {
                    this.ChangeMarketMode(false);//白底
                }
                else
                {
                    // For example, currType 8 with HK stock news shown but language "en-US" gets
                    // the dark background. So does currType 8 with the news hidden.
                    this.ChangeMarketMode(true);//黑底
                }


                // A null argument is passed on every call; the left menu is synced after the
                // colour mode is set.
                SynLeftMenuSelectedItem(null);


                // Blocks the calling thread for Guying_HTLEFT milliseconds while the guard flag is
                // still set. Activation events raised during the pause are therefore turned away
                // by the guard.
                Thread.Sleep(Guying_HTLEFT);

                // The guard is cleared before activeWindow2, so a nested call caused by that
                // activation is not blocked. The finally block clears it again anyway.
                onChangingActionFormDisplay = false;
                // The chosen panel is activated last, so it ends up in front of any trade form
                // raised above.
                activeWindow2(currentDockContent, false);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed sync never reaches the
                // caller. The flags are still reset here and in the finally block.
                BaseLib.GlobalFunctions.logException(ex);
                onChangingActionFormDisplay = false;
            }
            finally
            {
                // Runs on every exit, including the early return when no panel is found. A nested
                // call turned away by the guard leaves the outer call's flags alone.
                if (!nestedCall)
                {
                    onChangingActionFormDisplay = false;
                    // Turns market data reception back on; pairs with the false set at the start.
                    BaseLib.GlobalValues.startReceiveMarketDataFlag = true;
                }
            }
        }

        /// <summary>
        /// Queues a sync message for the worker. The item is pushed before the handle is signalled,
        /// so a woken worker always finds it in the queue.
        /// </summary>
        private void AddSynchroInfo(SynchroInfo info)
        {
            // The method returns right after the signal is set; it does not wait for the queued
            // message to be handled.
            try
            {
                // Push places the item on top, so when several are queued the most recent is taken
                // first.
                SynchroInfoQueue.Push(info);
                // Signals the worker to wake up. If it is signalled again before it runs, it still
                // wakes only once, so each wake should drain the whole queue.
                waitHandle.Set();
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; the caller is not told that the message was
                // not queued.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
