/*
 * Synchronises the main form's docked windows when the user switches to a market or trade
 * document, and queues synchronisation records for a waiting consumer. changeActionFormDisplay
 * turns the chosen form key into a market search tab type and selects the matching search combo
 * entry. Then, depending on the action type and on useNewTradeFlag, it passes the related trade
 * forms through isSamePanel, activeWindow and each form's WindowActived. The shared flags
 * onChangingActionFormDisplay and startReceiveMarketDataFlag bracket the whole switch, and the
 * finally block restores both. A common tail then refreshes FormLightningHandOrder forms, the
 * quote panel, the market mode and the left menu before re-activating the document. AddSynchroInfo
 * pushes a record onto SynchroInfoQueue and signals waitHandle.
 */
using BaseLib;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors;
using ShZd.Common;
using ValneNia;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// actionType selects one of three paths: EM_ACTIONFORMRECORD_TYPE_BOTH, _MARKET or
        /// _TRADEWIN. Any other value skips all trade-form work but still runs the common tail.
        /// actionFormKey is resolved to a DummyDoc and is also passed to getSearchTabType. Every
        /// exit, including the early returns, goes through the finally block, so
        /// startReceiveMarketDataFlag always ends up true and onChangingActionFormDisplay false.
        /// </summary>
        public void changeActionFormDisplay(int actionType, int actionFormKey)
        {
            try
            {
                // While data is loading or the self-selected market flag is set, the switch is
                // refused. This return sits inside the try, so the finally block still runs and
                // writes true to startReceiveMarketDataFlag.
                if (GlobalValues.IsLoadingDataFlag || GlobalValues.IsSelfMarketSelectedFlag)
                    return;

                // Reentrancy guard: a call arriving while another is in progress returns here. The
                // finally block still runs for this early return, so it also writes false to
                // onChangingActionFormDisplay and true to startReceiveMarketDataFlag.
                if (onChangingActionFormDisplay)
                    return;

                // The flag is set before any window work, so calls made while the activations
                // below are running hit the guard above and return.
                onChangingActionFormDisplay = true;

                // Market data reception is paused for the duration of the switch. The finally
                // block turns it back on, so no path leaves it off.
                GlobalValues.startReceiveMarketDataFlag = false;

                InfoData formKeyData = new InfoData();
                formKeyData.InfoType = (int)InfoData.ZDInfoType.FormKeyNum;
                formKeyData.Info = actionFormKey;

                // This InfoData carries the tab type to ActiveMarketForm and
                // changeActionSearchFormTab. Its Info is filled in once getSearchTabType has run.
                InfoData marketSearchTabTypeData = new InfoData();
                marketSearchTabTypeData.InfoType = (int)InfoData.ZDInfoType.MarketSearchTabShow;

                // The tab type decides which search combo entry is selected. In the MARKET and
                // TRADEWIN paths it also decides which trade forms are considered. In the BOTH
                // path the form key itself chooses them.
                int marketSearchTabType = getSearchTabType(actionType, actionFormKey);
                marketSearchTabTypeData.Info = marketSearchTabType;

                //上方查询存在股票，切换行情和交易窗体
                if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_HK)
                {
                    // Each known tab type is translated into the combo box's string type value.
                    // Tab types not listed in this chain leave the current combo selection
                    // unchanged.
                    selectSearchComboxTypeByTypeValue("1");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES || marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES_NEW)
                {
                    // The older and the newer futures tab types share the value "3", so both
                    // select the same combo entry.
                    selectSearchComboxTypeByTypeValue("3");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_CN)
                {
                    selectSearchComboxTypeByTypeValue("4");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURESCN)
                {
                    selectSearchComboxTypeByTypeValue("5");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_AM)
                {
                    selectSearchComboxTypeByTypeValue("2");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_SPOTGOLD)
                {
                    selectSearchComboxTypeByTypeValue("6");
                }
                else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_GLOBALMARKET)
                {
                    selectSearchComboxTypeByTypeValue("7");
                }

                // The document is resolved only after the combo has been updated. An unknown form
                // key therefore still changes the search combo before the null return below, and
                // the finally block then restores the flags.
                DummyDoc atvDoc = getDummyDocByFormKey(actionFormKey);
                if (atvDoc == null)
                    return;

                // The log entry uses the document's caption, read through the Control cast.
                GlobalFunctions.logOperation("点击：" + ((Control)atvDoc).Text + "窗体做窗体同步！");

                // BOTH path: trade forms are chosen from actionFormKey. Afterwards the path calls
                // ActiveTradeWin and changeActionSearchFormTab, whether or not any trade form
                // matched.
                if (actionType == GlobalValues.EM_ACTIONFORMRECORD_TYPE_BOTH)
                {
                    // useNewTradeFlag chooses between the newer mode and the older mode. The newer
                    // mode has one trade form per market under fixed keys such as 1003. The older
                    // mode, in the else branch, handles MODEL1/MODEL2/MODEL3 variants, several of
                    // which may be open at once.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        //先把要激活的交易Form的序号设置好然后再激活交易Form
                        if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ALL && GlobalFunctions.FormIsExist(1003))
                        {
                            // The as cast yields null when the form registered under 1003 is not a
                            // FormTradeFutures. FormIsExist only shows that some form is
                            // registered under the key.
                            VelnoVik.FormTradeFutures form = GlobalFunctions.getFormByFormKey(1003) as VelnoVik.FormTradeFutures;
                            // Short-circuiting means activeWindow is not called at all for a form
                            // that shares atvDoc's panel. WindowActived runs only when the panels
                            // differ and activeWindow returns true.
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                // Every newer-mode trade form is activated through the
                                // parameterless WindowActived. The older HK stock and futures
                                // forms further down pass false instead.
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_ALL && GlobalFunctions.FormIsExist(1015))
                        {
                            VelnoVik.FormTradeFuturesCN form = GlobalFunctions.getFormByFormKey(1015) as VelnoVik.FormTradeFuturesCN;
                            // Key 1015 follows the same pattern as 1003. Only the first else-if
                            // whose key matches and whose form exists is handled, so at most one
                            // newer-mode form is activated per call.
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_ALL && GlobalFunctions.FormIsExist(1002))
                        {
                            //港股
                            VelnoVik.FormTradeStockHK form = GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK;
                            // In the newer mode, HK stock trading is the single form at key 1002.
                            // The older mode below spreads it over MODEL2 and MODEL3 forms.
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_ALL && GlobalFunctions.FormIsExist(1010))
                        {
                            //深股
                            VelnoVik.FormTradeStockCN form = GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKAM_ALL && GlobalFunctions.FormIsExist(1016))
                        {
                            VelnoVik.FormTradeStockAM form = GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STRATEGY && GlobalFunctions.FormIsExist(1031))
                        {
                            // Strategy trading uses key 1031 in the newer mode and key 1032 in the
                            // older mode.
                            VelnoVik.FormTradeStrategy form = GlobalFunctions.getFormByFormKey(1031) as VelnoVik.FormTradeStrategy;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                    }
                    else
                    {
                        // The older-mode checks for one market are separate if statements, not an
                        // else-if chain, so both the MODEL1 and the MODEL2 form can receive
                        // WindowActived in the same call.
                        if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ALL)
                        {
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1))
                            {
                                VelnoVik.FormTradeFuturesOld form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1) as VelnoVik.FormTradeFuturesOld;
                                // WindowActived(false) also runs when activeWindow returns false,
                                // as long as this form is not the one stored in
                                // activedTradeFormKey. Example: activeWindow returns false and
                                // activedTradeFormKey holds the MODEL2 key, so MODEL1 is still
                                // activated; if it held the MODEL1 key, MODEL1 would be skipped.
                                // When the panels differ, activeWindow is always called first, as
                                // the left operand of ||.
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1))
                                    form.WindowActived(false);
                            }

                            // MODEL2 is checked after MODEL1, so when both futures forms qualify,
                            // MODEL2's WindowActived runs last.
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2))
                            {
                                VelnoVik.FormTradeFuturesNew form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2) as VelnoVik.FormTradeFuturesNew;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2))
                                    form.WindowActived(false);
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_ALL)
                        {
                            //先把要激活的交易Form的序号设置好然后再激活交易Form

                            if (GlobalValues.CurrentTradeModel == GlobalValues.EM_TRADE_MODEL1)
                            {
                                // For the futures CN key, only the form matching CurrentTradeModel
                                // is considered: MODEL1 when the model equals EM_TRADE_MODEL1,
                                // MODEL2 for any other value.
                                if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                                {
                                    VelnoVik.FormTradeFuturesCNOld form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1) as VelnoVik.FormTradeFuturesCNOld;
                                    if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                                        form.WindowActived();
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                                {
                                    VelnoVik.FormTradeFuturesCNNew form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2) as VelnoVik.FormTradeFuturesCNNew;
                                    // The MODEL2 branch mirrors MODEL1, with the
                                    // activedTradeFormKey fallback compared against the MODEL2
                                    // key.
                                    if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                                        form.WindowActived();
                                }
                            }
                        }
                        else if (actionFormKey == 2022)
                        {
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                // This branch is keyed on the literal form key 2022. It handles
                                // the HK stock forms in the order MODEL3, then MODEL2, which is
                                // the reverse of the MODEL1-first order used for futures.
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                                    form.WindowActived(false);
                            }

                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                // The fallback rule is the same as for futures: if activeWindow
                                // returns false but MODEL2 is not the recorded active trade form,
                                // WindowActived(false) still runs.
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                                    form.WindowActived(false);
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_ALL)
                        {
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1))
                            {
                                // Both STOCKSZ forms are considered, MODEL1 first. Both use the
                                // parameterless WindowActived together with the
                                // activedTradeFormKey fallback.
                                VelnoVik.FormTradeStockCNOld form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1) as VelnoVik.FormTradeStockCNOld;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1))
                                    form.WindowActived();
                            }

                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2))
                            {
                                VelnoVik.FormTradeStockCNNew form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2) as VelnoVik.FormTradeStockCNNew;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2))
                                    form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_STRATEGY && GlobalFunctions.FormIsExist(1032))
                        {
                            // The older strategy form lives under key 1032. Its activation uses
                            // only the panel and activeWindow checks, with no activedTradeFormKey
                            // fallback.
                            VelnoVik.FormTradeStrategyOld form = GlobalFunctions.getFormByFormKey(1032) as VelnoVik.FormTradeStrategyOld;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (actionFormKey == GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_ALL)
                        {
                            // Spot gold follows CurrentTradeModel, as futures CN does. When the
                            // chosen form is not open, it is created through OpenTradeSpotGoldOld
                            // or OpenTradeSpotGoldNew instead of being skipped.
                            if (GlobalValues.CurrentTradeModel == GlobalValues.EM_TRADE_MODEL1)
                            {
                                if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1))
                                {
                                    VelnoVik.FormTradeSpotGoldOld form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1) as VelnoVik.FormTradeSpotGoldOld;
                                    if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1))
                                        form.WindowActived();
                                }
                                else
                                {
                                    // Reached only when the MODEL1 spot gold form is missing. The
                                    // newly opened form is not passed through WindowActived here.
                                    OpenTradeSpotGoldOld();
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2))
                                {
                                    VelnoVik.FormTradeSpotGoldNew form = GlobalFunctions.getFormByFormKey(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2) as VelnoVik.FormTradeSpotGoldNew;
                                    // Once the panels differ, an open MODEL2 form that is not the
                                    // recorded active trade form always receives WindowActived,
                                    // whatever activeWindow returns.
                                    if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2))
                                        form.WindowActived();
                                }
                                else
                                {
                                    // Opened only when the MODEL2 form is missing. The model flag
                                    // alone decides which of the two variants is created.
                                    OpenTradeSpotGoldNew();
                                }
                            }
                        }
                    }

                    // Runs after the individual forms have been handled, on every BOTH call,
                    // whatever the trade mode and whether or not any form matched. It receives the
                    // form key, whereas the TRADEWIN path passes the tab type.
                    ActiveTradeWin(actionFormKey);
                    // Updates the search form's tab with the tab type computed earlier. The MARKET
                    // path calls this too; the TRADEWIN path does not.
                    changeActionSearchFormTab(actionFormKey, marketSearchTabTypeData);
                }
                else if (actionType == GlobalValues.EM_ACTIONFORMRECORD_TYPE_MARKET)
                {
                    // MARKET path: the market form is activated first. Trade forms are then chosen
                    // by marketSearchTabType rather than by actionFormKey.
                    ActiveMarketForm(atvDoc, marketSearchTabTypeData, marketSearchTabType);
                    // Newer-mode mapping: FUTURES goes to 1003, FUTURESCN to 1015, STOCK_HK to
                    // 1002, STOCK_CN to 1010, STOCK_AM to 1016 and STRATEGY to 1031. Any other tab
                    // type activates no trade form here.
                    if (GlobalValues.useNewTradeFlag)
                    {
                        //先把要激活的交易Form的序号设置好然后再激活交易Form
                        if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES &&
                            GlobalFunctions.FormIsExist(1003))
                        {
                            VelnoVik.FormTradeFutures form = GlobalFunctions.getFormByFormKey(
                                1003) as VelnoVik.FormTradeFutures;
                            // isSamePanel compares the trade form with the same document that was
                            // just handed to ActiveMarketForm.
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURESCN &&
                                 GlobalFunctions.FormIsExist(1015))
                        {
                            VelnoVik.FormTradeFuturesCN form = GlobalFunctions.getFormByFormKey(
                                1015) as VelnoVik.FormTradeFuturesCN;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_HK &&
                                 GlobalFunctions.FormIsExist(1002))
                        {
                            //港股
                            VelnoVik.FormTradeStockHK form = GlobalFunctions.getFormByFormKey(
                                1002) as VelnoVik.FormTradeStockHK;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_CN &&
                                 GlobalFunctions.FormIsExist(1010))
                        {
                            //深股
                            VelnoVik.FormTradeStockCN form = GlobalFunctions.getFormByFormKey(
                                1010) as VelnoVik.FormTradeStockCN;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_AM &&
                                 GlobalFunctions.FormIsExist(1016))
                        {
                            VelnoVik.FormTradeStockAM form = GlobalFunctions.getFormByFormKey(
                                1016) as VelnoVik.FormTradeStockAM;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STRATEGY &&
                                 GlobalFunctions.FormIsExist(1031))
                        {
                            VelnoVik.FormTradeStrategy form = GlobalFunctions.getFormByFormKey(
                                1031) as VelnoVik.FormTradeStrategy;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                    }
                    else
                    {
                        // In the older mode of this path, WindowActived runs only when
                        // activeWindow returns true. The futures CN forms are the one case that
                        // keeps the activedTradeFormKey fallback used in the BOTH path.
                        if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1))
                            {
                                VelnoVik.FormTradeFuturesOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1) as VelnoVik.FormTradeFuturesOld;
                                // There is no fallback here: WindowActived(false) runs only when
                                // activeWindow succeeds.
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(
                                GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2))
                            {
                                VelnoVik.FormTradeFuturesNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2) as VelnoVik.FormTradeFuturesNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURESCN)
                        {
                            // Futures CN checks MODEL2 before MODEL1 here and ignores
                            // CurrentTradeModel, so every open variant is considered.
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                            {
                                VelnoVik.FormTradeFuturesCNNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2) as VelnoVik.FormTradeFuturesCNNew;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                            {
                                VelnoVik.FormTradeFuturesCNOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1) as VelnoVik.FormTradeFuturesCNOld;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_HK)
                        {
                            // CurrentStockTradeType is set before the activations below run. All
                            // three HK stock forms, MODEL1, MODEL2 and MODEL3, are then tried in
                            // that order.
                            GlobalValues.CurrentStockTradeType = GlobalValues.STOCK_TRADE_TYPE_HK;
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL1))
                            {
                                VelnoVik.FormTradeStockHKOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL1) as VelnoVik.FormTradeStockHKOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_CN)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1))
                            {
                                VelnoVik.FormTradeStockCNOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1) as VelnoVik.FormTradeStockCNOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2))
                            {
                                VelnoVik.FormTradeStockCNNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2) as VelnoVik.FormTradeStockCNNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_AM)
                        {
                            // The US stock tab sets STOCK_TRADE_TYPE_AMERICA. Besides the STOCKAM
                            // MODEL1 form, it also tries the HK MODEL3 and MODEL2 stock forms.
                            GlobalValues.CurrentStockTradeType = GlobalValues.STOCK_TRADE_TYPE_AMERICA;
                            if (GlobalFunctions.FormIsExist(
                                GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKAM_MODEL1))
                            {
                                VelnoVik.FormTradeStockAMOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKAM_MODEL1) as VelnoVik.FormTradeStockAMOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_GLOBALMARKET)
                        {
                            // The global market tab writes the literal 2 to CurrentStockTradeType
                            // instead of a named constant. It then tries the HK MODEL2 and MODEL3
                            // stock forms.
                            GlobalValues.CurrentStockTradeType = 2;
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STRATEGY)
                        {
                            // Only the older strategy form under key 1032 is considered. Nothing
                            // is opened when it is missing.
                            if (GlobalFunctions.FormIsExist(1032))
                            {
                                VelnoVik.FormTradeStrategyOld form = GlobalFunctions.getFormByFormKey(
                                    1032) as VelnoVik.FormTradeStrategyOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_SPOTGOLD)
                        {
                            // In this path, spot gold ignores CurrentTradeModel. Each of the two
                            // forms is activated if open, and each open method runs when its own
                            // form is missing at the time of its check.
                            if (GlobalFunctions.FormIsExist(
                                GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1))
                            {
                                VelnoVik.FormTradeSpotGoldOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1) as
                                    VelnoVik.FormTradeSpotGoldOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            else
                            {
                                // After this opens the MODEL1 form, the MODEL2 check below still
                                // executes.
                                OpenTradeSpotGoldOld();
                            }
                            if (GlobalFunctions.FormIsExist(
                                GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2))
                            {
                                VelnoVik.FormTradeSpotGoldNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2) as
                                    VelnoVik.FormTradeSpotGoldNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            else
                            {
                                OpenTradeSpotGoldNew();
                            }
                        }
                    }

                    // The tab update matches the BOTH path. The MARKET path never calls
                    // ActiveTradeWin.
                    changeActionSearchFormTab(actionFormKey, marketSearchTabTypeData);
                }
                else if (actionType == GlobalValues.EM_ACTIONFORMRECORD_TYPE_TRADEWIN)
                {
                    // TRADEWIN path: the market-form activation and tab-type choice are the same
                    // as in MARKET, with three differences. The older futures case also accepts
                    // FUTURES_NEW, spot gold follows CurrentTradeModel, and the path ends with
                    // ActiveTradeWin instead of changeActionSearchFormTab.
                    ActiveMarketForm(atvDoc, marketSearchTabTypeData, marketSearchTabType);
                    //点击交易列表客户端不变化
                    if (GlobalValues.useNewTradeFlag)
                    {
                        //先把要激活的交易Form的序号设置好然后再激活交易Form
                        if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES &&
                            GlobalFunctions.FormIsExist(1003))
                        {
                            VelnoVik.FormTradeFutures form = GlobalFunctions.getFormByFormKey(
                                1003) as VelnoVik.FormTradeFutures;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURESCN &&
                                 GlobalFunctions.FormIsExist(1015))
                        {
                            VelnoVik.FormTradeFuturesCN form = GlobalFunctions.getFormByFormKey(
                                1015) as VelnoVik.FormTradeFuturesCN;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_HK &&
                                 GlobalFunctions.FormIsExist(1002))
                        {
                            //港股
                            VelnoVik.FormTradeStockHK form = GlobalFunctions.getFormByFormKey(
                                1002) as VelnoVik.FormTradeStockHK;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_CN &&
                                 GlobalFunctions.FormIsExist(1010))
                        {
                            //深股
                            VelnoVik.FormTradeStockCN form = GlobalFunctions.getFormByFormKey(
                                1010) as VelnoVik.FormTradeStockCN;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_AM &&
                                 GlobalFunctions.FormIsExist(1016))
                        {
                            VelnoVik.FormTradeStockAM form = GlobalFunctions.getFormByFormKey(
                                1016) as VelnoVik.FormTradeStockAM;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STRATEGY &&
                                 GlobalFunctions.FormIsExist(1031))
                        {
                            VelnoVik.FormTradeStrategy form = GlobalFunctions.getFormByFormKey(
                                1031) as VelnoVik.FormTradeStrategy;
                            if (!isSamePanel(atvDoc, form) && activeWindow(form))
                            {
                                form.WindowActived();
                            }
                        }
                    }
                    else
                    {
                        // FUTURES and FUTURES_NEW both lead to the MODEL1 and MODEL2 futures
                        // forms, tried in that order.
                        if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES || marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURES_NEW)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1))
                            {
                                VelnoVik.FormTradeFuturesOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL1) as VelnoVik.FormTradeFuturesOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2))
                            {
                                VelnoVik.FormTradeFuturesNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_MODEL2) as VelnoVik.FormTradeFuturesNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_FUTURESCN)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                            {
                                VelnoVik.FormTradeFuturesCNNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2) as VelnoVik.FormTradeFuturesCNNew;
                                // Futures CN keeps the activedTradeFormKey fallback here, exactly
                                // as in the MARKET path.
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL2))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                            {
                                VelnoVik.FormTradeFuturesCNOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1) as VelnoVik.FormTradeFuturesCNOld;
                                if (!isSamePanel(atvDoc, form) && (activeWindow(form) || GlobalValues.activedTradeFormKey != GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_CN_MODEL1))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_HK)
                        {
                            // The trade type is set before the HK forms are tried, as in the
                            // MARKET path.
                            GlobalValues.CurrentStockTradeType = GlobalValues.STOCK_TRADE_TYPE_HK;
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL1))
                            {
                                VelnoVik.FormTradeStockHKOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL1) as VelnoVik.FormTradeStockHKOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_CN)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1))
                            {
                                VelnoVik.FormTradeStockCNOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL1) as VelnoVik.FormTradeStockCNOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2))
                            {
                                VelnoVik.FormTradeStockCNNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKSZ_MODEL2) as VelnoVik.FormTradeStockCNNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STOCK_AM)
                        {
                            // The US stock case writes STOCK_TRADE_TYPE_AMERICA and tries the same
                            // three forms as in the MARKET path.
                            GlobalValues.CurrentStockTradeType = GlobalValues.STOCK_TRADE_TYPE_AMERICA;
                            if (GlobalFunctions.FormIsExist(
                                GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKAM_MODEL1))
                            {
                                VelnoVik.FormTradeStockAMOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKAM_MODEL1) as VelnoVik.FormTradeStockAMOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_GLOBALMARKET)
                        {
                            // The literal 2 is written here as in the MARKET path.
                            GlobalValues.CurrentStockTradeType = 2;
                            //先把要激活的交易Form的序号设置好然后再激活交易Form
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2))
                            {
                                VelnoVik.FormTradeStockOld form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL2) as VelnoVik.FormTradeStockOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                            if (GlobalFunctions.FormIsExist(GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3))
                            {
                                VelnoVik.FormTradeStockNew form = GlobalFunctions.getFormByFormKey(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_STOCKHK_MODEL3) as VelnoVik.FormTradeStockNew;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived(false);
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_STRATEGY)
                        {
                            if (GlobalFunctions.FormIsExist(1032))
                            {
                                VelnoVik.FormTradeStrategyOld form = GlobalFunctions.getFormByFormKey(
                                    1032) as VelnoVik.FormTradeStrategyOld;
                                if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                    form.WindowActived();
                            }
                        }
                        else if (marketSearchTabType == GlobalValues.EM_OPERATEPAGE_SPOTGOLD)
                        {
                            // Unlike the MARKET path, only the spot gold form matching
                            // CurrentTradeModel is activated or, if missing, opened. At most one
                            // open method runs per call.
                            if (GlobalValues.CurrentTradeModel == GlobalValues.EM_TRADE_MODEL1)
                            {
                                if (GlobalFunctions.FormIsExist(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1))
                                {
                                    VelnoVik.FormTradeSpotGoldOld form = GlobalFunctions.getFormByFormKey(
                                        GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL1) as
                                        VelnoVik.FormTradeSpotGoldOld;
                                    if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                        form.WindowActived();
                                }
                                else
                                {
                                    // Opened when the MODEL1 form is missing. No WindowActived
                                    // call follows for it.
                                    OpenTradeSpotGoldOld();
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(
                                    GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2))
                                {
                                    VelnoVik.FormTradeSpotGoldNew form = GlobalFunctions.getFormByFormKey(
                                        GlobalValues.EM_DOCUMENTKEY_TRADE_FUTURES_ZH_APP_MODEL2) as
                                        VelnoVik.FormTradeSpotGoldNew;
                                    if (!isSamePanel(atvDoc, form) && activeWindow(form))
                                        form.WindowActived();
                                }
                                else
                                {
                                    // Opened when the MODEL2 form is missing, mirroring the MODEL1
                                    // case.
                                    OpenTradeSpotGoldNew();
                                }
                            }
                        }
                    }

                    // ActiveTradeWin receives marketSearchTabType here, whereas the BOTH path
                    // passes actionFormKey.
                    ActiveTradeWin(marketSearchTabType);
                }

                // The tail runs for every action type once the branch work is done. Among the
                // NeedMarketFormList values, only FormLightningHandOrder entries are touched, and
                // do_login_success is called on each of them.
                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is VelnoVik.FormLightningHandOrder)
                    {
                        (form as VelnoVik.FormLightningHandOrder).do_login_success();
                    }
                }
                //当切换调窗口的时候如果窗口里没有数据，清除五档和十档
                if (GlobalValues.currSelectedStockInfo == null)
                {
                    // The check runs only after all activations, so the selection state at this
                    // point decides whether clearFiveTenData is called.
                    clearFiveTenData();
                }
                //切换窗口的时如果是海外股票模式下的新资讯界面，隐藏除海外股票和海外指数外的其他窗口，当是盘面时，切换回报价模式下的窗口
                if (GlobalValues.currType == GlobalValues.EM_OPERATEPAGE_GLOBALMARKET && GlobalValues.isShowNewsStockHK && GlobalValues.currentLanguage != "en-US")
                {
                    // ChangeMarketMode(false) needs all three conditions: currType is the global
                    // market page, isShowNewsStockHK is set, and the language is not "en-US". An
                    // "en-US" UI therefore always gets ChangeMarketMode(true).
                    ChangeMarketMode(false);
                }
                else
                {
                    ChangeMarketMode(true);
                }
                // The left menu is synchronised after the market mode has been chosen, with null
                // passed instead of a specific item.
                this.SynLeftMenuSelectedItem(null);
                //中途通过现有方式CPU会使用率会暴增，延迟一些
                Thread.Sleep(Guying_HTLEFT);
                // The guard is cleared only after the blocking Thread.Sleep above, which holds the
                // calling thread for Guying_HTLEFT. It is cleared before activeWindow2, so a
                // changeActionFormDisplay call made while activeWindow2 runs is not stopped by the
                // guard.
                onChangingActionFormDisplay = false;
                // atvDoc, the document the switch was made for, is activated last, after every
                // trade and market form has been handled.
                activeWindow2(atvDoc, false);
            }
            catch (Exception err)
            {
                // Exceptions from any step are logged and swallowed, so the caller gets no sign
                // that the switch stopped part way.
                GlobalFunctions.logException(err);
                // The flag is reset here as well, although the finally block writes false again
                // right after.
                onChangingActionFormDisplay = false;
            }
            finally
            {
                onChangingActionFormDisplay = false;
                // Market data reception resumes on every exit: normal completion, exceptions, the
                // guard returns and the null-document return.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// This is the producer side of a hand-off. The record is stored first and waitHandle is
        /// signalled second, so a consumer woken by the signal finds the record already in
        /// SynchroInfoQueue.
        /// </summary>
        private void AddSynchroInfo(SynchroInfo info)
        {
            try
            {
                this.SynchroInfoQueue.Push(info);
                // If Push throws, this line is skipped, so no signal is raised for a record that
                // was not stored.
                waitHandle.Set();
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so callers cannot tell whether the record
                // was queued.
                GlobalFunctions.logException(e);
            }
        }
    }
}
