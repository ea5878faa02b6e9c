/*
 * Picks, for the form's current StockType, which column-layout file and which shared data list a
 * filled, hold or account grid binds to, and arranges the futures tab strip and the
 * operation-button panels. The three InitialDgvBy methods follow one pattern: choose a layout and
 * a list, store them in the main or sub fields depending on isSubView, then call InitDataGrid only
 * when a list was chosen. RstTabFuture rebuilds the futures tab pages, and
 * SetStockTabAndPnlSortBtnBySearchTypeAndStockType then reads that page count to decide visibility
 * and layout. ShowHideModifyButton hides every button panel, reveals the ones that fit the search
 * and stock type, and sizes them through SetAllPnlWidth and SetPanelWidth.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GroupTradeLib;
using TelnoRio.Common;
using FenneLio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region  普通函数
        /// <summary>
        /// Binds a grid to fill data. Totals-versus-detail is decided here: the plain futures types
        /// show totals in the main grid and per-fill detail in the sub grid, while the other types
        /// have one list for both.
        /// </summary>
        private void InitialDgvByFilled(DoubleBufferDataGridView dgv, bool isSubView = false)
        {
            // These defaults remain when no branch matches, so an unlisted StockType leaves
            // colFile empty and ds null, which still overwrites the stored main or sub fields
            // below.
            string colFile = string.Empty;
            object ds = null;
            if (this.StockType == ZDEnumCls.StockType.FUTURE ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CON ||
                this.StockType == ZDEnumCls.StockType.FUTURE_STOPLOSS)
            {
                // The sub view shows the per-fill detail list and layout under the totals shown in
                // the main view.
                if (isSubView)
                {
                    colFile = GlobalValues.ColumnDisplayFile_Fill_Futures;
                    ds = GlobalValues.ChengJiaoDetailDataList;
                }
                else
                {
                    colFile = GlobalValues.ColumnDisplayFile_Fill_FuturesTotal;
                    ds = GlobalValues.ChengJiaoDataList;
                }
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_DETAIL)
            {
                // FUTURE_DETAIL uses the same layout and list as the futures sub view, whatever
                // isSubView is.
                colFile = GlobalValues.ColumnDisplayFile_Fill_Futures;
                ds = GlobalValues.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_TIAOQI)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi;
                ds = GlobalValues.TiaoqiDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_INE)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_INE;
                ds = GlobalValues.ChengJiaoDataListDetailIne;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_HK)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_StockHK;
                ds = TradeDataManager.StockHKEX.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_AM)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_StockAM;
                ds = TradeDataManager.StockNASD.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_KR)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_StockKRX;
                ds = TradeDataManager.StockKRX.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_SGQ)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_StockSGQ;
                ds = TradeDataManager.StockSGXQ.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_ASX)
            {
                // ASX keeps its layout path on its TradeDataManager entry rather than in
                // GlobalValues, unlike the other stock markets.
                colFile = TradeDataManager.StockASX.ColumnDisplayFile_Fill_Detail;
                ds = TradeDataManager.StockASX.ChengJiaoDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_CN ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
            {
                // For FUTURE_CN the main grid shows totals; for FUTURE_CN_DETAIL both main and sub
                // get the detail list, because the sub-view check comes first and the detail
                // branch repeats it.
                if (isSubView)
                {
                    colFile = GlobalValues.ColumnDisplayFile_Fill_FuturesCN;
                    ds = GlobalValues.ChengJiaoDetailDataListFuturesCN;
                }
                else if (this.StockType == ZDEnumCls.StockType.FUTURE_CN)
                {
                    colFile = GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal;
                    ds = GlobalValues.ChengJiaoDataListFuturesCN;
                }
                else if (this.StockType == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
                {
                    colFile = GlobalValues.ColumnDisplayFile_Fill_FuturesCN;
                    ds = GlobalValues.ChengJiaoDetailDataListFuturesCN;
                }
            }
            else if (this.StockType == ZDEnumCls.StockType.SPOTGOLD)
            {
                colFile = GlobalValues.ColumnDisplayFile_Fill_SpotGold;
                ds = GlobalValues.ChengJiaoDetailDataListSpot;
            }
            // The chosen pair is recorded even when ds is null, so a failed match also clears what
            // the main or sub grid had stored before.
            if (!isSubView)
            {
                this.mainDgvColConfigFile = colFile;
                mainDs = ds;
            }
            else
            {
                this.subDgvColConfigFile = colFile;
                subDs = ds;
            }
            if (ds != null)
            {
                // Filled grids pass true as the last InitDataGrid argument, while the hold and
                // account grids pass false.
                InitDataGrid(dgv, colFile, ds, true);
            }
        }
        /// <summary>
        /// Binds a grid to holdings. Most types first hand their hold list to a sort helper
        /// together with a per-market config path, and only then store and bind that same list
        /// object.
        /// </summary>
        private void InitialDgvByHold(DoubleBufferDataGridView dgv, bool isSubView = false)
        {
            string colFile = string.Empty;
            object ds = null;
            // FUTURE_TIAOQI is grouped with the plain futures types here, so it shows ordinary
            // futures holdings rather than a separate list.
            if (this.StockType == ZDEnumCls.StockType.FUTURE ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CON ||
                this.StockType == ZDEnumCls.StockType.FUTURE_TIAOQI)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_Futures;
                // The sort runs before the list is assigned and bound, so any ordering it applies
                // is already in place when the grid first draws.
                SortHoldList_Futures(GlobalValues.ChiCangDataList, this.holdConfigFilePath_Futures);
                ds = GlobalValues.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_DETAIL)
            {
                colFile = GlobalValues.ColumnDisplayFile_HoldDetail_Futures;
                ds = GlobalValues.ChiCangDetailDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_STOPLOSS)
            {
                // The stop-loss type shows the profit/loss setting list instead of holdings.
                colFile = GlobalValues.ColumnDisplayFile_YingSunSet_Futures;
                // The order count and the holding-code list are refreshed before the list is
                // bound.
                UpdatePLOrderCount();
                BindHoldCodeList();
                ds = GlobalValues.StopLossProfitSetDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_INE)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_INE;
                SortHoldList_FuturesINE(GlobalValues.ChiCangDataListIne, this.holdConfigFilePath_FuturesINE);
                ds = GlobalValues.ChiCangDataListIne;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_HK)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_StockHK;
                SortHoldList_Stock(TradeDataManager.StockHKEX.ChiCangDataList, this.holdConfigFilePath_HK);
                ds = TradeDataManager.StockHKEX.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_AM)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_StockAM;
                SortHoldList_Stock(TradeDataManager.StockNASD.ChiCangDataList, this.holdConfigFilePath_AM);
                ds = TradeDataManager.StockNASD.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_KR)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_StockKRX;
                SortHoldList_Stock(TradeDataManager.StockKRX.ChiCangDataList, this.holdConfigFilePath_KRX);
                ds = TradeDataManager.StockKRX.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_SGQ)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_StockSGQ;
                SortHoldList_Stock(TradeDataManager.StockSGXQ.ChiCangDataList, this.holdConfigFilePath_SGQ);
                ds = TradeDataManager.StockSGXQ.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_ASX)
            {
                colFile = TradeDataManager.StockASX.ColumnDisplayFile_Hold_Total;
                // ASX takes both its layout file and its sort config path from its
                // TradeDataManager entry instead of from form fields.
                SortHoldList_Stock(TradeDataManager.StockASX.ChiCangDataList, TradeDataManager.StockASX.holdConfigFilePath);
                ds = TradeDataManager.StockASX.ChiCangDataList;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_CN ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
            {
                // Both mainland futures types share one hold list and layout, and no sort helper
                // is called for them, nor for SPOTGOLD.
                colFile = GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                ds = GlobalValues.ChiCangDataCNList;
            }
            else if (this.StockType == ZDEnumCls.StockType.SPOTGOLD)
            {
                colFile = GlobalValues.ColumnDisplayFile_Hold_SpotGold;
                ds = GlobalValues.ChiCangDetailDataListSpot;
            }
            if (!isSubView)
            {
                this.mainDgvColConfigFile = colFile;
                mainDs = ds;
            }
            else
            {
                this.subDgvColConfigFile = colFile;
                subDs = ds;
            }
            if (ds != null)
            {
                InitDataGrid(dgv, colFile, ds, false);
            }
        }
        /// <summary>
        /// Binds a grid to account funds. Only INE separates from the other futures types; every
        /// stock market shares one layout and list.
        /// </summary>
        private void InitialDgvByAccount(DoubleBufferDataGridView dgv, bool isSubView = false)
        {
            string colFile = string.Empty;
            object ds = null;
            if (this.StockType == ZDEnumCls.StockType.FUTURE ||
                this.StockType == ZDEnumCls.StockType.FUTURE_DETAIL ||
                this.StockType == ZDEnumCls.StockType.FUTURE_INE ||
                this.StockType == ZDEnumCls.StockType.FUTURE_TIAOQI ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CON ||
                this.StockType == ZDEnumCls.StockType.FUTURE_STOPLOSS)
            {
                // INE has its own funds list even though it sits in the same futures group.
                if (this.StockType == ZDEnumCls.StockType.FUTURE_INE)
                {
                    colFile = GlobalValues.ColumnDisplayFile_Account_FuturesINE;
                    ds = GlobalValues.ZiJinDataINEList;
                }
                else
                {
                    colFile = GlobalValues.ColumnDisplayFile_Account_Futures;
                    ds = GlobalValues.ZiJinDataList;
                }
            }
            else if (this.StockType == ZDEnumCls.StockType.STOCK_HK ||
                this.StockType == ZDEnumCls.StockType.STOCK_AM ||
                this.StockType == ZDEnumCls.StockType.STOCK_KR||
                this.StockType == ZDEnumCls.StockType.STOCK_SGQ||
                this.StockType == ZDEnumCls.StockType.STOCK_ASX)
            {
                // All five stock markets use the same layout file and funds list, so the market
                // makes no difference to this grid.
                colFile = GlobalValues.ColumnDisplayFile_Account_StockHK2;
                ds = GlobalValues.ZiJinDataListStockHK;
            }
            else if (this.StockType == ZDEnumCls.StockType.FUTURE_CN ||
                this.StockType == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
            {
                colFile = GlobalValues.ColumnDisplayFile_Account_FuturesInner;
                ds = GlobalValues.ZiJinDataListFuturesCNInner;
            }
            else if (this.StockType == ZDEnumCls.StockType.SPOTGOLD)
            {
                colFile = GlobalValues.ColumnDisplayFile_Account_SpotGold;
                ds = GlobalValues.ZiJinDataListSpot;
            }
            // Stored the same way as in the filled and hold methods, so the last InitialDgvBy call
            // made for a view decides its stored layout and list.
            if (!isSubView)
            {
                this.mainDgvColConfigFile = colFile;
                mainDs = ds;
            }
            else
            {
                this.subDgvColConfigFile = colFile;
                subDs = ds;
            }
            if (ds != null)
            {
                InitDataGrid(dgv, colFile, ds, false);
            }
        }
        #endregion

        #region Common
        /// <summary>
        /// Clears the futures tab control and adds back only the pages this search type needs. The
        /// stock argument is read only for Filled; INE pages depend on CanUseINEFlag, and the
        /// condition or profit/loss pages also need a current futures user.
        /// </summary>
        private void RstTabFuture(ZDEnumCls.SearchType search, ZDEnumCls.StockType stock, bool isSubView)
        {
            this.tabControl_futures.TabPages.Clear();
            // Every sub view gets the same pages, whatever the search type: the futures page, plus
            // INE when enabled.
            if (isSubView)
            {
                this.tabControl_futures.TabPages.Add(this.tabPage_futures);
                if (GlobalValues.CanUseINEFlag)
                {
                    this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                }
            }
            else
            {
                if (search == ZDEnumCls.SearchType.Weituo)
                {
                    this.tabControl_futures.TabPages.Add(this.tabPage_order);
                    if (GlobalValues.CanUseINEFlag)
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                    }
                    // The condition page needs both the profit/loss feature flag and a non-empty
                    // futures user; either missing hides it.
                    if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_condition);
                    }
                }
                else if (search == ZDEnumCls.SearchType.Guadan)
                {
                    this.tabControl_futures.TabPages.Add(this.tabPage_futures);
                    if (GlobalValues.CanUseINEFlag)
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                    }
                }
                else if (search == ZDEnumCls.SearchType.Filled)
                {
                    // Mainland futures fills get only total and detail pages, with no tiaoqi or
                    // INE page.
                    if (stock == ZDEnumCls.StockType.FUTURE_CN || stock == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_total);
                        this.tabControl_futures.TabPages.Add(this.tabPage_detail);
                    }
                    else
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_total);
                        this.tabControl_futures.TabPages.Add(this.tabPage_detail);
                        this.tabControl_futures.TabPages.Add(this.tabPage_tiaoqi);
                        if (GlobalValues.CanUseINEFlag)
                        {
                            this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                        }
                    }
                }
                else if (search == ZDEnumCls.SearchType.Hold)
                {
                    // Example: with INE enabled, the profit/loss flag on and a futures user logged
                    // in, a Hold search ends with four pages: total, detail, INE and yingsun.
                    this.tabControl_futures.TabPages.Add(this.tabPage_total);
                    this.tabControl_futures.TabPages.Add(this.tabPage_detail);
                    if (GlobalValues.CanUseINEFlag)
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                    }
                    if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_yingsun);
                    }
                }
                else if (search == ZDEnumCls.SearchType.Account)
                {
                    this.tabControl_futures.TabPages.Add(this.tabPage_futures);
                    if (GlobalValues.CanUseINEFlag)
                    {
                        this.tabControl_futures.TabPages.Add(this.tabPage_INE);
                    }
                }
            }
        }
        /// <summary>
        /// Decides which of the two tab controls shows and lays out the sub tab, the host panel and
        /// panel1. It reads tabControl_futures.TabPages.Count, so it gives the intended result only
        /// after RstTabFuture has filled the pages.
        /// </summary>
        private void SetStockTabAndPnlSortBtnBySearchTypeAndStockType(ZDEnumCls.SearchType search, ZDEnumCls.StockType stock)
        {
            bool isFutureType = BusinessFunction.IsFutures(stock);
            bool isStockType = BusinessFunction.IsStock(stock);
            // An account search with holdings in the sub view never shows the stock tabs, and
            // shows the futures tabs only for a futures type.
            if (search == ZDEnumCls.SearchType.Account && viewTypeAccount.ViewType == FormSearchOrderAll.ViewType.HoldInSub)
            {
                this.tabControl_OrderStockSearch.Visible = false;
                if (isFutureType)
                {
                    // A single page offers no choice, so the whole futures tab control is hidden
                    // rather than showing one lone tab.
                    if (this.tabControl_futures.TabPages.Count == 1)
                    {
                        this.tabControl_futures.Visible = false;
                    }
                    else
                    {
                        this.tabControl_futures.Visible = true;
                    }
                }
                else
                {
                    this.tabControl_futures.Visible = false;
                }
            }
            else
            {
                if (isStockType)
                {
                    this.tabControl_OrderStockSearch.Visible = true;
                    this.tabControl_futures.Visible = false;
                }
                else if (isFutureType)
                {
                    this.tabControl_OrderStockSearch.Visible = false;
                    if (this.tabControl_futures.TabPages.Count == 1)
                    {
                        this.tabControl_futures.Visible = false;
                    }
                    else
                    {
                        this.tabControl_futures.Visible = true;
                    }
                }
                else
                {
                    // When the type counts as neither stock nor futures, futures tabs can still
                    // appear, but only for a Filled search on FUTURE_CN or FUTURE_CN_DETAIL.
                    if (search == ZDEnumCls.SearchType.Filled &&
                        (stock == ZDEnumCls.StockType.FUTURE_CN ||
                        stock == ZDEnumCls.StockType.FUTURE_CN_DETAIL))
                    {
                        this.tabControl_OrderStockSearch.Visible = false;
                        if (this.tabControl_futures.TabPages.Count == 1)
                        {
                            this.tabControl_futures.Visible = false;
                        }
                        else
                        {
                            this.tabControl_futures.Visible = true;
                        }
                    }
                    else
                    {
                        this.tabControl_OrderStockSearch.Visible = false;
                        this.tabControl_futures.Visible = false;
                    }
                }
            }
            // The host panel is shown exactly when one of the two tab controls is, and the visible
            // one is raised above the other.
            this.pnlTabCtrlStockType.Visible = this.tabControl_OrderStockSearch.Visible || this.tabControl_futures.Visible;
            if (this.tabControl_OrderStockSearch.Visible)
            {
                this.tabControl_OrderStockSearch.BringToFront();
            }
            else if (this.tabControl_futures.Visible)
            {
                this.tabControl_futures.BringToFront();
            }
            // Sub-tab height is the sub panel height plus the tab header height plus 2; for
            // example 200 + 24 + 2 gives 226.
            if (search == ZDEnumCls.SearchType.Account && !isFutureType && viewTypeAccount.ViewType == FormSearchOrderAll.ViewType.HoldInSub)
            {
                this.tabCtrl_Sub.Dock = DockStyle.Top;
                this.tabCtrl_Sub.Height = this.pnlSubView.Height + this.tabCtrl_Sub.ItemSize.Height + 2;
            }
            // Because of the negated futures test, this branch runs only for an account search on
            // a stock type that is not also a futures type, with holdings not shown in the sub
            // view.
            if (search == ZDEnumCls.SearchType.Account && !isFutureType && viewTypeAccount.ViewType != FormSearchOrderAll.ViewType.HoldInSub && (isStockType || isFutureType))
            {
                // Here the visible tab control takes the host panel's size but lines up with the
                // sub panel's left edge, and the host panel itself is hidden.
                if (this.tabControl_OrderStockSearch.Visible)
                {
                    this.pnlTabCtrlStockType.Visible = false;
                    this.tabControl_OrderStockSearch.Width = this.pnlTabCtrlStockType.Width;
                    this.tabControl_OrderStockSearch.Height = this.pnlTabCtrlStockType.Height;
                    this.tabControl_OrderStockSearch.Left = this.pnlSubView.Left;
                }
                else if (this.tabControl_futures.Visible)  //期货在账户查询时候更改位置
                {
                    this.pnlTabCtrlStockType.Visible = false;
                    this.tabControl_futures.Width = this.pnlTabCtrlStockType.Width;
                    this.tabControl_futures.Height = this.pnlTabCtrlStockType.Height;
                    this.tabControl_futures.Left = this.pnlSubView.Left;
                }
                this.tabCtrl_Sub.Dock = DockStyle.Top;
                this.tabCtrl_Sub.Height = this.pnlSubView.Height + this.tabCtrl_Sub.ItemSize.Height + 2;
                // The flag is true only while panel1 is re-docked.
                this.isSizeChangingByCustom = true;
                // Docking to Top with the saved height and then back to Fill makes WinForms lay
                // panel1 out again against the resized sub tab without losing its height.
                int height = this.panel1.Height;
                this.panel1.Dock = DockStyle.Top;
                this.panel1.Height = height;
                this.panel1.Dock = DockStyle.Fill;
                this.isSizeChangingByCustom = false;
            }
            else
            {
                // Every other case sizes the sub tab the same way, and a visible tab control fills
                // the host panel starting at its left edge (Left 0).
                this.tabCtrl_Sub.Dock = DockStyle.Top;
                this.tabCtrl_Sub.Height = this.pnlSubView.Height + this.tabCtrl_Sub.ItemSize.Height + 2;
                if (this.pnlTabCtrlStockType.Visible)
                {
                    if (this.tabControl_OrderStockSearch.Visible)
                    {
                        this.tabControl_OrderStockSearch.Width = this.pnlTabCtrlStockType.Width;
                        this.tabControl_OrderStockSearch.Height = this.pnlTabCtrlStockType.Height;
                        this.tabControl_OrderStockSearch.Left = 0;
                    }
                    else if (this.tabControl_futures.Visible)
                    {
                        this.tabControl_futures.Width = this.pnlTabCtrlStockType.Width;
                        this.tabControl_futures.Height = this.pnlTabCtrlStockType.Height;
                        this.tabControl_futures.Left = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Shows the button panels that fit the current search and stock type. It first hides every
        /// panel, then turns some back on, and then resizes the container. Any exception is logged
        /// and swallowed, so a half-applied visibility state can remain on screen.
        /// </summary>
        private void ShowHideModifyButton()
        {
            try
            {
                // Starting from all panels hidden ensures that panels left over from the previous
                // search or stock type do not stay visible.
                HideAllBtnPnl();
                if (this.SearchType == ZDEnumCls.SearchType.Weituo ||
                    this.SearchType == ZDEnumCls.SearchType.Guadan)
                {
                    // Order and pending-order searches get cancel-all, cancel-selected and modify
                    // for FUTURE and the five stock markets. INE, mainland futures and spot gold
                    // get only the two cancel panels, and any other type gets none.
                    if (this.StockType == ZDEnumCls.StockType.FUTURE ||
                        this.StockType == ZDEnumCls.StockType.STOCK_HK ||
                        this.StockType == ZDEnumCls.StockType.STOCK_AM ||
                        this.StockType == ZDEnumCls.StockType.STOCK_KR ||
                        this.StockType == ZDEnumCls.StockType.STOCK_SGQ ||
                        this.StockType == ZDEnumCls.StockType.STOCK_ASX)
                    {
                        this.pnlBtnCancelAll.Visible = true;
                        this.pnlBtnCancelSelected.Visible = true;
                        this.pnlBtnModify.Visible = true;
                    }
                    else if (this.StockType == ZDEnumCls.StockType.FUTURE_INE ||
                        this.StockType == ZDEnumCls.StockType.FUTURE_CN ||
                        this.StockType == ZDEnumCls.StockType.SPOTGOLD)
                    {
                        this.pnlBtnCancelAll.Visible = true;
                        this.pnlBtnCancelSelected.Visible = true;
                    }
                    // Only the order search offers the show-selected-only option. Its label
                    // depends on whether the type is a stock or a futures type, and it keeps its
                    // previous text when the type is neither.
                    if (this.SearchType == ZDEnumCls.SearchType.Weituo)
                    {
                        this.pnlShowSelOnly.Visible = true;
                        if (BusinessFunction.IsStock(StockType))
                        {
                            this.chkShowSelOnly.Text = GlobalFunctions.getTxtByKey("Common_chkShowSelOnlyStock");// "只显示已选股票";
                        }
                        else if (BusinessFunction.IsFutures(StockType) ||
                            BusinessFunction.IsFuturesCN(StockType))
                        {
                            this.chkShowSelOnly.Text = GlobalFunctions.getTxtByKey("Common_chkShowSelOnlyFutures");// "只显示已选合约";
                        }
                    }
                    else
                    {
                        this.pnlShowSelOnly.Visible = false;
                    }
                }
                else if (this.SearchType == ZDEnumCls.SearchType.Hold)
                {
                    // In a Hold search, FUTURE gets the liquidation, market close, convert and
                    // stop-loss panels. STOCK_AM gets market close and, when short selling is
                    // allowed, the two sell-out panels.
                    if (this.StockType == ZDEnumCls.StockType.FUTURE)
                    {
                        this.pnlBtnLiquidationAll.Visible = true;
                        this.pnlBtnMarketPingCang.Visible = true;
                        this.pnlBtnConvertKaicangMarket.Visible = true;
                        this.pnlBtnStopLossProfit.Visible = true;
                    }
                    else if (this.StockType == ZDEnumCls.StockType.STOCK_AM)
                    {
                        this.pnlBtnMarketPingCang.Visible = true;
                        if (GlobalValues.CanUseShortSell == true)
                        {
                            this.pnlBtnSellOutCounterPingcang.Visible = true;
                            this.pnlBtnSellOutMarketPingcang.Visible = true;
                        }
                    }
                    else if (this.StockType == ZDEnumCls.StockType.FUTURE_STOPLOSS)
                    {
                        this.pnlBtnYSClearAll.Visible = true;
                        this.pnlBtnFilterList.Visible = true;
                    }
                    // Counter close and need-confirm appear for every hold type except detail and
                    // stop-loss, including types that had no branch above.
                    if (this.StockType != ZDEnumCls.StockType.FUTURE_DETAIL && this.StockType != ZDEnumCls.StockType.FUTURE_STOPLOSS)
                    {
                        this.pnlBtnCounterPingCang.Visible = true;
                        this.pnlBtnSaveAllToSelf.Visible = false;
                        this.pnlBtnNeedConfirm.Visible = true;
                    }
                    // ASX overrides the panel just enabled, so it shows need-confirm without
                    // counter close.
                    if (this.StockType == ZDEnumCls.StockType.STOCK_ASX)
                    {
                        this.pnlBtnCounterPingCang.Visible = false;
                    }
                    // Unless the common_order_hold_showpingcang_flag setting is exactly "1", every
                    // close-position panel is hidden again, including ones enabled above.
                    // Stop-loss, filter and need-confirm panels are unaffected.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_hold_showpingcang_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        this.pnlBtnLiquidationAll.Visible = false;
                        this.pnlBtnMarketPingCang.Visible = false;
                        this.pnlBtnConvertKaicangMarket.Visible = false;
                        this.pnlBtnCounterPingCang.Visible = false;
                        this.pnlBtnSellOutCounterPingcang.Visible = false;
                        this.pnlBtnSellOutMarketPingcang.Visible = false;
                    }
                }
                this.pnlOperationBtn.BringToFront();
                SetAllPnlWidth();
                // Width must be set before this refresh, which is there to stop button texts from
                // being drawn side by side.
                this.Refresh();//强制刷新一下避免出现文字并列现象
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Makes the button container visible but hides each direct child that is a Panel; other
        /// kinds of child controls keep their visibility.
        /// </summary>
        private void HideAllBtnPnl()
        {
            this.pnlOperationBtn.Visible = true;
            foreach (Control ctrl in this.pnlOperationBtn.Controls)
            {
                if (ctrl is Panel)
                {
                    ((Panel)ctrl).Visible = false;
                }
            }
        }
        /// <summary>
        /// Resizes each visible panel, then sets the container width to the right edge of the
        /// rightmost visible panel plus 20 pixels scaled by DPI.
        /// </summary>
        private void SetAllPnlWidth()
        {
            Control ctrlLargestLeft = null;
            foreach (Control ctrl in this.pnlOperationBtn.Controls)
            {
                if (ctrl is Panel && ctrl.Visible)
                {
                    SetPanelWidth(ctrl as Panel);
                    // The rightmost panel is taken by its Left value after it has been resized.
                    if (ctrlLargestLeft == null || ctrlLargestLeft.Left < ctrl.Left)
                    {
                        ctrlLargestLeft = ctrl;
                    }
                }
            }
            if (ctrlLargestLeft != null)
            {
                // Example: a panel at Left 300 with Width 90 at DPI 1.25 gives 300 + 90 + 25 =
                // 415.
                this.pnlOperationBtn.Width = ctrlLargestLeft.Left + ctrlLargestLeft.Width + (int)(20 * GlobalValues.SystemDpi);
            }
            else
            {
                // With no visible panel the container shrinks to a fixed 10 pixels instead of
                // zero.
                this.pnlOperationBtn.Width = 10;
            }
        }
        /// <summary>
        /// Sizes a panel from the text of its first check box or button, measured with the form's
        /// font metrics; a panel with no such child keeps its width.
        /// </summary>
        private void SetPanelWidth(Panel pnl)
        {
            Control ctrlCheck = null;
            foreach (Control ctrl in pnl.Controls)
            {
                // Only the first matching child counts, so a panel holding several controls is
                // sized for that one alone.
                if (ctrl is ZDCheckBoxEX || ctrl is BaseLib.ZDButton || ctrl is BaseLib.TelnoRio.Controls.ZDButton)
                {
                    ctrlCheck = ctrl;
                    break;
                }
            }
            if (ctrlCheck != null)
            {
                Graphics g = this.CreateGraphics();
                // The measured width is truncated to an integer and then 1 is added, so fractional
                // text widths round up.
                int margewidth = (int)g.MeasureString(ctrlCheck.Text, ctrlCheck.Font).Width + 1;
                if (ctrlCheck is ZDCheckBoxEX)
                {
                    // For a check box, the box image width is added before scaling. Example: text
                    // 61 plus image 16 at DPI 1.0 gives 77 × 1.2 = 92.4, stored as 92.
                    pnl.Width = (int)((margewidth + GlobalValues.Check_Off.Width) * 1.2 * GlobalValues.SystemDpi);
                }
                else if (ctrlCheck is BaseLib.ZDButton)
                {
                    pnl.Width = (int)((margewidth + 10) * 1.2 * GlobalValues.SystemDpi);
                }
                else if (ctrlCheck is BaseLib.TelnoRio.Controls.ZDButton)
                {
                    // This button type gets the same 10-pixel padding and 1.2 factor but no DPI
                    // scaling, unlike the BaseLib button.
                    pnl.Width = (int)((margewidth + 10) * 1.2);
                }
                g.Dispose();
            }
        }
        #endregion
    }
}
