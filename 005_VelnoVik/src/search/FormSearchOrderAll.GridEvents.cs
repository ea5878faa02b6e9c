/*
 * Event handlers and a refresh routine for the order search grid. Cell formatting picks text
 * colours from the current SearchType, the column name and the row's bound item. When rows are
 * added, the select-only filter is re-applied and the grid can scroll to the first visible row.
 * FreshSearchRslt first makes sure a current-user value exists for the market in StockType. It
 * then reloads the grid through FreshDataGridDataSource with a search type taken from SearchType,
 * and finishes with DisposeBinding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraEditors;
using BaseLib.DraraVio;
using GroupTradeLib;
using TelnoRio.Common;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region 表格事件

        /// <summary>
        /// Runs for each cell as it is painted. Every branch sets SelectionForeColor to the same
        /// value as ForeColor, so a selected row keeps its meaning colour instead of the default
        /// selection colour.
        /// </summary>
        void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                // Rejects header cells (RowIndex -1) and stale indexes past the current row count
                // before Rows[] is read.
                if (dataGrid == null || e == null || e.RowIndex >= dataGrid.Rows.Count || e.RowIndex < 0)
                    return;

                DataGridViewRow row = dataGrid.Rows[e.RowIndex];
                DataGridViewColumn col = dataGrid.Columns[e.ColumnIndex];
              
                if (row == null || col == null)
                    return;

                // Rows in these two views may be bound to WeiTuoInfo or GuaDanInfo. Both types
                // expose the same four fields. A row bound to any other type leaves all four
                // strings empty, and the column checks below then run against "".
                if (SearchType == ZDEnumCls.SearchType.Weituo || SearchType == ZDEnumCls.SearchType.Guadan)
                {
                    string buySale = "";
                    string status = "";
                    string okNum = "";
                    string addReduce = "";
                    if (row.DataBoundItem is WeiTuoInfo)
                    {
                        WeiTuoInfo item = row.DataBoundItem as WeiTuoInfo;
                        if (item == null)
                            return;
                        buySale = item.buySale;
                        status = item.status;
                        okNum = item.okNumber;                       
                        addReduce = item.addReduce;
                    }
                    else if (row.DataBoundItem is GuaDanInfo)
                    {
                        GuaDanInfo item = row.DataBoundItem as GuaDanInfo;
                        if (item == null)
                            return;
                        buySale = item.buySale;
                        status = item.status;
                        okNum = item.okNumber;
                        addReduce = item.addReduce;
                    }
                    // These three ifs are separate from the buySale/status/okNumber/addReduce
                    // chain below. Each test is a different column name, so at most one of all the
                    // checks matches a given cell.
                    if (col.Name == "fuying" || col.Name == "holdProfitMarketBuy")
                    {
                        // The colour comes from the cell's own displayed value through GetColor,
                        // not from the bound item's fields.
                        e.CellStyle.ForeColor = GlobalFunctions.GetColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    if (col.Name == "preFuYing")
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }                                              
                    if (col.Name == "totalHoldSaleNumber")
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }   
                    if (col.Name == "buySale")
                    {
                        // A buySale that matches neither constant, including "", leaves the cell's
                        // style untouched.
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }
                    else if (col.Name == "status")
                    {
                        e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(status);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (col.Name == "okNumber")
                    {                            
                        // okNumber is parsed with PaseInt. Only a result above zero turns the text
                        // red; zero or less keeps the default colour.
                        if (GlobalFunctions.PaseInt(okNum) > 0)
                        {
                            e.CellStyle.ForeColor = Color.Red;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }
                    else if (col.Name == "addReduce")
                    {                                                    
                        // Every value other than TRADE_KAIPING_KAICANG, including "" from an
                        // unrecognised row type, gets the sale colour.
                        if (addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }
                }                

                // In the Hold view only ChiCangDetailInfo rows supply buySale. It is compared with
                // the literal "买" rather than a GlobalConstants value. Any other value, including
                // "", falls to the sale colour in both the buySale and okNumber columns.
                if (SearchType == ZDEnumCls.SearchType.Hold)
                {
                    string buySale = "";
                    if (row.DataBoundItem is ChiCangDetailInfo)
                    {
                        ChiCangDetailInfo item = row.DataBoundItem as ChiCangDetailInfo;
                        if (item == null)
                            return;
                        buySale = item.buySale;
                    }
                    if (col.Name == "buySale")
                    {
                        if (buySale == "买")
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }
                    else if (col.Name == "okNumber")
                    {
                        // okNumber uses the row's direction here, while the Weituo/Guadan branch
                        // above colours it by quantity.
                        if (buySale == "买")
                        {
                            e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }

                    // This chain is separate from the buySale/okNumber chain above. Total columns
                    // have fixed colours, and the profit columns take GetColor of their own value,
                    // as in the Weituo/Guadan branch.
                    if (col.Name == "totalHoldBuyNumber")
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (col.Name == "totalHoldSaleNumber")
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (col.Name == "FHoldVol" || col.Name == "preFuYing")
                    {
                        e.CellStyle.ForeColor = GlobalFunctions.GetColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (col.Name == "fuying" || col.Name == "holdProfitMarketBuy" || col.Name == "holdProfitMarketSale")
                    {
                        e.CellStyle.ForeColor = GlobalFunctions.GetColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                }                                
            }
            catch (Exception ex)
            {
                // The exception is only logged, not rethrown, so a formatting failure leaves that
                // cell in its default style and painting goes on.
                GlobalFunctions.logException(ex);
            }
        }

        void dataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void dataGrid_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // The select-only filter is applied to the new rows first, because it can hide
                // rows and so change which row is the first visible one.
                DoOnlyShowSelectStock(chkShowSelOnly.Checked);

                DoubleBufferDataGridView dataGrid = sender as DoubleBufferDataGridView;
                if (GlobalValues.NeedShowFirstRow)
                {
                    // Stays -1 when the filter hides every row, and that -1 is passed on as is.
                    int firstVisibleRow = -1;
                    for (int i = 0; i < dataGrid.RowCount; i++)
                    {
                        if (dataGrid.Rows[i].Visible)
                        {
                            firstVisibleRow = i;
                            break;
                        }
                    }
                    // Runs only when the global NeedShowFirstRow flag is set; otherwise the scroll
                    // position is left alone.
                    GlobalFunctions.displayDataGridRow(dataGrid, firstVisibleRow);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion      

        /// <summary>
        /// 刷新数据列表（持仓刷新、未成交刷新等 等）
        /// </summary>
        private void FreshSearchRslt()
        {
            // These four stock markets share the single CurrentUserStockHK value. Every failed
            // check shows a localised message and returns early, so neither the refresh nor
            // DisposeBinding runs.
            if (StockType == ZDEnumCls.StockType.STOCK_HK
                || StockType == ZDEnumCls.StockType.STOCK_KR
                || StockType == ZDEnumCls.StockType.STOCK_SGQ
                || StockType == ZDEnumCls.StockType.STOCK_ASX)
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                    return;
                }
            }
            else if (StockType == ZDEnumCls.StockType.STOCK_AM)
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                    return;
                }
            }
            else if (StockType == ZDEnumCls.StockType.FUTURE
                || StockType == ZDEnumCls.StockType.FUTURE_DETAIL
                || StockType == ZDEnumCls.StockType.FUTURE_TIAOQI
                || StockType == ZDEnumCls.StockType.FUTURE_CON
                || StockType == ZDEnumCls.StockType.FUTURE_STOPLOSS
                || StockType == ZDEnumCls.StockType.FUTURE_INE)
            {
                // All six futures variants depend on CurrentUserFutures.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }
            }
            else if (StockType == ZDEnumCls.StockType.FUTURE_CN
                || StockType == ZDEnumCls.StockType.FUTURE_CN_DETAIL)
            {
                // The user field to check depends on InnerTradeFlag. With the flag false,
                // CurrentUserFuturesInner must be non-empty. With it true, CurrentUserFutures must
                // be non-empty. For example, the flag true with only CurrentUserFuturesInner set
                // still shows message 100059.
                if ((!GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                    || (GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    return;
                }
            }
            else if (StockType == ZDEnumCls.StockType.SPOTGOLD)
            {
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100511"));
                    return;
                }
            }

            // Weituo, Filled, Hold and Account reload with their own SearchType. Guadan is the
            // only one that reloads with a different type.
            if (SearchType == ZDEnumCls.SearchType.Weituo)//撤单（程序内市场类型）
            {
                FreshDataGridDataSource(SearchType, StockType);
            }
            else if (SearchType == ZDEnumCls.SearchType.Guadan)//撤轮（程序内市场类型）
            {
                // The Guadan view reloads whatever sub-view is showing, Filled or Hold. Any other
                // ViewType refreshes nothing, but DisposeBinding below still runs.
                if (viewTypeGuadan.ViewType == ViewType.FilledInSub)
                {
                    FreshDataGridDataSource(ZDEnumCls.SearchType.Filled, StockType);
                }
                else if (viewTypeGuadan.ViewType == ViewType.HoldInSub)
                {
                    FreshDataGridDataSource(ZDEnumCls.SearchType.Hold, StockType);
                }                    
            }
            else if (SearchType == ZDEnumCls.SearchType.Filled)
            {
                FreshDataGridDataSource(SearchType, StockType);
            }
            else if (SearchType == ZDEnumCls.SearchType.Hold)//持仓
            {
                FreshDataGridDataSource(SearchType, StockType);
            }
            else if (SearchType == ZDEnumCls.SearchType.Account)
            {
                FreshDataGridDataSource(SearchType, StockType);
            }
            // Runs after every path that passed the user check, including one where no SearchType
            // branch matched.
            DisposeBinding();
        }
    }
}
