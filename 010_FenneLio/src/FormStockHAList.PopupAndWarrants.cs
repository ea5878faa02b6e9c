/*
 * Drives the quote grid, the two order-book grids and the trade link of the Hong Kong quote form.
 * updatePopupList copies a stock's five sale and five buy levels into popUpListSale and
 * popUpListBuy. A click on a filled row of those grids marks the row's PopupInfo as buy or sale
 * and hands it to a trade form. Switching tabs, or switching a plate through changePlate, runs
 * reBindMarketData. That method picks a column file, finds the matching DataGridInfo in
 * GlobalValues.hangqingInfoListStockHK by exchangeNo and binds its StockDataCollection to
 * dataGrid_HangQing. GlobalValues.startReceiveMarketDataFlag is turned off while a rebind runs and
 * is set back to true on the normal and failing paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;

namespace FenneLio
{
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        #region 成员变量
        /// <summary>
        /// Fills the five sale rows and five buy rows from stockInfo, but only for the sides that
        /// marketData shows as active. Any row on a side that is not refreshed keeps its earlier
        /// contents. Every exception is logged and swallowed, so a failure can leave a side only
        /// partly rewritten.
        /// </summary>
        public void updatePopupList(StockInfo stockInfo,MarketInfo marketData)
        {
            try
            {
                // Nothing is touched for a missing argument or for a stock whose displayFlag is
                // off, so the lists keep showing the previous stock's values.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                    return;

                decimal marketSalePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                decimal marketBuyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
                // The counts decide which side is rewritten, and a side counts as active when
                // either its market count or its hidden count is above zero. For example,
                // saleNumber 0 with hideSaleNumber 300 still refreshes the sale rows.
                int marketSaleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int marketBuyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                decimal hideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                decimal hideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                int hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);
                int i = 0;

                // When both sale counts are zero or fail to parse as positive, the sale rows are
                // left exactly as they were.
                if (marketSaleNumber > 0 || hideSaleNumber > 0)//卖
                {
                    // Only records of type X, Z or 2 fill the rows. For any other type, this side
                    // stays unchanged even when its counts are positive.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Sale rows are written top-down from level 5 to level 1 into indexes 0 to
                        // 4. popUpListSale therefore needs at least five entries, or the index
                        // error is caught and logged after a partial fill.
                        i = 0;
                        // The blank test runs on the value passed through getMarketHideData, but
                        // the raw stockInfo field is what gets stored when it is not blank.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice5;
                        }
                        // A count that parses to 0 shows the placeholder string rather than a
                        // literal zero, so an empty level displays the same in both columns.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber5;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice4;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber4;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice3;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber3;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice2;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber2;
                        }
                        ++i;

                        // Level 1, the last one written, lands at index 4, the bottom sale row.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber;
                        }
                    }
                }
                ++i;//隔出中间一格
                ++i;

                // Same activity rule as the sale side: a positive market or hidden buy count, then
                // the same X, Z or 2 type check.
                if (marketBuyNumber > 0 || hideBuyNumber > 0)//买
                {
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Buy rows run the other way from sale rows: index 0 holds level 1 and
                        // index 4 holds level 5. Level 1 of both sides therefore sits where the
                        // two grids meet.
                        i = 0;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice2;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber2;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice3;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber3;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice4;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber4;
                        }
                        ++i;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice5;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber5;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here, so a caller never learns that the rows were not
                // updated.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// A click on the sale grid is passed on as "Buy", which fiveMarketInfo turns into
        /// BuyOrSale 0.
        /// </summary>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情点击卖操作");
                // A click on the column header gives RowIndex -1. The row lookup in fiveMarketInfo
                // then throws, and its catch logs the error, so nothing is sent.
                int currRowIndex = e.RowIndex; //列标头不算
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The double-click takes the same path as the single click, with the same "Buy" flag and
        /// the same grid.
        /// </summary>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情双击卖操作");
                int currRowIndex = e.RowIndex; //列标头不算
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A click on the buy grid is passed on as "Sale", which becomes BuyOrSale 1.
        /// </summary>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情点击买操作");
                int currRowIndex = e.RowIndex; //列标头不算
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same path as the single click on the buy grid.
        /// </summary>
        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情双击买操作");
                int currRowIndex = e.RowIndex; //列标头不算
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads the PopupInfo bound to the clicked row, sets its side and forwards it. Any
        /// failure, such as a bad row index or a row whose bound item is not a PopupInfo, is logged
        /// and swallowed.
        /// </summary>
        private void fiveMarketInfo(int currRowIndex, string buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                PopupInfo popupInfo = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;

                // The row is skipped only when both price and quantity are empty or "—". A row
                // with just one of them filled is still sent.
                if (string.IsNullOrEmpty(popupInfo.price) || popupInfo.price == "—")
                {
                    if (string.IsNullOrEmpty(popupInfo.quantity) || popupInfo.quantity == "—")
                    {
                        return;
                    }
                }

                // The side is written onto the bound PopupInfo object itself, so the row's item
                // keeps the last side chosen until a later click overwrites it.
                if (buyflag == "Buy")
                {
                    popupInfo.BuyOrSale = 0;
                }
                else
                {
                    popupInfo.BuyOrSale = 1;
                }

                sendFiveStockInfo(popupInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Forwards a chosen order-book row to one trade form. Which form gets it depends on
        /// GlobalValues.useNewTradeFlag, and nothing is sent while data is loading.
        /// </summary>
        public void sendFiveStockInfo(PopupInfo info)
        {
            try
            {
                // While GlobalValues.IsLoadingDataFlag is set, clicks are dropped and not queued.
                if (GlobalValues.IsLoadingDataFlag)
                    return;

                // The flag picks the form key, 1002 when set and 1022 otherwise. Both paths build
                // the same InfoData with InfoType 1154 and the same PopupInfo.
                if (GlobalValues.useNewTradeFlag)
                {
                    // If the target form is not open, the row is dropped without any message or
                    // log entry.
                    if (GlobalFunctions.FormIsExist(1002))
                    {
                        FormInterface fromInterface = GlobalFunctions.getFormByFormKey(1002);

                        InfoData infoData = new InfoData();
                        infoData.InfoType = 1154;
                        infoData.Info = info;

                        fromInterface.SendInfoToFrom(infoData);
                    }
                }
                else
                {
                    if (GlobalFunctions.FormIsExist(1022))
                    {
                        FormInterface fromInterface = GlobalFunctions.getFormByFormKey(1022);

                        InfoData infoData = new InfoData();
                        infoData.InfoType = 1154;
                        infoData.Info = info;

                        fromInterface.SendInfoToFrom(infoData);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 停牌股

        #region 退出
        /// <summary>
        /// 退出函数
        /// </summary>
        public void exitStocketHK()
        {
            try
            {
                // Unbinding the grid first means clearing the global lists below does not go
                // through a bound grid.
                dataGrid_HangQing.DataSource = null;

                // These lists live in GlobalValues, so every other reader of them sees them empty
                // after this call.
                GlobalValues.NewsNOWInfoList.Clear();
                GlobalValues.NewsRUMInfoList.Clear();
                GlobalValues.NewsTAInfoList.Clear();
                GlobalValues.NewsHKInfoList.Clear();
                GlobalValues.NewsRECInfoList.Clear();
                GlobalValues.IPOInfoList.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 绑定
        /// <summary>
        /// 行情板块绑定(港股)
        /// </summary>
        private void reBindMarketData()
        {
            try
            {
                // Incoming market data is held off while the grid's columns and source change.
                // This flag is set back to true at the end and in the catch, but the early return
                // for a missing selectedStockGroup skips that reset.
                GlobalValues.startReceiveMarketDataFlag = false;

                // The NXZ tab has its own path with its own column file and panel order. Every
                // other tab goes through the shared branch below.
                if (tabControl_Market.SelectedTab == tabPage_NXZ)
                {
                    // Work happens only when switching into the NXZ tab from another exchangeNo.
                    // Selecting it again while exchangeNo already equals stockHKWLNXZCode leaves
                    // the grid and panels as they are.
                    if (exchangeNo != stockHKWLNXZCode) //新的板块
                    {
                        // Sets the z-order of the three panels so that panel_T is frontmost, then
                        // pnlSearch, then tabControl_Market.
                        pnlMain.Controls.SetChildIndex(panel_T, 0);
                        pnlMain.Controls.SetChildIndex(pnlSearch, 1);
                        pnlMain.Controls.SetChildIndex(tabControl_Market, 2);

                        tabPageStockHK = tabControl_Market.SelectedTab;
                        SelectedMarketType = "StockHK";

                        switchMenu1.SendToBack();

                        columnConfigFile = GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ;

                        // Columns are cleared and rebuilt from the NXZ column file every time this
                        // branch runs, and the data source is dropped before the columns are
                        // cleared.
                        dataGrid_HangQing.DataSource = null;
                        dataGrid_HangQing.Columns.Clear();
                        dataGrid_HangQing.InitColumns(this.columnConfigFile, false);
                        dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);

                        exchangeNo = stockHKWLNXZCode;
                        // exchangeNo must be set before this lookup, because the predicate reads
                        // this.exchangeNo.
                        DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);

                        //绑定数据
                        if (info != null)
                        {
                            //防止返回时再初始化差异行情，所以将两个值再赋回0
                            info.oldEndRow = 0;
                            info.oldBeginRow = 0;

                            BindingCollection<StockInfo> stockInfoList = info.StockDataCollection;

                            #region 停牌股样式
                            // The style refresh runs on the collection before it is bound, so the
                            // first paint already carries the styling.
                            RefreshStockInfoStyle(stockInfoList);
                            #endregion

                            dataGrid_HangQing.bindData(stockInfoList);
                        }
                        else
                        {
                            // With no DataGridInfo for this code, SynchroForm runs and the grid is
                            // left unbound. This path does not set
                            // GlobalValues.activedMarketDataGridInfo, unlike the shared branch
                            // below.
                            SynchroForm();
                            dataGrid_HangQing.DataSource = null;
                        }

                        // The row window is cleared again after binding, and scrollChangeFlag is
                        // reset with it. The values left behind by this method are therefore zero
                        // and false.
                        if (info != null)
                        {
                            //防止返回时再初始化差异行情，所以将两个值再赋回0
                            info.oldEndRow = 0;
                            info.oldBeginRow = 0;
                            scrollChangeFlag = false;
                        }
                    }
                }
                else
                {
                    // Every tab other than NXZ hides the search-condition panel.
                    pnlSearchCondition.Visible = false;
                    string columnFile;

                    if (tabControl_Market.SelectedTab == tabPage_StockGroup)
                    {
                        // On the stock-group tab, exchangeNo comes from the tab's Name, which
                        // changePlate rewrites when a plate is chosen. Other tabs read it from Tag
                        // instead.
                        exchangeNo = tabControl_Market.SelectedTab.Name;
                        // If no group has been chosen yet, the method returns here. The receive
                        // flag then stays false and the button refresh is skipped, and the tab
                        // handler sets the flag back afterwards.
                        if (selectedStockGroup == null)
                            return;
                        // Only the exact value "StockHK" selects the HK columns. Any other group
                        // name, including an unexpected one, gets the AM column file.
                        switch (selectedStockGroup)
                        {
                            case "StockHK":
                                columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                                tabPageStockHK = tabControl_Market.SelectedTab;
                                SelectedMarketType = "StockHK";
                                break;
                            default:
                                columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockAM;
                                tabPageStockAM = tabControl_Market.SelectedTab;
                                SelectedMarketType = "StockAM";
                                break;
                        }
                    }
                    else
                    {
                        // A tab without a Tag throws here, and the catch logs it and restores the
                        // receive flag.
                        exchangeNo = tabControl_Market.SelectedTab.Tag.ToString(); //交易板块

                        // The named tabs are tested before the Name contains "HK" test, so a named
                        // tab whose name also contains "HK" still gets its own column file.
                        if (tabControl_Market.SelectedTab == tabPage_Index)
                        {
                            columnFile = GlobalValues.ColumnDisplayFile_HangQing_Index;
                            SelectedMarketType = "StockHK";
                        }
                        else if (tabControl_Market.SelectedTab == tabPage_StockSell)
                        {
                            columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                            tabPageStockHK = tabControl_Market.SelectedTab;
                            // The sell tab is recorded as both the HK page and the AM page, and it
                            // uses the HK column file.
                            tabPageStockAM = tabControl_Market.SelectedTab;
                            SelectedMarketType = "StockSell";
                        }
                        else if (tabControl_Market.SelectedTab == tabPage_stockKR)
                        {
                            columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockKR;
                            SelectedMarketType = "StockKR";
                        }
                        else if (tabControl_Market.SelectedTab.Name.IndexOf("HK") != -1)
                        {
                            columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                            tabPageStockHK = tabControl_Market.SelectedTab;
                            SelectedMarketType = "StockHK";
                        }
                        else
                        {
                            columnFile = GlobalValues.ColumnDisplayFile_HangQing_StockAM;
                            tabPageStockAM = tabControl_Market.SelectedTab;
                            SelectedMarketType = "StockAM";
                        }
                    }

                    // Columns are rebuilt only when the column file changes. For example, moving
                    // from an HK tab to the sell tab keeps the same StockHK file, so only the data
                    // is rebound.
                    if (columnConfigFile != columnFile)
                    {
                        columnConfigFile = columnFile;

                        TabPage currentPage = tabControl_Market.SelectedTab;
                        dataGrid_HangQing.DataSource = null;
                        dataGrid_HangQing.Columns.Clear();
                        dataGrid_HangQing.InitColumns(this.columnConfigFile, false);

                        // Re-selects the page that was current before the rebuild, so the tab
                        // shown afterwards is the one whose data is bound next.
                        tabControl_Market.SelectTab(currentPage);
                        dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                    }

                    // The lookup uses the exchangeNo chosen above, taken from the tab's Name for
                    // the group tab and from its Tag for the others.
                    DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == this.exchangeNo);

                    //绑定数据
                    if (info != null)
                    {
                        //防止返回时再初始化差异行情，所以将两个值再赋回0
                        info.oldEndRow = 0;
                        info.oldBeginRow = 0;

                        BindingCollection<StockInfo> stockInfoList = info.StockDataCollection;

                        #region 停牌股样式
                        RefreshStockInfoStyle(stockInfoList);
                        #endregion

                        dataGrid_HangQing.bindData(stockInfoList);

                        // The active DataGridInfo changes only on a successful lookup. When no
                        // info is found, the previous value stays in
                        // GlobalValues.activedMarketDataGridInfo.
                        GlobalValues.activedMarketDataGridInfo = info;
                    }
                    else
                    {
                        dataGrid_HangQing.DataSource = null;
                    }

                    // In this branch SynchroForm runs whether or not info was found. In the NXZ
                    // branch it runs only on a miss.
                    SynchroForm();
                    //防止返回时再初始化差异行情，所以将两个值再赋回0
                    if (info != null)
                    {
                        info.oldEndRow = 0;
                        info.oldBeginRow = 0;

                        scrollChangeFlag = false;
                    }
                }

                GlobalValues.startReceiveMarketDataFlag = true;

                // Button visibility is refreshed only on the normal path, and not when an
                // exception is caught.
                SetButtonRegiseterMarketVisible();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                // The flag is restored even after a failure, so market data is not held off
                // indefinitely.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 选项卡切换时的板块列头和数据绑定
        /// </summary>
        private void tabControl_HangQing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // reBindMarketData sets the flag back to true when it ends normally. The
                // selection, row-height and scroll steps below therefore run with the flag already
                // true.
                GlobalValues.startReceiveMarketDataFlag = false;

                // Also reached from changePlate with null arguments. Neither argument is read
                // here.
                reBindMarketData();

                //触发原datagridview表格选中事件
                DataGridView_Market_SelectionChanged(null, null);

                //重新设置行高
                reSetRowsHeight(true);
                //重设滚动条
                reSetDatagridScroll();

                // Covers the case where reBindMarketData returned early and left the flag false.
                GlobalValues.startReceiveMarketDataFlag = true;

                // Focus goes back to the quote grid so that keyboard navigation works right after
                // a tab switch.
                dataGrid_HangQing.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }
        #endregion

        #endregion

        #region 外部必须调用的接口函数

        /// <summary>
        /// Has an empty body here, so calling it changes nothing.
        /// </summary>
        public void closeAllPlateMenu()
        {
        }

        public bool isPointOnPlateMenu(Point point)
        {
            // Always answers false, so no point is ever treated as lying on a plate menu.
            return false;
        }
        #region 客户化接口二
        #region 隐藏或者打开五档买卖盘的函数
        /// <param name="isFlag">true表示要打开面板，false表示要关闭面板</param>
        public void viewTenMarket(bool isFlag)
        {
            try
            {
                // Only the Checked mark of the menu item is set here. The method does nothing when
                // the item has not been created.
                if (toolStripMenuItem_ViewTenMarket != null)
                {
                    toolStripMenuItem_ViewTenMarket.Checked = isFlag;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion
        #endregion

        #region 涡轮初始化
        #region 初始化
        /// <summary>
        /// 初始化涡轮牛熊证Tab
        /// </summary>
        public void initwolunTab()
        {
        }

        /// <summary>
        /// 根据不同的自选股，生成不同的涡轮表格--暂时废弃
        /// </summary>
        public void initDataGridViewNXZ()
        {
        }

        /// <summary>
        /// 初始化合约
        /// </summary>
        private void initCommodity()
        {

        }
        #endregion

        #region 事件
        /// <summary>
        /// 合约变化时，重绑数据
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("涡轮Tab中合约选择操作");

                // fillwolunData has an empty body, so a selection change here only writes the log
                // entry.
                fillwolunData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        private void fillwolunData()
        {
        }

        private void DataGridViewNXZ_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// datagridview单元格格式校正
        /// </summary>
        private void DataGridViewNXZ_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <summary>
        /// 涡轮Tab中的滚轮事件
        /// </summary>
        private void DataGridViewNXZ_Market_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
            }
            finally
            {
                // The finally runs on every scroll event, so scrolling this grid always turns
                // market-data receiving back on.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 市场板块datagridview选中变化
        /// </summary>
        private void DataGridViewNXZ_Market_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化涡轮牛熊证表格显示行数
        /// </summary>
        private void initMarketWLTabDisplayRows()
        {
            try
            {
            }
            finally
            {
                // Like the scroll handler, every call turns market-data receiving back on.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 当表格列发生交换
        /// </summary>
        private void dataGrid_HangQing_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Runs setCodeNameColumnIndex each time a column's display position changes in the
                // main quote grid.
                setCodeNameColumnIndex();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 设置
        /// <summary>
        /// 当自选板块特有列发生交换时(对N股通专用)
        /// </summary>
        private void dataGrid_NXZ_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Same as the main grid handler, but calls the NXZ variant.
                setCodeNameColumnIndexNXZ();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region 独有
        /// <summary>
        /// 板快MainMenu
        /// </summary>
        public void generateMainMarketMenuStockHK()
        {
        }
        #endregion

        #region 切换板块相关
        /// <summary>
        /// Switches the selected tab to another plate and rebinds it. With an empty main, key alone
        /// names the plate. Otherwise the tab is named main, then DataGridInfo.secondDeli, then
        /// key, and that combined string becomes the exchangeNo that is looked up. Errors are
        /// logged and swallowed.
        /// </summary>
        public void changePlate(string key, string main)
        {
            try
            {
                if (string.IsNullOrEmpty(main))
                {
                    // The group name is looked up by the TabPage object itself. A selected tab
                    // missing from pageGroupDictionary throws, and the catch logs it.
                    string dictKey = pageGroupDictionary[tabControl_Market.SelectedTab];
                    Dictionary<string, List<PlateCommodityInfo>> tabPageDic;

                    if (dictKey == "StockHK")
                    {
                        // The indexer throws for a key the group's dictionary lacks. The catch
                        // then logs it before the tab is renamed, so the tab is left unchanged.
                        tabPageDic = GlobalValues.plateDataDicStockHK[key];
                    }
                    else if (dictKey == "StockAM")
                    {
                        tabPageDic = GlobalValues.plateDataDicStockAM[key];
                    }
                    else if (dictKey == "StockKRX")
                    {
                        tabPageDic = GlobalValues.plateDataDicStockKRX[key];
                    }
                    else if (dictKey == "StockSGXQ")
                    {
                        tabPageDic = GlobalValues.plateDataDicStockSGXQ[key];
                    }
                    else
                    {
                        // An unknown group returns here, before the tab is renamed and before any
                        // data is generated.
                        GlobalFunctions.logOperation("板块类型错误,切换板块失败：" + dictKey);
                        return;
                    }

                    if (tabPageDic != null)
                    {
                        // Text and Name are both set to key, so the later rebind of the group tab
                        // reads key back from Name as its exchangeNo.
                        tabControl_Market.SelectedTab.Text = key;
                        tabControl_Market.SelectedTab.Name = key;

                        // The DataGridInfo is created only on the first visit to a plate. Later
                        // visits reuse the entry already in hangqingInfoListStockHK.
                        DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        if (info == null)
                        {
                            if (dictKey == "StockHK")
                            {
                                // Each group has its own generator, called with (key, main). main
                                // is empty on this path.
                                GlobalFunctions.generaterPlateDataGridInfoStockHKByKey(key, main);
                            }
                            else if (dictKey == "StockAM")
                            {
                                GlobalFunctions.generaterPlateDataGridInfoStockAMByKey(key, main);
                            }
                            else if (dictKey == "StockKRX")
                            {
                                GlobalFunctions.generaterPlateDataGridInfoStockKRXByKey(key, main);
                            }
                            else if (dictKey == "StockSGXQ")
                            {
                                GlobalFunctions.generaterPlateDataGridInfoStockSGXQByKey(key, main);
                            }

                            // The second lookup relies on the generator having added an entry
                            // under exchangeNo == key. If it did not, the tab stays renamed but
                            // nothing is rebound.
                            info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == key);
                        }

                        if (info != null)
                        {
                            //防止返回时再初始化差异行情，所以将两个值再赋回0
                            info.oldEndRow = 0;
                            info.oldBeginRow = 0;

                            // The rebind goes through the full tab-changed handler, so the receive
                            // flag, selection, row heights and scroll are all redone just as on a
                            // manual tab switch.
                            tabControl_HangQing_SelectedIndexChanged(null, null);
                        }
                    }
                }
                else
                {
                    string sub = key;
                    tabControl_Market.SelectedTab.Text = key;
                    // For example, main "A" and key "B" give the Name "A" + secondDeli + "B". The
                    // tab's Text still shows only "B".
                    tabControl_Market.SelectedTab.Name = main + DataGridInfo.secondDeli + sub;



                    // The lookup uses the same combined string that was just written to Name, so
                    // the later rebind of the group tab finds the same entry.
                    DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == (main + DataGridInfo.secondDeli + sub));
                    if (info == null)
                    {
                        // The lookup still works after the rename, because pageGroupDictionary is
                        // indexed by the TabPage object and not by its Name.
                        string dictKey = pageGroupDictionary[tabControl_Market.SelectedTab];
                        if (dictKey == "StockHK")
                        {
                            // Here key is the sub plate, and it is passed with its main. An
                            // unknown group calls no generator, so the second lookup finds nothing
                            // and only the rename remains.
                            GlobalFunctions.generaterPlateDataGridInfoStockHKByKey(key, main);
                        }
                        else if (dictKey == "StockAM")
                        {
                            GlobalFunctions.generaterPlateDataGridInfoStockAMByKey(key, main);
                        }
                        else if (dictKey == "StockKRX")
                        {
                            GlobalFunctions.generaterPlateDataGridInfoStockKRXByKey(key, main);
                        }
                        else if (dictKey == "StockSGXQ")
                        {
                            GlobalFunctions.generaterPlateDataGridInfoStockSGXQByKey(key, main);
                        }


                        info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == (main + DataGridInfo.secondDeli + sub));
                    }
                    // If generation still produced no entry, the tab keeps its new name and the
                    // old data stays bound.
                    if (info != null)
                    {
                        //防止返回时再初始化差异行情，所以将两个值再赋回0
                        info.oldEndRow = 0;
                        info.oldBeginRow = 0;

                        tabControl_HangQing_SelectedIndexChanged(null, null);
                    }
                }

               
             
            }
            catch (Exception ex)
            {
                // Missing dictionary keys, an unregistered tab and generator failures all end here
                // as a log entry, with no message to the user.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }


}
