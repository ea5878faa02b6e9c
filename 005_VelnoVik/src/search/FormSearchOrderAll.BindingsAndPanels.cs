/*
 * Keeps the FormSearchOrderAll grids and side panels in step with shared global lists.
 * UpdatePLOrderCount folds GlobalValues.yingsunsetDataList into remaining quantities per contract
 * and direction, and writes them as strings onto each ChiCangInfo in GlobalValues.ChiCangDataList.
 * BindHoldCodeList rebuilds the filter combo from that same list. DisposeBinding and RstBinding
 * work as a pair: the first parks the grid data sources in mainDs and subDs and detaches them, and
 * the second re-sorts the hold lists and reattaches the parked sources, reapplying each grid's
 * sort. The layout handlers embed a trade form into one of two split panels when that panel is
 * visible and still empty, and GlobalValues.currType picks which panel is expanded.
 */
namespace VelnoVik.search
{
    using BaseLib;
    using BaseLib.bean;
    using BaseLib.DraraVio;
    using DevExpress.XtraTab;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        /// <summary>
        /// Sets three count strings on every ChiCangInfo in GlobalValues.ChiCangDataList.
        /// Exceptions are logged and swallowed, so a failure partway can leave some rows updated
        /// and others not.
        /// </summary>
        private void UpdatePLOrderCount()
        {
            try
            {
                // Only rows in the three listed statuses count. Rows are grouped by contract,
                // direction, traceFlag, and whether the stop-loss and stop-profit prices parse
                // above zero. Each group's orderCnt is the total ordered minus the total filled:
                // two rows with orderQuantity 5 and 3 and filledQuantity 1 and 0 give 7. The query
                // is deferred, so it runs again against the source list for each ChiCangInfo
                // below.
                var yingsundata = GlobalValues.yingsunsetDataList
                    .Where(x => ((x.status == GlobalConstants.TRADE_STATUS_WEICHUFA) || (x.status == GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS)) || (x.status == GlobalConstants.TRADE_STATUS_BUFEN))
                    .GroupBy(x => new
                    {
                        x.contractNo,
                        x.buySale,
                        x.traceFlag,
                        lflag = (GlobalFunctions.PaseDecimal(x.stopLossPrice) > 0M) ? 1 : 0,
                        pflag = (GlobalFunctions.PaseDecimal(x.stopProfitPrice) > 0M) ? 1 : 0
                    })
                    .Select(g => new
                    {
                        code = g.Key.contractNo,
                        direct = g.Key.buySale,
                        traceFlag = g.Key.traceFlag,
                        lfalg = g.Key.lflag,
                        pflag = g.Key.pflag,
                        orderCnt = g.Sum(x => GlobalFunctions.PaseInt(x.orderQuantity)) - g.Sum(x => GlobalFunctions.PaseInt(x.filledQuantity))
                    });
                using (IEnumerator<ChiCangInfo> enumerator = GlobalValues.ChiCangDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ChiCangInfo hold = enumerator.Current;
                        // Matches on code and direction only, so groups with any traceFlag or flag
                        // pair are kept for the three sums below.
                        var holdYingSunData = yingsundata.Where(x => (x.code == hold.code) && (x.direct == hold.buySale)).ToList();
                        // When no group matches, all three fields are cleared to empty strings
                        // rather than set to "0".
                        if ((holdYingSunData == null) || (holdYingSunData.Count == 0))
                        {
                            hold.LOrderCnt = string.Empty;
                            hold.POrderCnt = string.Empty;
                            hold.TLOrderCnt = string.Empty;
                        }
                        else
                        {
                            // Groups with traceFlag "0" feed LOrderCnt when they carry a stop-loss
                            // price and POrderCnt when they carry a stop-profit price, so a group
                            // with both adds to both counts. Groups with traceFlag "1" feed
                            // TLOrderCnt whatever their price flags. Groups with any other
                            // traceFlag add to none. A match whose groups all fall outside a
                            // filter yields "0" for that field.
                            hold.LOrderCnt = holdYingSunData.Where(x => (x.traceFlag == "0") && (x.lfalg == 1)).Sum(x => x.orderCnt).ToString();
                            hold.POrderCnt = holdYingSunData.Where(x => (x.traceFlag == "0") && (x.pflag == 1)).Sum(x => x.orderCnt).ToString();
                            hold.TLOrderCnt = holdYingSunData.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt).ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Rebuilds cmbFilterList from the distinct codes in GlobalValues.ChiCangDataList, headed
        /// by the texts for the Common_All and Common_Other keys, and tries to keep the previous
        /// selection by its text.
        /// </summary>
        private void BindHoldCodeList()
        {
            try
            {
                // The text is read before the data source is replaced, because rebinding changes
                // the selection.
                string selVal = this.cmbFilterList.Text;
                // The handler is detached so that rebinding and restoring the index do not fire
                // it. It is then run once by hand at the end.
                this.cmbFilterList.SelectedIndexChanged -= new EventHandler(this.cmbFilterList_SelectedIndexChanged);
                List<string> codeList = GlobalValues.ChiCangDataList.Select(x => x.code).Distinct().ToList();
                codeList.Insert(0, GlobalFunctions.getTxtByKey("Common_Other", null));
                // Inserting at 0 twice puts the Common_All text first and the Common_Other text
                // second, so codes [A, B] become [All, Other, A, B].
                codeList.Insert(0, GlobalFunctions.getTxtByKey("Common_All", null));
                this.cmbFilterList.DataSource = null;
                this.cmbFilterList.DataSource = codeList;
                // If the old text is no longer in the list, IndexOf returns -1, and that index
                // leaves the combo with no selection.
                int index = codeList.IndexOf(selVal);
                this.cmbFilterList.SelectedIndex = index;
                this.cmbFilterList.SelectedIndexChanged += new EventHandler(this.cmbFilterList_SelectedIndexChanged);
                // Invokes the handler once with null arguments, so the restored selection is acted
                // on even though no event fired while the handler was detached.
                this.cmbFilterList_SelectedIndexChanged(null, null);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Chooses a GlobalFunctions lookup by stock type. FUTURE_CN and FUTURE_INE share one
        /// lookup, six futures-family types share another, and SPOTGOLD has its own. Every other
        /// type, including any not listed, falls through to getStockInfoStockHK.
        /// </summary>
        private StockInfo GetStockInfoByCdType(ZDEnumCls.StockType stType, string code)
        {
            StockInfo stockInfo = null;
            switch (stType)
            {
                case ZDEnumCls.StockType.FUTURE_CN:
                case ZDEnumCls.StockType.FUTURE_INE:
                    stockInfo = GlobalFunctions.getStockInfoFuturesInner(code);
                    break;

                case ZDEnumCls.StockType.SPOTGOLD:
                    stockInfo = GlobalFunctions.getStockInfoSpotGold(code);
                    break;

                case ZDEnumCls.StockType.FUTURE:
                case ZDEnumCls.StockType.FUTURE_OPTION:
                case ZDEnumCls.StockType.FUTURE_DETAIL:
                case ZDEnumCls.StockType.FUTURE_TIAOQI:
                case ZDEnumCls.StockType.FUTURE_CON:
                case ZDEnumCls.StockType.FUTURE_STOPLOSS:
                    stockInfo = GlobalFunctions.getStockInfoFutures(code);
                    break;

                default:
                    stockInfo = GlobalFunctions.getStockInfoStockHK(code);
                    break;
            }
            return stockInfo;
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself on that thread. It then saves the
        /// grid data sources in mainDs and subDs and sets them to null, so the grids stay unbound
        /// until RstBinding reattaches them.
        /// </summary>
        private void DisposeBinding()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action(this.DisposeBinding));
            }
            else
            {
                this.mainDs = this.dgvOrder.DataSource;
                this.dgvOrder.DataSource = null;
                // The sub grid's source is saved only while the sub grid is visible. Otherwise
                // subDs keeps its earlier value, and RstBinding reattaches that value if it is not
                // null.
                if (this.dgvSubOrder.Visible)
                {
                    this.subDs = this.dgvSubOrder.DataSource;
                    this.dgvSubOrder.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Unlike DisposeBinding, this method does not switch threads, so it has to be called on
        /// the UI thread, where the grids can be touched.
        /// </summary>
        private void RstBinding()
        {
            // Sorting runs before the sources are reattached, so the grids bind to lists that are
            // already reordered. Each list is sorted with its own config file path.
            this.SortHoldList_Futures(GlobalValues.ChiCangDataList, this.holdConfigFilePath_Futures);
            this.SortHoldList_FuturesINE(GlobalValues.ChiCangDataListIne, this.holdConfigFilePath_FuturesINE);
            this.SortHoldList_Stock(TradeDataManager.StockHKEX.ChiCangDataList, this.holdConfigFilePath_HK);
            this.SortHoldList_Stock(TradeDataManager.StockNASD.ChiCangDataList, this.holdConfigFilePath_AM);
            this.SortHoldList_Stock(TradeDataManager.StockKRX.ChiCangDataList, this.holdConfigFilePath_KRX);
            this.SortHoldList_Stock(TradeDataManager.StockSGXQ.ChiCangDataList, this.holdConfigFilePath_SGQ);
            this.SortHoldList_Stock(TradeDataManager.StockASX.ChiCangDataList, TradeDataManager.StockASX.holdConfigFilePath);
            if (this.mainDs != null)
            {
                this.dgvOrder.DataSource = this.mainDs;
                // If the grid still reports a sorted column and a direction, the same sort is
                // applied again to the rebound rows. SortOrder.None keeps the list order.
                if ((this.dgvOrder.SortedColumn != null) && (this.dgvOrder.SortOrder != SortOrder.None))
                {
                    if (this.dgvOrder.SortOrder == SortOrder.Ascending)
                    {
                        this.dgvOrder.Sort(this.dgvOrder.SortedColumn, ListSortDirection.Ascending);
                    }
                    else
                    {
                        this.dgvOrder.Sort(this.dgvOrder.SortedColumn, ListSortDirection.Descending);
                    }
                }
                // Resets the current cell through GetFirstVisibleCell, so the row selected before
                // the rebind is not kept.
                this.dgvOrder.CurrentCell = this.dgvOrder.GetFirstVisibleCell();
            }
            if (this.subDs != null)
            {
                // Same restore as the main grid, applied to the sub grid's saved source.
                this.dgvSubOrder.DataSource = this.subDs;
                if ((this.dgvSubOrder.SortedColumn != null) && (this.dgvSubOrder.SortOrder != SortOrder.None))
                {
                    if (this.dgvSubOrder.SortOrder == SortOrder.Ascending)
                    {
                        this.dgvSubOrder.Sort(this.dgvSubOrder.SortedColumn, ListSortDirection.Ascending);
                    }
                    else
                    {
                        this.dgvSubOrder.Sort(this.dgvSubOrder.SortedColumn, ListSortDirection.Descending);
                    }
                }
                this.dgvSubOrder.CurrentCell = this.dgvSubOrder.GetFirstVisibleCell();
            }
        }

        /// <summary>
        /// Embeds FormTradeClassic in the main split's Panel1 only when that panel is visible and
        /// has no controls. Once the panel holds the form, later calls do nothing.
        /// </summary>
        private void panel_trade_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.splitContainerControl_main.Panel1.Visible && (this.splitContainerControl_main.Panel1.Controls.Count == 0))
                {
                    GlobalFunctions.SetForm<FormTradeClassic>(0x424, this.splitContainerControl_main.Panel1);
                    // The 140-pixel splitter distance is scaled by SystemDpi only when the DPI
                    // differs from 1 and SystemScaleRate is 1. For example, a SystemDpi of 1.5
                    // gives 210. The int cast truncates any fraction.
                    int distance = 140;
                    if ((GlobalValues.SystemDpi != 1f) && (GlobalValues.SystemScaleRate == 1f))
                    {
                        distance = (int) (distance * GlobalValues.SystemDpi);
                    }
                    this.splitContainerControl_main.SplitterDistance = distance;
                    // Applies the current skin to the embedded form, provided GlobalFunctions
                    // reports form key 0x424 as existing.
                    if (GlobalFunctions.FormIsExist(0x424))
                    {
                        (GlobalFunctions.getFormByFormKey(0x424) as DummyDoc).changeFormSkinNo();
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void panel_tradeModern_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors panel_trade_VisibleChanged for the bottom split and FormTradeModern
                // under form key 0x425.
                if (this.splitContainerControl_bottom.Panel1.Visible && (this.splitContainerControl_bottom.Panel1.Controls.Count == 0))
                {
                    GlobalFunctions.SetForm<FormTradeModern>(0x425, this.splitContainerControl_bottom.Panel1);
                    // Same scaling rule with a base of 320, so a SystemDpi of 1.25 gives 400.
                    int distance = 320;
                    if ((GlobalValues.SystemDpi != 1f) && (GlobalValues.SystemScaleRate == 1f))
                    {
                        distance = (int) (distance * GlobalValues.SystemDpi);
                    }
                    this.splitContainerControl_bottom.SplitterDistance = distance;
                    if (GlobalFunctions.FormIsExist(0x425))
                    {
                        (GlobalFunctions.getFormByFormKey(0x425) as DummyDoc).changeFormSkinNo();
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// currType 1 expands the classic panel and 5 the modern one, collapsing the other in each
        /// case. Any other value collapses both panels and leaves GlobalValues.CurrentTradeForm
        /// unchanged.
        /// </summary>
        private void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                switch (GlobalValues.currType)
                {
                    case 1:
                        this.splitContainerControl_main.Panel1Collapsed = false;
                        this.splitContainerControl_bottom.Panel1Collapsed = true;
                        // Called directly, so the form is embedded at once if the panel is now
                        // visible and still empty.
                        this.panel_trade_VisibleChanged(null, null);
                        GlobalValues.CurrentTradeForm = GlobalFunctions.getFormByFormKey(0x424);
                        break;

                    case 5:
                        this.splitContainerControl_main.Panel1Collapsed = true;
                        this.splitContainerControl_bottom.Panel1Collapsed = false;
                        this.panel_tradeModern_VisibleChanged(null, null);
                        GlobalValues.CurrentTradeForm = GlobalFunctions.getFormByFormKey(0x425);
                        break;

                    default:
                        this.splitContainerControl_main.Panel1Collapsed = true;
                        this.splitContainerControl_bottom.Panel1Collapsed = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void FormSearchOrderAll_SizeChanged(object sender, EventArgs e)
        {
        }

        private void panel_trade_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // DrawBorder takes its sides in the order left, top, right, bottom. Only the
                // bottom is drawn, as a one-pixel line in the grid colour; the red sides use
                // ButtonBorderStyle.None and are not painted.
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Red, 1, ButtonBorderStyle.None, Color.Red, 1, ButtonBorderStyle.None, Color.Red, 1, ButtonBorderStyle.None, GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Same bottom-only border as panel_trade.
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Red, 1, ButtonBorderStyle.None, Color.Red, 1, ButtonBorderStyle.None, Color.Red, 1, ButtonBorderStyle.None, GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void panel_tradeModern_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Here only the right side is drawn, in the grid colour; the other three sides use
                // ButtonBorderStyle.None.
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Red, 1, ButtonBorderStyle.None, Color.Red, 1, ButtonBorderStyle.None, GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 1, ButtonBorderStyle.Solid, Color.Red, 1, ButtonBorderStyle.None);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void pnlRight_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Every resize of pnlRight reruns RstFormLayout, and its exceptions are logged
                // rather than thrown.
                this.RstFormLayout();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Maps Spot, Futures and FuturesInner to their tab pages and shows or hides the matching
        /// page. Any other trade type changes nothing.
        /// </summary>
        private void TabHeaderVisible(TradeType tradeType, bool visible)
        {
            try
            {
                XtraTabPage tabItem = null;
                if (tradeType == TradeType.Spot)
                {
                    tabItem = this.tabPageStock;
                }
                else if (tradeType == TradeType.Futures)
                {
                    tabItem = this.tabPageFutures;
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    tabItem = this.tabPageFuturesCN;
                }
                if (tabItem != null)
                {
                    tabItem.PageVisible = visible;
                    // Showing the Futures tab also sets the INE tab's visibility from the
                    // TradeRight of the ZD_FuturesCNOut_DEFAULT config. Hiding the Futures tab
                    // leaves the INE tab as it is.
                    if ((tradeType == TradeType.Futures) && visible)
                    {
                        this.tabPage_INE.PageVisible = TradeConfigDataManager.FuturesCNOutInstance["ZD_FuturesCNOut_DEFAULT"].TradeRight;
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Stores pnlMainView's width as a fraction of pnlRight's width for the current search
        /// type, so 600 of 800 gives 0.75. Other search types store nothing. A pnlRight width of
        /// zero makes the decimal division throw DivideByZeroException, which is logged.
        /// </summary>
        private void splitter_viewType_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (this.SearchType == ZDEnumCls.SearchType.Weituo)
                {
                    this.viewTypeGuadan.DistanceRate = (this.pnlMainView.Width * 1.0M) / ((decimal) this.pnlRight.Width);
                }
                else if (this.SearchType == ZDEnumCls.SearchType.Account)
                {
                    this.viewTypeAccount.DistanceRate = (this.pnlMainView.Width * 1.0M) / ((decimal) this.pnlRight.Width);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then always defers to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
