/*
 * Works out which tab the search windows should show, and sends a chosen instrument to the trade
 * windows that handle its market. getSearchTabType derives the tab from the calling window's key
 * and global layout flags. getSearchTabTypeByStockInfo derives it from an instrument's market
 * type, and both use one integer tab numbering. changeActionSearchFormTabByStockInfo and
 * changeActionSearchFormTab broadcast a tab to the open search windows.
 * changeActionTradeFormTabByStockInfo uses that numbering to pick trade windows and calls
 * getDummyDocByFormKey to find the calling window, so that window is not re-activated. Shared
 * state is read from GlobalValues (useNewTradeFlag, isUseFormMarketAll, CurrentStockTradeType),
 * and only GlobalValues.FormSelectTab is written.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Xml.XPath;
using BaseLib;
using CommonFunction;
using SystemLogin;
using BaseLib.DraraVio;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using VelnoVik;

namespace IxviVel
{
    public partial class FormMain :System.Windows.Forms.Form
    {
        #region 搜索切换页
        
        /// <summary>
        /// 根据前面界面FormKey获取搜索界面默认选中的页
        /// </summary>
        public int getSearchTabType(int actionType, int actionFormKey)
        {
            // Returns the search-window tab index for the calling window. -1 means no tab was
            // matched, and it is also what comes back when an exception is caught and logged.
            // Index meanings as the code assigns them: 1 stock HK, 2 foreign futures, 3 stock CN,
            // 4 domestic futures, 5 stock AM, 6 strategy, 7 spot gold, 8 KR stock, 9 foreign
            // futures on exchange "NY-INE".
            int tabType = -1;
            // Every branch only assigns tabType, so a later assignment overwrites an earlier one.
            // The catch does not reset tabType, so an exception returns the last value assigned
            // before it was thrown. That value is -1 only if nothing had been assigned yet.
            try
            {
                // actionType 1 covers market-list windows, 2 covers trade windows, and 3 asks the
                // active search window. Any other value returns -1.
                if (actionType == 1)
                {
                    // If the HA list window is not open and isUseFormMarketAll is not set, this
                    // key matches nothing inside the branch and tabType stays -1.
                    if (actionFormKey == GlobalFormIDDefine.FormAllMarket)
                    {
                        // When the HA list window is open it takes priority over the combined
                        // market window, even if isUseFormMarketAll is set.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormStockHAList))
                        {
                            // The as-cast yields null if the registered form is not a
                            // FormStockHAList. Reading SelectedMarketType would then throw, and
                            // the catch returns -1.
                            string stockType = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FenneLio.FormStockHAList).SelectedMarketType;
                            // Any market type string not listed below leaves tabType at -1.
                            if (stockType == "StockHK")
                            {
                                // Example: an HA list showing "StockHK" gives 1, the same tab a
                                // FormStockHKList caller gets.
                                tabType = 1;
                            }
                            else if (stockType == "StockAM")
                            {
                                // Example: an HA list showing "StockAM" gives 5, the same tab a
                                // FormStockAMList caller gets.
                                tabType = 5;
                            }
                            else if (stockType == "StockKR")
                            {
                                // Tab 8 matches MarketType_KRX in getSearchTabTypeByStockInfo, so
                                // a KR selection in the list and a KR instrument land on the same
                                // tab.
                                tabType = 8;
                            }
                            else if (stockType == "StockSell")
                            {
                                // "StockSell" has no tab of its own, so it falls back to the
                                // list's underlying stock type. That type goes to the AM tab if it
                                // is MarketType_StockAM, and to the HK tab otherwise.
                                if ((GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormStockHAList) as FenneLio.FormStockHAList).getstockType() == GlobalConstants.MarketType_StockAM)
                                {
                                    tabType = 5;
                                }
                                else
                                {
                                    tabType = 1;
                                }
                            }
                        }
                        else if (GlobalValues.isUseFormMarketAll)
                        {
                            // The combined market window picks the tab itself. The value passed
                            // only names which market family is asking.
                            tabType = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormAllMarket) as FenneLio.FormAllMarket).GetStockType(ZDEnumCls.MarketType.StockHA); ;
                        }
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormStockHKList)
                    {
                        // HK list callers map straight to tab 1 and read no window, so this branch
                        // cannot throw.
                        tabType = 1;
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormFuturesList)
                    {
                        // Default is the foreign futures tab. Either branch below can replace it.
                        tabType = 2;
                        // The combined market window overrides the futures-list check, so "NY-INE"
                        // is not tested here in that mode.
                        if (GlobalValues.isUseFormMarketAll)
                        {
                            // With the combined market window on, tab 2 survives only if this line
                            // throws. Otherwise whatever GetStockType returns replaces it
                            // directly. Example: a null or mistyped FormAllMarket entry makes the
                            // call throw, and the method returns 2.
                            tabType = (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormAllMarket) as FenneLio.FormAllMarket).GetStockType(ZDEnumCls.MarketType.Futures);
                        }
                        else if ((GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FenneLio.FormFuturesList).getfuturesType() == "NY-INE")
                        {
                            // Example: a futures list set to "NY-INE" gives 9 instead of 2. The
                            // string == comparison is exact, so any other spelling or casing keeps
                            // tab 2.
                            tabType = 9;
                        }
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormStockCNList)
                    {
                        // The remaining list keys each map to one fixed tab and read no window or
                        // global state.
                        tabType = 3;
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormFuturesCNList)
                    {
                        // Domestic futures lists map to 4 without any exchange check. Only the
                        // foreign futures path tests for "NY-INE".
                        tabType = 4;
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormStockAMList)
                    {
                        tabType = 5;
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormStrategyList)
                    {
                        // Strategy list callers map to 6, the same tab MarketType_Strategy gets in
                        // getSearchTabTypeByStockInfo.
                        tabType = 6;
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormSpotGoldList)
                    {
                        tabType = 7;
                    }
                }
                else if (actionType == 2)
                {
                    // The new and old trade-window layouts use different form keys, so each flag
                    // value has its own table of keys.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        // Only these six per-market keys are recognised in the new layout. No
                        // new-layout trade key gives tabs 7, 8 or 9 from this table, and any other
                        // key leaves -1 unless the Classic/Modern check below sets a value.
                        if (actionFormKey == GlobalFormIDDefine.FormTradeStockHK)
                        {
                            tabType = 1;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeFutures)
                        {
                            // The new-layout futures trade window always gives 2. The "NY-INE"
                            // test that the old layout performs is not made here.
                            tabType = 2;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStockCN)
                        {
                            tabType = 3;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesCN)
                        {
                            tabType = 4;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStockAM)
                        {
                            tabType = 5;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStrategy)
                        {
                            tabType = 6;
                        }

                    }
                    else
                    {
                        // The shared stock trade windows (StockNew/StockOld) serve several
                        // markets. CurrentStockTradeType picks the tab: 0 gives HK, 1 gives AM,
                        // and 2 gives KR in the last branch below.
                        if (actionFormKey == GlobalFormIDDefine.FormTradeStockHKOld || ((actionFormKey == GlobalFormIDDefine.FormTradeStockNew || actionFormKey == GlobalFormIDDefine.FormTradeStockOld) && GlobalValues.CurrentStockTradeType == 0))
                        {
                            tabType = 1;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesOld || actionFormKey == GlobalFormIDDefine.FormTradeFuturesNew)
                        {
                            tabType = 2;
                            // This reads the futures list window even though the caller is a trade
                            // window. If that list is not open, the null result throws and the
                            // method returns -1.
                            if ((GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormFuturesList) as FenneLio.FormFuturesList).getfuturesType() == "NY-INE")
                            {
                                tabType = 9;
                            }
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStockCNOld)
                        {
                            tabType = 3;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesOld || actionFormKey == GlobalFormIDDefine.FormTradeFuturesCNNew)
                        {
                            tabType = 4;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStockAMOld || ((actionFormKey == GlobalFormIDDefine.FormTradeStockNew || actionFormKey == GlobalFormIDDefine.FormTradeStockOld) && GlobalValues.CurrentStockTradeType == 1))
                        {
                            tabType = 5;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStrategyOld)
                        {
                            tabType = 6;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeSpotGoldOld || actionFormKey == GlobalFormIDDefine.FormTradeSpotGoldNew)
                        {
                            // Both spot gold trade windows map to 7, the only fixed trade-window
                            // route to that tab.
                            tabType = 7;
                        }
                        else if (actionFormKey == GlobalFormIDDefine.FormTradeStockNew || actionFormKey == GlobalFormIDDefine.FormTradeStockOld)
                        {
                            // CurrentStockTradeType values 0 and 1 were already taken by the HK
                            // and AM branches above, so only other values reach this point. Any
                            // value besides 2 leaves tabType at -1.
                            if (GlobalValues.CurrentStockTradeType == 2)
                            {
                                tabType = 8;
                            }

                        }
                    }
                    // This check runs after both layout tables, whichever flag is set. For the
                    // Classic and Modern windows it overrides anything chosen above, and the
                    // window reports its own current stock type.
                    if (actionFormKey == GlobalFormIDDefine.FormTradeClassic && GlobalValues.FormTradeClassic != null)
                    {
                        // The null check guards only the stored reference. If the as-cast to
                        // FormTradeClassic fails, the call throws and the catch returns the value
                        // chosen by the tables above, usually -1 for this key.
                        tabType = (GlobalValues.FormTradeClassic as FormTradeClassic).GetCurStockType();
                    }
                    else if (actionFormKey == GlobalFormIDDefine.FormTradeModern && GlobalValues.FormTradeModern != null)
                    {
                        // Same pattern for the Modern window. If GlobalValues.FormTradeModern is
                        // null, the value chosen earlier is kept.
                        tabType = (GlobalValues.FormTradeModern as FormTradeModern).GetCurStockType();
                    }
                }
                else if(actionType==3)
                {
                    // The active search window decides the tab, keyed by actionFormKey.
                    tabType = GetActiveSearchWinTabType(actionFormKey);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed, so no failure reaches the caller. Callers
                // must treat -1, or a value set before the failure, as the result.
                GlobalFunctions.logException(ex);
            }
            return tabType;
        }
        /// <summary>
        /// Each known key is cast to its own concrete window class, and a key that matches no
        /// branch skips the lookup entirely.
        /// </summary>
        public DummyDoc getDummyDocByFormKey(int actionFormKey)
        {
            // Maps a form key to its open window, cast to the concrete type registered for that
            // key. Returns null for unknown keys, for windows that are not open, or when the cast
            // fails. Callers pass the result to isSamePanel, so a null is possible there.
            DummyDoc curForm = null;
            // An as-cast does not throw, so inside this try an exception can only come from
            // getFormByFormKey itself.
            try
            {
                if (actionFormKey == GlobalFormIDDefine.FormTradeStockHK)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockHK;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFutures)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFutures;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchOrder)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchOrder;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchGuaDan)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchGuaDan;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchFill)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchFill;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchHold)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchHold;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchAccount)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchAccount;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockCN)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockCN;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesCN)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeFuturesCN;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockAM)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockAM;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeFuturesOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeFuturesCNOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockHKOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockHKOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockCNOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockCNOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockAMOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockAMOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStrategy)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStrategy;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStrategyOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStrategyOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormFuturesList)
                {
                    // List windows are mapped as well as trade and search windows, so any of them
                    // passed as actionFormKey can be handed to isSamePanel as the calling window.
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormFuturesList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormStockHKList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormStockHKList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormStockCNList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormStockCNList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormMarketSelfList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormMarketSelfList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormStockAMList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormStockAMList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormFuturesCNList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormFuturesCNList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormStrategyList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormStrategyList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockNew)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockNew;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesNew)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeFuturesNew;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeStockCNNew)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeStockCNNew;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormStockHAList)
                {
                    // The HA list has its own key here, although getSearchTabType reaches it only
                    // through the FormAllMarket key.
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormStockHAList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeFuturesCNNew)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.FormTradeFuturesCNNew;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSpotGoldList)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FenneLio.FormSpotGoldList;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeSpotGoldOld)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeSpotGoldOld;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeSpotGoldNew)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeSpotGoldNew;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormSearchOrderAll)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as VelnoVik.search.FormSearchOrderAll;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeClassic)
                {
                    // The Classic and Modern windows are also mapped here. getSearchTabType
                    // instead reads them from GlobalValues.FormTradeClassic and
                    // GlobalValues.FormTradeModern.
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeClassic;
                }
                else if (actionFormKey == GlobalFormIDDefine.FormTradeModern)
                {
                    curForm = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeModern;
                }
            }
            catch(Exception ex)
            {
                // A throwing lookup leaves curForm null, so callers get the same result as for an
                // unknown key.
                GlobalFunctions.logException(ex);
            }
            return curForm;
        }
        #endregion
        #region 搜索窗口切换界面
        /// <summary>
        /// 根据StockInfo获取搜索界面默认选中的页
        /// </summary>
        public int getSearchTabTypeByStockInfo(StockInfo stock)
        {
            // Maps an instrument's market type to the same tab numbering used by getSearchTabType.
            // A null stock or an unmatched market type returns -1. No market type here maps to tab
            // 7 (spot gold).
            int tabType = -1;
            try
            {
                if (stock == null)
                {
                    return tabType;
                }
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    tabType = 1;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Example: a MarketType_FuturesOut stock on exchange "NY-INE" yields 9, while
                    // the same market type on any other exchange yields 2.
                    tabType = 2;
                    // Foreign futures on exchange "NY-INE" get tab 9, matching the futures-list
                    // rule in getSearchTabType.
                    if (stock.jiaoyisuo == "NY-INE")
                    {
                        tabType = 9;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    tabType = 3;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    tabType = 4;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    tabType = 5;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    tabType = 6;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    tabType = 8;
                }
            }
            catch (System.Exception ex)
            {
                // tabType is assigned only after a comparison succeeds. An exception here
                // therefore returns -1, or 2 if it happened while jiaoyisuo was being read.
                GlobalFunctions.logException(ex);
            }
            return tabType;
        }
        /// <summary>
        /// Notifies every open search window of the tab for this stock. Unlike
        /// changeActionSearchFormTab, it excludes no window and does not update
        /// GlobalValues.FormSelectTab.
        /// </summary>
        public void changeActionSearchFormTabByStockInfo(StockInfo stock)
        {
            try
            {
                // Tab -1 is still sent, so the search windows receive it as well when the stock is
                // null or unmatched.
                int tabType = getSearchTabTypeByStockInfo(stock);
                // The same InfoData instance is shared by every receiving window. A receiver that
                // changes it affects the windows after it.
                InfoData ifoData = new InfoData();
                // Info carries the tab index as a boxed int.
                ifoData.InfoType = InfoType.Common_ActiveSearchTab;
                ifoData.Info=tabType;
                // All sends share one try, so an exception in one send stops the windows after it
                // in this order from being notified.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchOrder))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchOrder).SendInfoToFrom(ifoData);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchGuaDan))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchGuaDan).SendInfoToFrom(ifoData);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFill))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchFill).SendInfoToFrom(ifoData);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchHold))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchHold).SendInfoToFrom(ifoData);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchAccount))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchAccount).SendInfoToFrom(ifoData);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchOrderAll))
                {
                    GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchOrderAll).SendInfoToFrom(ifoData);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据stockinfo发送到搜索界面 设置当前页 以及搜索界面参数
        /// </summary>
        public void changeActionTradeFormTabByStockInfo(StockInfo stock, int actionFormKey)
        {
            try
            {
                // Old-layout spot gold (7), KR (8) and "NY-INE" futures (9) tabs match no branch
                // below, so only SendInfoToTradeFrm receives those stocks.
                int tabType = getSearchTabTypeByStockInfo(stock);
                // This is the window that triggered the action. Windows in the same panel are not
                // re-activated, so focus is not taken from the window the user is working in.
                DummyDoc curForm = getDummyDocByFormKey(actionFormKey);
                // sendData carries the StockInfo object itself, so every trade window below and
                // SendInfoToTradeFrm receive the same instance.
                InfoData sendData = new InfoData();
                sendData.InfoType = InfoType.MarketList_Send_StockInfo;
                sendData.Info = stock;
                // The new layout has one trade window per market, so at most one branch fires. The
                // old layout can feed several windows for the same market.
                if (GlobalValues.useNewTradeFlag)
                {
                    // Each branch needs both the matching tab and an open window. If the window is
                    // closed, no later branch can match the same tab, and the stock goes only to
                    // SendInfoToTradeFrm.
                    if (tabType == 2 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures))
                    {
                        // If this cast yields null and isSamePanel returns false, WindowActived
                        // throws. The send and SendInfoToTradeFrm are then skipped for this stock.
                        FormTradeFutures tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures) as FormTradeFutures;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            // Activation happens before the stock is sent, so the target window is
                            // in front when it loads the instrument.
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        // The send does a fresh registry lookup rather than using tempForm, so it
                        // does not depend on the typed cast above having succeeded.
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFutures).SendInfoToFrom(sendData);
                    }
                    else if (tabType == 4 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCN))
                    {
                        FormTradeFuturesCN tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCN) as FormTradeFuturesCN;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCN).SendInfoToFrom(sendData);
                    }
                    else if (tabType == 1 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHK))
                    {
                        // In this layout HK stocks go only to FormTradeStockHK. The shared
                        // StockNew/StockOld windows are used only by the old layout below.
                        FormTradeStockHK tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHK) as FormTradeStockHK;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHK).SendInfoToFrom(sendData);
                    }
                    else if (tabType == 3 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN))
                    {
                        FormTradeStockCN tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCN) as FormTradeStockCN;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCN).SendInfoToFrom(sendData);
                    }
                    else if (tabType == 5 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM))
                    {
                        FormTradeStockAM tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAM) as FormTradeStockAM;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAM).SendInfoToFrom(sendData);
                    }
                    else if (tabType == 6 && GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategy))
                    {
                        FormTradeStrategy tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategy) as FormTradeStrategy;
                        if (!isSamePanel(curForm, tempForm))
                        {
                            activeWindow(tempForm);
                            tempForm.WindowActived();
                        }
                        GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategy).SendInfoToFrom(sendData);
                    }
                }
                else
                {
                    // Tab 1 and tab 5 both feed StockNew/StockOld, because those shared windows
                    // serve HK and AM stocks alike.
                    if (tabType == 1)
                    {
                        // The window checks are separate ifs, not an else-if chain, so the HK old
                        // window, StockNew and StockOld can all receive the same stock in that
                        // order.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld))
                        {
                            FormTradeStockHKOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHKOld) as FormTradeStockHKOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                // The stock windows here take an argument to WindowActived, while
                                // the CN and futures windows below call it without one.
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockHKOld).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                        {
                            FormTradeStockNew tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                        {
                            FormTradeStockOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld).SendInfoToFrom(sendData);
                        }
                    }
                    else if (tabType == 2)
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesNew))
                        {
                            FormTradeFuturesNew tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesNew) as FormTradeFuturesNew;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesNew).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                        {
                            FormTradeFuturesOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld).SendInfoToFrom(sendData);
                        }
                    }
                    else if (tabType == 3)
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                        {
                            FormTradeStockCNOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNNew))
                        {
                            FormTradeStockCNNew tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNNew) as FormTradeStockCNNew;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNNew).SendInfoToFrom(sendData);
                        }
                    }
                    else if (tabType == 4)
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCNNew))
                        {
                            FormTradeFuturesCNNew tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCNNew) as FormTradeFuturesCNNew;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesCNNew).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld))
                        {
                            FormTradeFuturesCNOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld) as FormTradeFuturesCNOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeFuturesOld).SendInfoToFrom(sendData);
                        }
                    }
                    else if (tabType == 5)
                    {
                        // Routing here does not consult CurrentStockTradeType. An open shared
                        // StockNew/StockOld window receives both HK and AM stocks.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAMOld))
                        {
                            FormTradeStockAMOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAMOld) as FormTradeStockAMOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockAMOld).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockNew))
                        {
                            FormTradeStockNew tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew) as FormTradeStockNew;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockNew).SendInfoToFrom(sendData);
                        }
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockOld))
                        {
                            FormTradeStockOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld) as FormTradeStockOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived(false);
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockOld).SendInfoToFrom(sendData);
                        }
                    }
                    else if (tabType == 6)
                    {
                        // Only the old strategy window is fed here. The new-layout strategy window
                        // is handled in the block above.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStrategyOld))
                        {
                            FormTradeStrategyOld tempForm = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategyOld) as FormTradeStrategyOld;
                            if (!isSamePanel(curForm, tempForm))
                            {
                                activeWindow(tempForm);
                                tempForm.WindowActived();
                            }
                            GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStrategyOld).SendInfoToFrom(sendData);
                        }
                    }
                }
                // Sent after any market-specific routing, and regardless of the layout flag or
                // whether a tab matched.
                SendInfoToTradeFrm(sendData);
            }
            catch (System.Exception ex)
            {
                // A failure in any activation or send ends the routing at that point. Later
                // windows and SendInfoToTradeFrm may then not receive the stock.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 切换前先判断当前页的防止切换回来
        /// </summary>
        public void changeActionSearchFormTab(int actionFormKey, InfoData dataTab)
        {
            // Broadcasts a tab change to every open search window except the one that raised it.
            // This keeps the sender from being switched back while its own change is in progress.
            try
            {
                // A null dataTab skips recording the tab but is still forwarded to the search
                // windows.
                if (dataTab != null)
                {
                    // Throws when Info is null. The catch logs it and no window is notified.
                    GlobalValues.FormSelectTab = GlobalFunctions.PaseInt(dataTab.Info.ToString());//记录页数量
                }
                // The sender is identified only by actionFormKey. If the key belongs to a window
                // that is not a search window, every open search window is notified.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchOrder) && actionFormKey != GlobalFormIDDefine.FormSearchOrder)
                {
                    // This calls FormMain's own SendInfoToFrom(formKey, data).
                    // changeActionSearchFormTabByStockInfo instead calls SendInfoToFrom on the
                    // window object it looked up.
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchOrder, dataTab);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchGuaDan) && actionFormKey != GlobalFormIDDefine.FormSearchGuaDan)
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchGuaDan, dataTab);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchFill) && actionFormKey != GlobalFormIDDefine.FormSearchFill)
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchFill, dataTab);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchHold) && actionFormKey != GlobalFormIDDefine.FormSearchHold)
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchHold, dataTab);
                }
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchAccount) && actionFormKey != GlobalFormIDDefine.FormSearchAccount)
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchAccount, dataTab);
                }
                // Unlike the checks above, this one does not exclude the sender, so
                // FormQueryOrderAll also receives its own change.
                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchOrderAll))
                {
                    SendInfoToFrom(GlobalFormIDDefine.FormSearchOrderAll, dataTab);
                }
            }
            catch (System.Exception ex)
            {
                // Any send that throws ends the broadcast, so the windows after it in this order
                // keep their old tab.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
