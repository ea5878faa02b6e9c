/*
 * Maps the tab selection of the combined search form to a StockType value and, the other way
 * round, rebuilds the form from the current SearchType and StockType. SetFormBySearchAndStock is
 * the central path. It restores the only-show-selected checkbox, reloads the main grid and the
 * optional side grid through the InitialDgvBy* methods, and then selects the outer and inner tabs
 * that match StockType. The grid initializers record the chosen column file and data list in
 * mainDgvColConfigFile/mainDs or subDgvColConfigFile/subDs before binding. The synchronization
 * helpers push the selected instrument or the form key through InfoHandler. They use global flags
 * both as on/off switches and as guards against re-entry.
 */
using System;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using BaseLib.DraraVio;


using DevExpress.Utils;
using BaseLib;
using BaseLib.Bean;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

using CommonClassLib;
using System.Collections.Concurrent;

using StockType = BaseLib.DraraVio.ZDEnumCls.StockType;
using SearchType = BaseLib.DraraVio.ZDEnumCls.SearchType;

namespace VelnoVik.search
{
    /// <summary>
    /// 综合查询界面
    /// </summary>
    public partial class FormSearchOrderAll : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// 外出时记录查询的界面的选项
        /// </summary>
        /// <returns></returns>
        public int GetSelectTab()
        {
            // STOCK_HK is the fallback result whenever no branch below matches. That includes an
            // outer tab that is none of the four known pages and an exception thrown before any
            // assignment.
            StockType stockType = StockType.STOCK_HK;
            try
            {
                // HK, AM, KRX and SGQ are matched by the caption text of the selected inner page,
                // but ASX is matched by page reference. If two pages share a caption, the first
                // branch in this order wins.
                if (tabControl_OrderSearch.SelectedTabPage == tabPageStock)
                {
                    //港股
                    if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockHK.Text)
                    {
                        stockType = StockType.STOCK_HK;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockAM.Text)
                    {
                        stockType = StockType.STOCK_AM;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockKRX.Text)
                    {
                        stockType = StockType.STOCK_KR;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockSGQ.Text)
                    {
                        stockType = StockType.STOCK_SGQ;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage == tabPageStockASX)
                    {
                        stockType = StockType.STOCK_ASX;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageFutures)
                {
                    // In this method every futures inner page other than INE reports plain FUTURE.
                    // getSelectTabType, by contrast, separates the condition, detail, tiaoqi and
                    // yingsun pages.
                    stockType = StockType.FUTURE;
                    if (tabControl_futures.SelectedTabPage == tabPage_INE)
                    {
                        stockType = StockType.FUTURE_INE;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageFuturesCN)
                {
                    stockType = StockType.FUTURE_CN;
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageSpotGold)
                {
                    stockType = StockType.SPOTGOLD;
                }
            }
            catch (Exception e)
            {
                // A failure, for example a null SelectedTabPage on the stock inner control, is
                // only logged, and the value assigned so far is still returned.
                GlobalFunctions.logException(e);
            }
            // The result is the enum cast to int. For example, the Futures outer tab with
            // tabPage_INE selected returns (int)StockType.FUTURE_INE.
            return (int)stockType;
        }

        /// <summary>
        /// 获取当前要显示的产品类型，并且更新StockType，主要是为了不丢失查询单子时没有注册的信息,
        /// 正常点击界面的时候，会触发注册的时候的事件
        /// </summary>
        /// <returns></returns>
        private int getSelectTabType()
        {
            // The mapping is the same as in GetSelectTab but finer grained, so that StockType can
            // be refreshed for pages whose selection did not go through the usual tab events.
            StockType stockType = StockType.STOCK_HK;
            try
            {
                if (tabControl_OrderSearch.SelectedTabPage == tabPageStock)
                {
                    //港股
                    if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockHK.Text)
                    {
                        stockType = StockType.STOCK_HK;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockAM.Text)
                    {
                        stockType = StockType.STOCK_AM;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockKRX.Text)
                    {
                        stockType = StockType.STOCK_KR;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage.Text == tabPageStockSGQ.Text)
                    {
                        stockType = StockType.STOCK_SGQ;
                    }
                    else if (tabControl_OrderStockSearch.SelectedTabPage == tabPageStockASX)
                    {
                        stockType = StockType.STOCK_ASX;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageFutures)
                {
                    // The value starts as FUTURE and is refined by the inner page. Any inner page
                    // not listed here, such as tabPage_futures or tabPage_order, leaves it as
                    // FUTURE.
                    stockType = StockType.FUTURE;
                    if (tabControl_futures.SelectedTabPage == tabPage_INE)
                    {
                        stockType = StockType.FUTURE_INE;
                    }
                    else if (tabControl_futures.SelectedTabPage == tabPage_condition)
                    {
                        stockType = StockType.FUTURE_CON;
                    }
                    else if (tabControl_futures.SelectedTabPage == tabPage_detail)
                    {
                        stockType = StockType.FUTURE_DETAIL;
                    }
                    else if (tabControl_futures.SelectedTabPage == tabPage_tiaoqi)
                    {
                        stockType = StockType.FUTURE_TIAOQI;
                    }
                    else if (tabControl_futures.SelectedTabPage == tabPage_yingsun)
                    {
                        stockType = StockType.FUTURE_STOPLOSS;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageFuturesCN)
                {
                    // The domestic-futures outer page checks the same tabControl_futures inner
                    // control, and only its detail page gets a distinct type.
                    stockType = StockType.FUTURE_CN;
                    if (tabControl_futures.SelectedTabPage == tabPage_detail)
                    {
                        stockType = StockType.FUTURE_CN_DETAIL;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTabPage == tabPageSpotGold)
                {
                    stockType = StockType.SPOTGOLD;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return (int)stockType;
        }

        #region 窗体交互函数

        /// <summary>
        /// Filters the order grid so that only rows for the currently selected instrument stay
        /// visible, or shows every row again when onlyShowSelect is false. Calls from other threads
        /// are marshalled to the UI thread.
        /// </summary>
        private void DoOnlyShowSelectStock(bool onlyShowSelect)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the same method
                // with the same flag. The early return stops the worker thread from touching the
                // grid itself.
                this.Invoke(new MethodInvoker(() => { DoOnlyShowSelectStock(onlyShowSelect); }));
                return;
            }
            // Only the Weituo search type is filtered; in every other search type this method
            // changes nothing.
            if (this.SearchType == ZDEnumCls.SearchType.Weituo)
            {
                int count = dgvOrder.RowCount;
                WeiTuoInfo wtInfo = null;
                if (dgvOrder.DataSource != null)
                {
                    // The CurrencyManager is fetched so that binding can be suspended around each
                    // hide. WinForms refuses to make the row at the currency manager's position
                    // invisible while binding is active.
                    CurrencyManager cm = (CurrencyManager)this.BindingContext[dgvOrder.DataSource];
                    string currSelectCode = "";
                    if (BaseLib.GlobalValues.currSelectedStockInfo != null)
                    {
                        currSelectCode = BaseLib.GlobalValues.currSelectedStockInfo.code;
                        // For a main contract, the code of its referenced contract is used
                        // instead, so order rows are compared against that underlying code.
                        if (BaseLib.GlobalValues.currSelectedStockInfo.IsMain)
                        {
                            currSelectCode = BaseLib.GlobalValues.currSelectedStockInfo.MainReferenceStockInfo.code;
                        }
                    }
                    // Rows are walked from the last one to the first.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        if (onlyShowSelect == false)
                        {
                            dgvOrder.Rows[i].Visible = true;
                        }
                        else
                        {
                            wtInfo = dgvOrder.Rows[i].DataBoundItem as WeiTuoInfo;
                            if (wtInfo != null)
                            {
                                // An empty selected code means there is no filter, so every
                                // WeiTuoInfo row is left visible even when onlyShowSelect is true.
                                if (string.IsNullOrEmpty(currSelectCode) || wtInfo.code == currSelectCode)
                                {
                                    dgvOrder.Rows[i].Visible = true;
                                }
                                else
                                {
                                    cm.SuspendBinding();
                                    dgvOrder.Rows[i].Visible = false;
                                    cm.ResumeBinding();
                                }
                            }
                            else if (dgvOrder.Rows[i].DataBoundItem is BaseLib.bean.ConditionOrderInfo)
                            {
                                // Condition-order rows are compared by contractNo rather than
                                // code. Rows bound to any other type keep their current
                                // visibility.
                                BaseLib.bean.ConditionOrderInfo conInfo = dgvOrder.Rows[i].DataBoundItem as BaseLib.bean.ConditionOrderInfo;
                                if (conInfo != null)
                                {
                                    if (string.IsNullOrEmpty(currSelectCode) || conInfo.contractNo == currSelectCode)
                                    {
                                        dgvOrder.Rows[i].Visible = true;
                                    }
                                    else
                                    {
                                        cm.SuspendBinding();
                                        dgvOrder.Rows[i].Visible = false;
                                        cm.ResumeBinding();
                                    }
                                }
                            }
                        }
                    }
                }

                // If filtering has hidden the current row, the first displayed row is selected, so
                // a visible row carries the selection.
                if (dgvOrder.FirstDisplayedCell != null
                    && onlyShowSelect == true
                    && dgvOrder.CurrentRow != null
                    && dgvOrder.CurrentRow.Displayed == false)
                {
                    dgvOrder.FirstDisplayedCell.OwningRow.Selected = true;
                }

                // Repaints the grid so the visibility changes made with binding suspended are
                // drawn.
                dgvOrder.Refresh();
            }
        }


        /// <summary>
        /// Only replaces StockType when the move crosses the INE boundary or when IsFutures reports
        /// the current value as non-futures. If IsFutures is true for the current value and neither
        /// the old nor the new value is FUTURE_INE, the call returns without any change. A move
        /// into or out of FUTURE_INE is always applied.
        /// </summary>
        private void SetStockTypeWhenFutures(StockType tempType)
        {
            if (BusinessFunction.IsFutures(StockType) && tempType != StockType.FUTURE_INE && this.StockType != StockType.FUTURE_INE)
            {
                //这里不直接配置StockType是因为涨跌幅板块在处理，期货和国内期货之前的切换
                //只在不同market之间的（期货-国内期货）才允许处理
                return;
            }
            StockType = tempType;
        }

        /// <summary>
        /// 选择特定的行情条件单
        /// </summary>
        /// <param name="info"></param>
        private void selectConditionInfoReal(BaseLib.bean.ConditionOrderInfo info)
        {
            // The row is found by reference equality between DataBoundItem and info, not by
            // comparing field values. A null info, or an object that is not bound to any row,
            // leaves the selection untouched.
            try
            {
                if (info != null)
                {
                    int len = dgvOrder.Rows.Count;
                    // The scan runs bottom-up and stops at the first hit. If the same object were
                    // bound twice, the lowest row would be chosen.
                    for (int i = len - 1; i >= 0; i--)
                    {
                        if (dgvOrder.Rows[i].DataBoundItem == info)
                        {
                            dgvOrder.Rows[i].Selected = true;
                            // After selecting the row, its index is passed to displayDataGridRow
                            // together with the grid.
                            GlobalFunctions.displayDataGridRow(dgvOrder, i);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Broadcasts this form's key to other forms through InfoHandler, but only while global
        /// linkage is on.
        /// </summary>
        private void SynchroForm()
        {
            try
            {
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    return;
                }
                if (InfoHandler != null && BaseLib.GlobalValues.needSynForm == true)
                {
                    // needSynForm is cleared for the duration of the handler call. Any SynchroForm
                    // reached from inside the handler therefore skips, which prevents an endless
                    // ping-pong between linked forms.
                    BaseLib.GlobalValues.needSynForm = false;
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroForm;
                    info.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(info));
                    // The flag is restored after the call and again in the catch block, so an
                    // exception in a handler cannot leave form sync switched off for the whole
                    // application.
                    BaseLib.GlobalValues.needSynForm = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                BaseLib.GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// Publishes the globally selected instrument to linked forms, with the same
        /// clear-then-restore guard on needSynMarketInfo as SynchroForm. Each skipped case is
        /// logged along with the current StockType.
        /// </summary>
        private void SynchroStockInfo()
        {
            try
            {
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    GlobalFunctions.logOperation("linkageFlag=false，无法同步行情！type=" + StockType);
                    return;
                }
                if (InfoHandler != null && BaseLib.GlobalValues.needSynMarketInfo == true)
                {
                    BaseLib.GlobalValues.needSynMarketInfo = false;
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroStockInfo;
                    // The payload is read from the global selection rather than passed in. Callers
                    // must therefore set currSelectedStockInfo first, as sendStockInfo does.
                    info.Info = BaseLib.GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(info));
                    BaseLib.GlobalValues.needSynMarketInfo = true;
                }
                else
                {
                    GlobalFunctions.logOperation("needSynMarketInfo=false，无法同步行情！type=" + StockType);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // Restores the guard even if a handler throws, so later selections can still be
                // synchronized.
                BaseLib.GlobalValues.needSynMarketInfo = true;
            }
        }

        /// <summary>
        /// Entry point for a user selecting an instrument in this form. Nothing is sent while the
        /// global data-loading flag is set.
        /// </summary>
        private void sendStockInfo(BaseLib.StockInfo stock)
        {
            try
            {
                if (BaseLib.GlobalValues.IsLoadingDataFlag)
                {
                    GlobalFunctions.logOperation("IsLoadingDataFlag=true，无法同步行情！type=" + this.StockType + ";code=" + stock.code);
                    return;
                }
                    if (stock != null
                        && InfoHandler != null)
                {
                    // The global selection is only overwritten when a handler is attached. Without
                    // a handler, currSelectedStockInfo keeps its previous value.
                    BaseLib.GlobalValues.currSelectedStockInfo = stock;
                    SynchroStockInfo();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



        #endregion

        #region 多类型查询支持

        /// <summary>
        /// Rebuilds the grids and tab selection from SearchType and StockType. isTabControlChanging
        /// makes any call that reaches this method while it is already running return at once. The
        /// finally block clears the flag even if a step throws.
        /// </summary>
        private void SetFormBySearchAndStock(bool isSubViewOnly)
        {
            if (isTabControlChanging)
            {
                return;
            }
            isTabControlChanging = true;

            try
            {
                // In Weituo mode the only-show-selected checkbox is restored from the state stored
                // per trade kind. The kind is chosen by testing futures, then stock, then domestic
                // futures, then spot gold; any other StockType leaves the checkbox as it is.
                if (this.SearchType == ZDEnumCls.SearchType.Weituo)
                {
                    if (BaseLib.BusinessFunction.IsFutures(StockType))
                    {
                        chkShowSelOnly.Checked = this.GetOnlyShowSelStatus(BaseLib.DraraVio.ZDEnumCls.TradeKind.Futures);
                    }
                    else if (BaseLib.BusinessFunction.IsStock(StockType))
                    {
                        chkShowSelOnly.Checked = this.GetOnlyShowSelStatus(BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut);
                    }
                    else if (BaseLib.BusinessFunction.IsFuturesCN(StockType))
                    {
                        chkShowSelOnly.Checked = this.GetOnlyShowSelStatus(BaseLib.DraraVio.ZDEnumCls.TradeKind.FutureIn);
                    }
                    else if (StockType == StockType.SPOTGOLD)
                    {
                        chkShowSelOnly.Checked = this.GetOnlyShowSelStatus(BaseLib.DraraVio.ZDEnumCls.TradeKind.Spot);
                    }
                }

                // When isSubViewOnly is true, only the side panel is rebuilt. Otherwise the order
                // is main grid, modify button, side panel, futures tabs and then layout.
                // RstTabFuture receives true only for the Account search type.
                if (isSubViewOnly)
                {
                    ShowSubViewBySearchAndStock();
                }
                else
                {
                    SetDgvBySelectTabType();
                    ShowHideModifyButton();
                    ShowSubViewBySearchAndStock();
                    if (SearchType == ZDEnumCls.SearchType.Account)
                    {
                        RstTabFuture(SearchType, StockType, true);
                    }
                    else
                    {
                        RstTabFuture(SearchType, StockType, false);
                    }

                    RstFormLayout();
                }

                // The tabs are set to match StockType afterwards, so the UI follows the type and
                // not the reverse. The guard flag above is still set while these selections are
                // made.
                if (StockType == StockType.STOCK_HK)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTabPage = tabPageStockHK;
                }
                else if (StockType == StockType.STOCK_AM)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTabPage = tabPageStockAM;
                }
                else if (StockType == StockType.STOCK_KR)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTabPage = tabPageStockKRX;
                }
                else if (StockType == StockType.STOCK_SGQ)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTabPage = tabPageStockSGQ;
                }
                else if (StockType == StockType.STOCK_ASX)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTabPage = tabPageStockASX;
                }
                else if (StockType == StockType.FUTURE_CN)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFuturesCN;
                    // The total page is only selected if it is currently in the tab collection,
                    // because pages may have been removed, for example by RstTabFuture.
                    if (tabControl_futures.TabPages.Contains(this.tabPage_total))
                    {
                        tabControl_futures.SelectedTabPage = this.tabPage_total;
                    }
                }
                else if (StockType == StockType.FUTURE_CN_DETAIL)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFuturesCN;
                    tabControl_futures.SelectedTabPage = this.tabPage_detail;
                }
                else if (StockType == StockType.SPOTGOLD)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageSpotGold;
                }
                else if (StockType == StockType.FUTURE_INE)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFutures;
                    tabControl_futures.SelectedTabPage = tabPage_INE;
                }
                else if (StockType == StockType.FUTURE)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFutures;
                    // For plain FUTURE the first page present is selected, trying tabPage_futures,
                    // then tabPage_order, then tabPage_total. If none is present, the inner
                    // selection is left unchanged.
                    if (tabControl_futures.TabPages.Contains(this.tabPage_futures))
                    {
                        tabControl_futures.SelectedTabPage = this.tabPage_futures;
                    }
                    else if (tabControl_futures.TabPages.Contains(this.tabPage_order))
                    {
                        tabControl_futures.SelectedTabPage = this.tabPage_order;
                    }
                    else if (tabControl_futures.TabPages.Contains(this.tabPage_total))
                    {
                        tabControl_futures.SelectedTabPage = this.tabPage_total;
                    }
                }
                else if (StockType == StockType.FUTURE_TIAOQI)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFutures;
                    tabControl_futures.SelectedTabPage = tabPage_tiaoqi;
                }
                else if (StockType == StockType.FUTURE_STOPLOSS)
                {
                    tabControl_OrderSearch.SelectedTabPage = tabPageFutures;
                    tabControl_futures.SelectedTabPage = tabPage_yingsun;
                }
                else if (StockType == StockType.FUTURE_CON)
                {
                    // FUTURE_CON and FUTURE_DETAIL change only the inner futures page and leave
                    // the outer tab where it was.
                    tabControl_futures.SelectedTabPage = this.tabPage_condition;
                }
                else if (StockType == StockType.FUTURE_DETAIL)
                {
                    tabControl_futures.SelectedTabPage = this.tabPage_detail;
                }
            }
            finally
            {
                isTabControlChanging = false;
            }
        }

        /// <summary>
        /// 根据SearchType和StockType，来调整显示子界面
        /// </summary>
        private void ShowSubViewBySearchAndStock()
        {
            // A side panel is shown only for Guadan or Account when the stored ViewType for that
            // search type is not HideSubView. Every other search type always uses a single
            // full-width grid.
            if ((SearchType == ZDEnumCls.SearchType.Guadan && this.viewTypeGuadan.ViewType != FormSearchOrderAll.ViewType.HideSubView)
                || (SearchType == ZDEnumCls.SearchType.Account && this.viewTypeAccount.ViewType != FormSearchOrderAll.ViewType.HideSubView))
            {
                pnlMainView.Dock = DockStyle.Left;
                if (SearchType == ZDEnumCls.SearchType.Guadan)
                {
                    // The main panel takes a fraction of the right panel width. For example, a
                    // pnlRight.Width of 1000 with a DistanceRate of 0.6 gives (int)600.0 = 600
                    // pixels. The fractional part is truncated by the cast.
                    pnlMainView.Width = (int)(this.pnlRight.Width * viewTypeGuadan.DistanceRate);
                }
                else if (SearchType == ZDEnumCls.SearchType.Account)
                {
                    pnlMainView.Width = (int)(this.pnlRight.Width * viewTypeAccount.DistanceRate);
                }
                else
                {
                    //默认两边一样大
                    pnlMainView.Width = this.pnlRight.Width / 2 - 1;
                }

                pnlSubView.Visible = true;
                dgvSubOrder.Visible = true;

                //强制停靠到右边
                pnlSubView.Dock = DockStyle.Fill;
                // WinForms docks controls in reverse z-order. Bringing the Fill-docked side panel
                // to the front makes it lay out last, so it fills the space left by the
                // Left-docked main panel instead of covering it.
                pnlSubView.BringToFront();

                splitter_viewType.Visible = true;

                // The side grid is rebound every time the panel is shown, so it reflects the
                // current StockType.
                SetSubDgvBySelectTabType();
            }
            else
            {
                //隐藏子视图
                splitter_viewType.Visible = false;
                // With the side panel hidden, the main panel switches back to Fill and takes the
                // whole width.
                pnlSubView.Visible = false;
                pnlMainView.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 切换到委托界面的时候，记得要刷新数据表选中状态
        /// </summary>
        private void SetDgvBySelectTabType()
        {
            // Each search type rebinds the main grid through its own initializer. A SearchType not
            // listed here leaves the grid bound to its previous data.
            switch (SearchType)
            {
                case ZDEnumCls.SearchType.Weituo:
                    GlobalFunctions.logOperation("综合查询窗体切换到委托的场合");
                    InitialDgvByWeituo(dgvOrder);

                    break;
                case ZDEnumCls.SearchType.Guadan:
                    GlobalFunctions.logOperation("综合查询窗体切换到挂单的场合");
                    InitialDgvByGuadan(dgvOrder);
                    break;
                case ZDEnumCls.SearchType.Filled:
                    GlobalFunctions.logOperation("综合查询窗体切换到成交的场合");
                    InitialDgvByFilled(dgvOrder);

                    break;
                case ZDEnumCls.SearchType.Hold:
                    GlobalFunctions.logOperation("综合查询窗体切换到持仓的场合");
                    InitialDgvByHold(dgvOrder);

                    break;
                case ZDEnumCls.SearchType.Account:
                    GlobalFunctions.logOperation("综合查询窗体切换到资金的场合");
                    InitialDgvByAccount(dgvOrder);

                    break;

            }


            // Context-menu items are set after binding and always run, even for an unlisted
            // SearchType, using the form's current search and stock types.
            SetMenuItemByType(dgvOrder, this.SearchType, this.StockType);
        }

        private void SetSubDgvBySelectTabType()
        {
            // The side grid only exists for Guadan and Account. For every other search type,
            // viewType stays HideSubView and neither branch below runs.
            ViewType viewType = ViewType.HideSubView;
            if (SearchType == ZDEnumCls.SearchType.Guadan)
            {
                viewType = viewTypeGuadan.ViewType;
            }
            else if (SearchType == ZDEnumCls.SearchType.Account)
            {
                viewType = viewTypeAccount.ViewType;
            }


            if (viewType == FormSearchOrderAll.ViewType.FilledInSub)
            {
                InitialDgvByFilled(dgvSubOrder, true);
                // The side grid's menu is built for the search type it actually shows (Filled or
                // Hold), not for the form's own SearchType.
                SetSubViewMenuItemByType(dgvSubOrder, ZDEnumCls.SearchType.Filled, this.StockType);

            }
            else if (viewType == FormSearchOrderAll.ViewType.HoldInSub)
            {
                InitialDgvByHold(dgvSubOrder, true);
                SetSubViewMenuItemByType(dgvSubOrder, ZDEnumCls.SearchType.Hold, this.StockType);
            }

            // tabCtrl_Sub is re-adapted in every case, even when no branch above rebound the side
            // grid.
            tabCtrl_Sub.CallSelfAdapte();
        }

        /// <summary>
        /// Picks the column-layout file and the order data list for the current StockType. FUTURE,
        /// FUTURE_DETAIL, FUTURE_STOPLOSS and FUTURE_TIAOQI share one futures list, while
        /// FUTURE_CON uses the separate condition-order list. The stock lists come from
        /// TradeDataManager, one per exchange, and FUTURE_CN and FUTURE_CN_DETAIL share the
        /// domestic-futures list.
        /// </summary>
        private void InitialDgvByWeituo(DoubleBufferDataGridView dgv, bool isSubView = false)
        {
            string DataGridColFileName = string.Empty;
            object DataList = null;
            if (this.StockType == StockType.FUTURE
                || this.StockType == StockType.FUTURE_DETAIL
                || this.StockType == StockType.FUTURE_STOPLOSS
                || this.StockType == StockType.FUTURE_TIAOQI)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_Futures;
                DataList = GlobalValues.WeiTuoDataList;
            }
            else if (this.StockType == StockType.FUTURE_CON)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Condition_Futures;
                DataList = GlobalValues.conditionDataList;
            }
            else if (this.StockType == StockType.FUTURE_INE)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_INE;
                DataList = GlobalValues.WeiTuoDataListIne;
            }
            else if (this.StockType == StockType.STOCK_HK)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_StockHK;
                DataList = TradeDataManager.StockHKEX.WeiTuoDataList;
            }
            else if (this.StockType == StockType.STOCK_AM)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_StockAM;
                DataList = TradeDataManager.StockNASD.WeiTuoDataList;
            }
            else if (this.StockType == StockType.STOCK_KR)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_StockKRX;
                DataList = TradeDataManager.StockKRX.WeiTuoDataList;
            }
            else if (this.StockType == StockType.STOCK_SGQ)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_StockSGQ;
                DataList = TradeDataManager.StockSGXQ.WeiTuoDataList;
            }
            else if (this.StockType == StockType.STOCK_ASX)
            {
                // ASX takes its column file from TradeDataManager.StockASX instead of
                // GlobalValues, unlike the other stock markets.
                DataGridColFileName = TradeDataManager.StockASX.ColumnDisplayFile_Order;
                DataList = TradeDataManager.StockASX.WeiTuoDataList;
            }
            else if (this.StockType == StockType.FUTURE_CN || this.StockType == StockType.FUTURE_CN_DETAIL)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_FuturesCN;
                DataList = GlobalValues.WeiTuoDataListFuturesCN;
            }
            else if (this.StockType == StockType.SPOTGOLD)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_Order_SpotGold;
                DataList = GlobalValues.WeiTuoDataListSpot;
            }

            // The choice is recorded before the null check. An unmatched StockType therefore
            // stores an empty file name and a null data source in the main or side fields.
            if (!isSubView)
            {
                mainDgvColConfigFile = DataGridColFileName;
                mainDs = DataList;
            }
            else
            {
                subDgvColConfigFile = DataGridColFileName;
                subDs = DataList;
            }

            // The grid is only rebound when a data list was found. Otherwise it keeps showing the
            // previous data, even though the stored fields are now empty.
            if (DataList != null)
            {
                InitDataGrid(dgv, DataGridColFileName, DataList, true);
                // The only-show-selected filter is reapplied to the freshly bound rows, using the
                // checkbox state restored earlier by SetFormBySearchAndStock.
                DoOnlyShowSelectStock(chkShowSelOnly.Checked);
            }
        }

        /// <summary>
        /// This has the same structure as InitialDgvByWeituo, but FUTURE_CON shares the general
        /// futures pending-order list here instead of using a condition list. No only-show-selected
        /// filtering is applied afterwards.
        /// </summary>
        private void InitialDgvByGuadan(DoubleBufferDataGridView dgv, bool isSubView = false)
        {

            string DataGridColFileName = string.Empty;
            object DataList = null;
            if (this.StockType == StockType.FUTURE
                || this.StockType == StockType.FUTURE_DETAIL
                || this.StockType == StockType.FUTURE_CON
                || this.StockType == StockType.FUTURE_STOPLOSS
                || this.StockType == StockType.FUTURE_TIAOQI)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_Futures;
                DataList = GlobalValues.GuaDanDataList;
            }
            else if (this.StockType == StockType.FUTURE_INE)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_INE;
                DataList = GlobalValues.GuaDanDataListIne;
            }
            else if (this.StockType == StockType.STOCK_HK)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockHK;
                DataList = TradeDataManager.StockHKEX.GuaDanDataList;
            }
            else if (this.StockType == StockType.STOCK_AM)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockAM;
                DataList = TradeDataManager.StockNASD.GuaDanDataList;
            }
            else if (this.StockType == StockType.STOCK_KR)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockKRX;
                DataList = TradeDataManager.StockKRX.GuaDanDataList;
            }
            else if (this.StockType == StockType.STOCK_SGQ)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockSGQ;
                DataList = TradeDataManager.StockSGXQ.GuaDanDataList;
            }
            else if (this.StockType == StockType.STOCK_ASX)
            {
                DataGridColFileName = TradeDataManager.StockASX.ColumnDisplayFile_GuaDan;
                DataList = TradeDataManager.StockASX.GuaDanDataList;
            }
            else if (this.StockType == StockType.FUTURE_CN || this.StockType == StockType.FUTURE_CN_DETAIL)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN;
                DataList = GlobalValues.GuaDanDataListFuturesCN;
            }
            else if (this.StockType == StockType.SPOTGOLD)
            {
                DataGridColFileName = GlobalValues.ColumnDisplayFile_GuaDan_SpotGold;
                DataList = GlobalValues.GuaDanDataListSpot;
            }

            // As in the Weituo initializer, the main or side fields are updated even when no list
            // matched the StockType.
            if (!isSubView)
            {
                mainDgvColConfigFile = DataGridColFileName;
                mainDs = DataList;
            }
            else
            {
                subDgvColConfigFile = DataGridColFileName;
                subDs = DataList;
            }

            if (DataList != null)
            {
                InitDataGrid(dgv, DataGridColFileName, DataList, true);
            }
        }

        #endregion

    }
}
