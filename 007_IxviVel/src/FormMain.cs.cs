/*
 * Passes a user's selection from one window to the other open trading and search windows of the
 * main form. changeActionTradeFormTabByStockInfo maps a stock to a market tab index and wraps the
 * stock in an InfoData message of type OpenSearchTab. It activates each matching open trade form
 * unless that form sits in the same panel as the DummyDoc looked up from actionFormKey, hands the
 * form the message, and finally passes the same message to SendInfoToTradeFrm.
 * changeActionSearchFormTab records the chosen tab globally and forwards its message to the open
 * search forms other than the one that raised it. Which trade forms are reached depends on
 * GlobalValues.useNewTradeFlag, and both methods log and swallow any exception, so a failure part
 * way leaves later forms untouched.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTabbedMdi;
using System;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 切换TradeFrom标签，模拟点击页签切换合约
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="actionFormKey"></param>
        public void changeActionTradeFormTabByStockInfo(BaseLib.StockInfo stock, int actionFormKey)
        {
            // Everything sits in one try block, so an exception from any lookup or send is logged
            // at the bottom. The forms after the failing one, and the final SendInfoToTradeFrm
            // call, are then skipped.
            try
            {
                // The tab index selects the market; going by the branch comments, 1 is Hong Kong
                // stocks, 2 futures, 3 Shenzhen/Shanghai stocks, 4 domestic futures, 5 US stocks
                // and 6 strategy. Any other value reaches no trade form but still goes to
                // SendInfoToTradeFrm.
                int tabIndex = getSearchTabTypeByStockInfo(stock);
                // 返回触发者DummyDoc
                BaseLib.DummyDoc thisDoc = getDummyDocByFormKey(actionFormKey);
                // One message object is built, and this same instance, not a copy per form, is
                // passed to every trade form reached below and to SendInfoToTradeFrm.
                BaseLib.InfoData dataTab = new BaseLib.InfoData();
                dataTab.InfoType = (int)BaseLib.CTPInfoType.InfoTypeForNew.OpenSearchTab;
                // Info carries the StockInfo object itself, whereas changeActionSearchFormTab
                // reads Info through ToString and PaseInt, so the two methods expect different
                // payloads in this field.
                dataTab.Info = stock;
                // The new trade layout uses an else-if chain, so at most one form, the single one
                // for the market, gets the message. The old layout below uses separate ifs per
                // market, so several forms can all receive it.
                if (BaseLib.GlobalValues.useNewTradeFlag)
                {
                    //期货 //new
                    if (tabIndex == 2 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFutures))
                    {
                        // Example: tabIndex 2 with FormTradeFutures open fetches that form by its
                        // FormType key and casts it to its concrete class to reach WindowActived,
                        // then sends the message; no other new-layout form is touched even if
                        // open.
                        VelnoVik.FormTradeFutures frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFutures) as VelnoVik.FormTradeFutures;
                        // Activation is skipped when this trade form shares a panel with the
                        // triggering DummyDoc, so only a form in another panel is activated before
                        // it receives the message.
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            // The new-layout forms use the parameterless WindowActived, while
                            // several old-layout forms are called with WindowActived(false).
                            frm.WindowActived();
                        }
                        // The form is looked up again by key instead of reusing frm, and the
                        // message is sent whether or not activation happened.
                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFutures).SendInfoToFrom(dataTab);
                    }
                    //期货Cn
                    else if (tabIndex == 4 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFuturesCN))
                    {
                        // Reached only for tabIndex 4; if FormTradeFuturesCN is closed the chain
                        // falls through, and since no later branch matches 4, no new-layout form
                        // receives the message.
                        VelnoVik.FormTradeFuturesCN frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCN) as VelnoVik.FormTradeFuturesCN;
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            frm.WindowActived();
                        }
                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCN).SendInfoToFrom(dataTab);
                    }
                    //港股
                    else if (tabIndex == 1 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockHK))
                    {
                        // Hong Kong stocks, tabIndex 1, follow the same activate-then-send
                        // sequence.
                        VelnoVik.FormTradeStockHK frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockHK) as VelnoVik.FormTradeStockHK;
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            frm.WindowActived();
                        }
                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockHK).SendInfoToFrom(dataTab);
                    }
                    //深沪
                    else if (tabIndex == 3 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockCN))
                    {
                        // Shenzhen/Shanghai stocks, tabIndex 3, follow the same sequence with
                        // FormTradeStockCN.
                        VelnoVik.FormTradeStockCN frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCN) as VelnoVik.FormTradeStockCN;
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            frm.WindowActived();
                        }
                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCN).SendInfoToFrom(dataTab);
                    }
                    //美股
                    else if (tabIndex == 5 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockAM))
                    {
                        // US stocks, tabIndex 5, follow the same sequence with FormTradeStockAM.
                        VelnoVik.FormTradeStockAM frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockAM) as VelnoVik.FormTradeStockAM;
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            frm.WindowActived();
                        }
                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockAM).SendInfoToFrom(dataTab);
                    }
                    //策略
                    else if (tabIndex == 6 && BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStrategy))
                    {
                        // Strategy, tabIndex 6, is the last link of the chain; with no final else,
                        // unmatched values simply leave the chain.
                        VelnoVik.FormTradeStrategy frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStrategy) as VelnoVik.FormTradeStrategy;
                        if (!isSamePanel(thisDoc, frm))
                        {
                            activeWindow(frm);
                            frm.WindowActived();
                        }

                        BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStrategy).SendInfoToFrom(dataTab);
                    }
                }
                //老交易界面
                else
                {
                    // In the old layout every open form of the market gets the message in the
                    // written order. For example, tabIndex 2 with both FormTradeFuturesNew and
                    // FormTradeFuturesOld open handles New first, then Old.
                    if (tabIndex == 1)
                    {
                        //港股old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockHKOld))
                        {
                            VelnoVik.FormTradeStockHKOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockHKOld) as VelnoVik.FormTradeStockHKOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                // The Hong Kong, generic stock and futures New/Old forms are
                                // activated with WindowActived(false). The CN stock, domestic
                                // futures, US old and strategy old forms use the parameterless
                                // call, so keep each form's existing call when editing.
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockHKOld).SendInfoToFrom(dataTab);
                        }
                        //股New
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockNew))
                        {
                            // FormTradeStockNew and FormTradeStockOld are reached from both
                            // tabIndex 1 and tabIndex 5, so in the old layout Hong Kong and US
                            // stocks share these two forms.
                            VelnoVik.FormTradeStockNew frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockNew) as VelnoVik.FormTradeStockNew;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockNew).SendInfoToFrom(dataTab);
                        }
                        //股Old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockOld))
                        {
                            VelnoVik.FormTradeStockOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockOld) as VelnoVik.FormTradeStockOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockOld).SendInfoToFrom(dataTab);
                        }
                    }
                    else if (tabIndex == 2)
                    {
                        //期货New
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFuturesNew))
                        {
                            // Futures in the old layout go to the New form before the Old one.
                            VelnoVik.FormTradeFuturesNew frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesNew) as VelnoVik.FormTradeFuturesNew;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesNew).SendInfoToFrom(dataTab);
                        }
                        //期货Old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFuturesOld))
                        {
                            VelnoVik.FormTradeFuturesOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesOld) as VelnoVik.FormTradeFuturesOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesOld).SendInfoToFrom(dataTab);
                        }
                    }
                    else if (tabIndex == 3)
                    {
                        //大A old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockCNOld))
                        {
                            // The CN stock forms are handled Old first, then New, the reverse of
                            // the futures order above.
                            VelnoVik.FormTradeStockCNOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCNOld) as VelnoVik.FormTradeStockCNOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCNOld).SendInfoToFrom(dataTab);
                        }
                        //大A新 new
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockCNNew))
                        {
                            VelnoVik.FormTradeStockCNNew frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCNNew) as VelnoVik.FormTradeStockCNNew;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockCNNew).SendInfoToFrom(dataTab);
                        }
                    }
                    else if (tabIndex == 4)
                    {
                        //国内期货New
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFuturesCNNew))
                        {
                            // Domestic futures go to the New form before the Old one.
                            VelnoVik.FormTradeFuturesCNNew frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCNNew) as VelnoVik.FormTradeFuturesCNNew;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCNNew).SendInfoToFrom(dataTab);
                        }
                        //国内期货old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeFuturesCNOld))
                        {
                            VelnoVik.FormTradeFuturesCNOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCNOld) as VelnoVik.FormTradeFuturesCNOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeFuturesCNOld).SendInfoToFrom(dataTab);
                        }
                    }
                    else if (tabIndex == 5)
                    {
                        //美股old
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockAMOld))
                        {
                            // For US stocks the market-specific FormTradeStockAMOld is handled
                            // before the two shared generic stock forms.
                            VelnoVik.FormTradeStockAMOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockAMOld) as VelnoVik.FormTradeStockAMOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockAMOld).SendInfoToFrom(dataTab);
                        }
                        // These are the same two generic stock forms as in the tabIndex 1 branch,
                        // checked here after FormTradeStockAMOld.
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockNew))
                        {
                            VelnoVik.FormTradeStockNew frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockNew) as VelnoVik.FormTradeStockNew;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockNew).SendInfoToFrom(dataTab);
                        }
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStockOld))
                        {
                            VelnoVik.FormTradeStockOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockOld) as VelnoVik.FormTradeStockOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived(false);
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStockOld).SendInfoToFrom(dataTab);
                        }
                    }
                    else if (tabIndex == 6)
                    {
                        //old策略
                        if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormTradeStrategyOld))
                        {
                            // The old strategy layout has a single form, so tabIndex 6 reaches at
                            // most FormTradeStrategyOld.
                            VelnoVik.FormTradeStrategyOld frm = BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStrategyOld) as VelnoVik.FormTradeStrategyOld;
                            if (!isSamePanel(thisDoc, frm))
                            {
                                activeWindow(frm);
                                frm.WindowActived();
                            }
                            BaseLib.GlobalFunctions.getFormByFormKey((int)BaseLib.FormType.FormTradeStrategyOld).SendInfoToFrom(dataTab);
                        }
                    }
                }
                // This runs after either layout and for every tabIndex, including values that
                // matched no branch, so SendInfoToTradeFrm gets the message unless an exception
                // was thrown earlier.
                SendInfoToTradeFrm(dataTab);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller gets no sign that some
                // forms were skipped.
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 切换SearchFrom标签，每个窗体都会切换
        /// </summary>
        /// <param name="actionFormKey"></param>
        /// <param name="dataTab"></param>
        public void changeActionSearchFormTab(int actionFormKey, BaseLib.InfoData dataTab)
        {
            // As above, the try block means a failure in one send stops the search forms checked
            // after it.
            try
            {
                //设置全局选中标签
                if (dataTab != null)
                {
                    // Only a non-null message updates FormSelectTab. A null dataTab leaves the
                    // previous global value in place but is still forwarded to each search form
                    // below.
                    BaseLib.GlobalValues.FormSelectTab = BaseLib.GlobalFunctions.PaseInt(dataTab.Info.ToString());
                }
               
                // Each market's search form is skipped when it is the actionFormKey, so the form
                // that raised the tab change is not sent its own change. For example,
                // actionFormKey FormSearchStockCN sends to HK, AM, Futures, FuturesCN and Strategy
                // but not to CN.
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchStockHK) && actionFormKey!= (int)BaseLib.FormType.FormSearchStockHK)
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchStockHK, dataTab);
                }
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchStockCN) && actionFormKey != (int)BaseLib.FormType.FormSearchStockCN)
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchStockCN, dataTab);
                }
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchStockAM) && actionFormKey != (int)BaseLib.FormType.FormSearchStockAM)
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchStockAM, dataTab);
                }
                // The two futures search forms follow the same exists-and-not-sender rule as the
                // stock search forms.
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchFutures) && actionFormKey != (int)BaseLib.FormType.FormSearchFutures)
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchFutures, dataTab);
                }
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchFuturesCN) && actionFormKey != (int)BaseLib.FormType.FormSearchFuturesCN)
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchFuturesCN, dataTab);
                }
                // Unlike the five checks above, the strategy search form has no actionFormKey
                // exclusion, so it receives the message even when it raised the change itself.
                if (BaseLib.GlobalFunctions.FormIsExist((int)BaseLib.FormType.FormSearchStrategy))
                {
                    SendInfoToFrom((int)BaseLib.FormType.FormSearchStrategy, dataTab);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; the caller cannot tell which search forms
                // were updated before the failure.
                BaseLib.GlobalFunctions.logException(e);
            }
        }
    }
}
