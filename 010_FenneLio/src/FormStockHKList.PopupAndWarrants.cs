/*
 * Drives the quote form's five-level order book popup, its market tabs, the plate-menu hit test
 * and the warrant/CBBC tab. updatePopupList copies up to five ask and five bid levels from a
 * StockInfo into the popUpListSale and popUpListBuy rows. Clicking those rows in fiveMarketSale or
 * fiveMarketBuy tags the row with a side in fiveMarketInfo, and sendFiveStockInfo passes it to
 * whichever order form is open. Tab changes bind dataGrid_HangQing or dataGrid_NXZ to the
 * GlobalValues.hangqingInfoListStockHK entry whose exchangeNo matches the shared exchangeNo field.
 * initwolunTab must run before the warrant grid's events and contract combo box work, and every
 * method logs exceptions instead of rethrowing them.
 */
using BaseLib;
using CommonClassLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormStockHKList : DummyDoc, FormInterface
    {
        #region 五档行情公用的相关事件
        /*
         * 当点击卖一盘口中的卖一卖二卖三卖四卖五以及
         * 买一中的买一买二买三买四买五触发
         */

        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {

            // Any exception here, for example when popUpListSale or popUpListBuy has fewer than
            // five rows, is logged and the rest of the refresh is skipped.
            try
            {

                // Both inputs are needed: marketData decides whether each side is shown at all,
                // and stockInfo supplies the per-level prices and quantities.
                if (stockInfo == null || marketData == null)
                {
                    return;
                }

                // A stock whose displayFlag is cleared leaves the popup rows untouched, so they
                // keep showing the previous values.
                if (!stockInfo.displayFlag)
                {
                    return;
                }

                var testSalePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                var testBuyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));

                // The total ask and bid quantities, together with the hidden quantities below,
                // decide whether each side of the book is refreshed. If both numbers for a side
                // are zero or less, that side's rows keep their old contents.
                int salenumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int buynumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                decimal hideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                decimal hideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);

                int hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);

                int index = 0;
                // The ask side is only filled for market types "X", "Z" and "2". Any other type
                // leaves popUpListSale unchanged even when quantities are present.
                if (salenumber > 0 || hideSaleNumber > 0)
                {
                    //五档
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Ask rows are written from the highest level down. Row 0 gets level 5
                        // (salePrice5) and row 4 gets level 1 (salePrice), so the best ask ends up
                        // in the bottom row, closest to the bids.
                        index = 0;
                        // An empty price is shown as FiveMarket_SpaceString rather than left
                        // blank. The stockInfo value itself is stored, not the result of
                        // getMarketHideData, which is only used for this test.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            this.popUpListSale[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].price = stockInfo.salePrice5;
                        }

                        // A quantity that PaseInt turns into 0 is replaced by
                        // FiveMarket_SpaceString, so a level with a price but no volume shows the
                        // price and a placeholder quantity.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            this.popUpListSale[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].quantity = stockInfo.saleNumber5;
                        }

                        // index counts rows 0 to 4 in step with the levels 5 down to 1 read from
                        // stockInfo.
                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            this.popUpListSale[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].price = stockInfo.salePrice4;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            this.popUpListSale[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].quantity = stockInfo.saleNumber4;
                        }

                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            this.popUpListSale[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].price = stockInfo.salePrice3;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            this.popUpListSale[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].quantity = stockInfo.saleNumber3;
                        }

                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            this.popUpListSale[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].price = stockInfo.salePrice2;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            this.popUpListSale[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].quantity = stockInfo.saleNumber2;
                        }

                        index++;
                        // Last ask row (index 4): level 1, the best ask.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            this.popUpListSale[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].price = stockInfo.salePrice;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            this.popUpListSale[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[index].quantity = stockInfo.saleNumber;
                        }
                    }
                }

                index++;
                index++;
                // The bid side follows the same type and quantity rules as the ask side, but it is
                // checked on its own, so one side can refresh while the other keeps stale rows.
                if (buynumber > 0 || hideBuyNumber > 0)
                {
                    //五档
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Bid rows run in the opposite order to the ask rows: row 0 is the best
                        // bid (buyPrice) and row 4 is level 5 (buyPrice5).
                        index = 0;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            this.popUpListBuy[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].price = stockInfo.buyPrice;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            this.popUpListBuy[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].quantity = stockInfo.buyNumber;
                        }

                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            this.popUpListBuy[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].price = stockInfo.buyPrice2;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            this.popUpListBuy[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].quantity = stockInfo.buyNumber2;
                        }

                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            this.popUpListBuy[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].price = stockInfo.buyPrice3;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            this.popUpListBuy[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].quantity = stockInfo.buyNumber3;
                        }

                        index++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            this.popUpListBuy[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].price = stockInfo.buyPrice4;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            this.popUpListBuy[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].quantity = stockInfo.buyNumber4;
                        }

                        index++;
                        // Last bid row (index 4): level 5, the deepest bid.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            this.popUpListBuy[index].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].price = stockInfo.buyPrice5;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            this.popUpListBuy[index].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[index].quantity = stockInfo.buyNumber5;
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
        /// A click on an ask row is passed on as a buy ("Buy"), because taking an ask level means
        /// buying at that price.
        /// </summary>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情点击卖操作");
                int currRowIndex = e.RowIndex;
                // A click on the column header gives RowIndex -1. The row lookup in fiveMarketInfo
                // then throws, and that exception is logged.
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A double click does the same thing as a single click, so a double click sends the row
        /// twice, once from each event.
        /// </summary>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情双击卖操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A click on a bid row is passed on as a sale ("Sale"), the mirror of the ask-side
        /// handler.
        /// </summary>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情点击买操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体五档行情双击买操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads the PopupInfo bound to the clicked row, sets its BuyOrSale (0 for "Buy", any other
        /// flag gives 1) and forwards it. A row is sent if it has a usable price, or failing that a
        /// usable quantity. A row whose price and quantity are both empty or "—" is ignored.
        /// </summary>
        private void fiveMarketInfo(int currRowIndex, string buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                // If the row is not bound to a PopupInfo, info is null, the property access below
                // throws and the click is only logged.
                PopupInfo info = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                // "—" is treated as "no price". A row whose price is empty but whose quantity is
                // set is still sent by the else branch.
                if (!string.IsNullOrEmpty(info.price) && info.price != "—")
                {
                    //买
                    if (buyflag == "Buy")
                    {
                        // BuyOrSale is written onto the bound row object itself, so the value
                        // stays on that popup row until the next click overwrites it.
                        info.BuyOrSale = 0;
                    }
                    else
                    {
                        info.BuyOrSale = 1;
                    }

                    sendFiveStockInfo(info);
                }
                else
                {
                    if (!string.IsNullOrEmpty(info.quantity) && info.quantity != "—")
                    {
                        //买
                        if (buyflag == "Buy")
                        {
                            info.BuyOrSale = 0;
                        }
                        else
                        {
                            info.BuyOrSale = 1;
                        }

                        sendFiveStockInfo(info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 发送焦点信息
        /// </summary>
        /// <param name="info"></param>
        public void sendFiveStockInfo(PopupInfo info)
        {
            try
            {
                // Nothing is forwarded while GlobalValues.IsLoadingDataFlag is set, so clicks made
                // during a data load are dropped, not queued.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                //新版下单
                if (GlobalValues.useNewTradeFlag == true)
                {
                    if (GlobalFunctions.FormIsExist(1002))
                    {
                        FormInterface newFormtemp = GlobalFunctions.getFormByFormKey(1002);
                        // The row travels inside an InfoData tagged MarketFiveList_Send_Info, and
                        // the receiving form's SendInfoToFrom uses that tag to tell it apart from
                        // other messages.
                        InfoData fi = new InfoData();
                        fi.InfoType = InfoType.MarketFiveList_Send_Info;
                        fi.Info = info;
                        newFormtemp.SendInfoToFrom(fi);
                    }
                }// 旧版下单
                else
                {
                    if (GlobalFunctions.FormIsExist(1022))
                    {
                        FormInterface formtemp = GlobalFunctions.getFormByFormKey(1022);
                        InfoData fi = new InfoData();
                        fi.InfoType = InfoType.MarketFiveList_Send_Info;
                        fi.Info = info;
                        formtemp.SendInfoToFrom(fi);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 其他操作

        /// <summary>
        /// Unbinds both quote grids. Re-showing data afterwards needs a new bindData call, as the
        /// tab switch handler makes.
        /// </summary>
        public void exitStocketHK()
        {
            try
            {
                dataGrid_HangQing.DataSource = null;
                dataGrid_NXZ.DataSource = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 港股tab点击切换时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_HangQing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The branch is chosen from the selected page's own TabIndex property, not the
                // control's SelectedIndex. Page 0 shows the main board, page 1 the warrant/CBBC
                // grid, and any other page uses its Name as the exchange code.
                if (tabControl_HangQing.SelectedTab.TabIndex == 0)
                {
                    this.panel_T.Visible = true;
                    this.panel_NXZ.Visible = false;


                    // exchangeNo is a field shared with the rest of the form, so setting it here
                    // also changes which exchange the other handlers work with.
                    exchangeNo = "HKEX";
                    DataGridInfo temp = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    if (temp != null)
                    {
                        // The grid is only rebound when a user is logged in (CurrentUserStockHK is
                        // non-empty). Otherwise the grid keeps whatever it was showing before.
                        if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            // Resetting oldBeginRow and oldEndRow to 0 makes the stored
                            // visible-row window start fresh for the rebound grid.
                            temp.oldEndRow = 0;
                            temp.oldBeginRow = 0;
                            dataGrid_HangQing.bindData(temp.StockDataCollection);
                        }
                    }
                    // The window is reset even when no user is logged in and nothing was rebound.
                    if (temp != null)
                    {
                        temp.oldEndRow = 0;
                        temp.oldBeginRow = 0;
                    }

                    // The selection handler is called with null arguments so that the rest of the
                    // form refreshes for the grid's current row straight after the switch.
                    DataGridView_Market_SelectionChanged(null, null);
                }//如果是涡轮牛熊证
                else if (tabControl_HangQing.SelectedTab.TabIndex == 1)
                {

                    panel_NXZ.Visible = true;
                    this.panel_T.Visible = false;

                    exchangeNo = GlobalValues.StockHKWLNXZCode;
                    DataGridInfo temp = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    // The warrant grid is only bound the first time, while its DataSource is still
                    // null. Later switches back to this tab keep the existing binding and only
                    // reset the row window.
                    if (dataGrid_NXZ.DataSource == null && temp != null)
                    {
                        if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            temp.oldEndRow = 0;
                            temp.oldBeginRow = 0;
                            dataGrid_NXZ.bindData(temp.StockDataCollection);
                        }
                    }
                    if (temp != null)
                    {
                        temp.oldEndRow = 0;
                        temp.oldBeginRow = 0;
                    }

                    DataGridViewNXZ_Market_SelectionChanged(null, null);
                }//然后港股
                else
                {
                    this.panel_T.Visible = true;
                    this.panel_NXZ.Visible = false;

                    // Other exchange tabs are found by the page's Name, which must match an
                    // exchangeNo in hangqingInfoListStockHK for any data to show.
                    exchangeNo = this.tabControl_HangQing.SelectedTab.Name;
                    DataGridInfo temp = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeNo);
                    if (temp != null)
                    {
                        if (!string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            temp.oldEndRow = 0;
                            temp.oldBeginRow = 0;
                            dataGrid_HangQing.bindData(temp.StockDataCollection);
                        }
                        else
                        {
                            // With no logged-in user, or no entry for this exchange, the grid is
                            // cleared rather than left showing another exchange's rows.
                            this.dataGrid_HangQing.DataSource = null;
                        }
                    }
                    else
                    {
                        this.dataGrid_HangQing.DataSource = null;
                    }
                    if (temp != null)
                    {
                        temp.oldEndRow = 0;
                        temp.oldBeginRow = 0;
                    }

                    DataGridView_Market_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 窗体上的事件操作

        public void closeAllPlateMenu()
        {
            try
            {
                // Hides both levels of the plate menu. isPointOnPlateMenu only tests panels that
                // are visible, so after this call only the last tab header can still count as a
                // hit.
                this.panel_plate_main.Visible = false;
                this.panel_plate_sub.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Tests whether a point lies on the main plate panel, the sub panel or the last tab
        /// header. Each control rectangle is moved into the point's space by adding the form's
        /// Location and the DockPanel's Location. For example, a panel at X 100 with width 200, on
        /// a form at X 10 inside a dock panel at X 5, matches only for X strictly between 115 and
        /// 315.
        /// </summary>
        public bool isPointOnPlateMenu(Point point)
        {
            bool isOn = false;
            try
            {
                if (this.panel_plate_main.Visible)
                {
                    // The comparisons are strict, so a point exactly on a panel edge counts as
                    // outside.
                    if (point.X > this.panel_plate_main.Location.X + this.Location.X + this.DockPanel.Location.X)
                    {
                        if (point.X < this.panel_plate_main.Location.X + this.Location.X + this.DockPanel.Location.X + this.panel_plate_main.Width)
                        {
                            if (point.Y > this.panel_plate_main.Location.Y + this.Location.Y + this.DockPanel.Location.Y)
                            {
                                if (point.Y < this.panel_plate_main.Location.Y + this.Location.Y + this.DockPanel.Location.Y + this.panel_plate_main.Height)
                                {
                                    isOn = true;
                                }
                            }
                        }
                    }
                }

                // The sub panel is tested on its own, and a hit on it sets isOn even when the main
                // panel missed.
                if (this.panel_plate_sub.Visible)
                {
                    if (point.X > this.panel_plate_sub.Location.X + this.Location.X + this.DockPanel.Location.X)
                    {
                        if (point.X < this.panel_plate_sub.Location.X + this.Location.X + this.DockPanel.Location.X + this.panel_plate_sub.Width)
                        {
                            if (point.Y > this.panel_plate_sub.Location.Y + this.Location.Y + this.DockPanel.Location.Y)
                            {
                                if (point.Y < this.panel_plate_sub.Location.Y + this.Location.Y + this.DockPanel.Location.Y + this.panel_plate_sub.Height)
                                {
                                    isOn = true;
                                }
                            }
                        }
                    }
                }


                // The last tab header is always tested, whether or not any plate panel is visible.
                // GetTabRect gives tab-control coordinates, and only the form and dock panel
                // offsets are added to them.
                Rectangle rect = this.tabControl_HangQing.GetTabRect(this.tabControl_HangQing.TabPages.Count - 1);
                if (point.X > rect.X + this.Location.X + this.DockPanel.Location.X)
                {
                    if (point.X < rect.X + this.Location.X + this.DockPanel.Location.X + rect.Width)
                    {
                        if (point.Y > rect.Y + this.Location.Y + this.DockPanel.Location.Y)
                        {
                            if (point.Y < rect.Y + this.Location.Y + this.DockPanel.Location.Y + rect.Height)
                            {
                                isOn = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // If an exception is thrown part way through, the result reflects only the checks made
            // before it.
            return isOn;
        }

        public void viewTenMarket(bool isFlag)
        {
            try
            {
                // Only updates the menu item's check mark to match isFlag and changes nothing
                // else.
                toolStripMenuItem_ViewTenMarket.Checked = isFlag;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 涡轮牛熊证公用

        /// <summary>
        /// Sets up the warrant grid first and then fills the contract combo box.
        /// </summary>
        public void initwolunTab()
        {
            try
            {
                // initDataGridViewNXZ adds its event handlers with +=, so calling initwolunTab
                // more than once makes each of those handlers run once per call.
                initDataGridViewNXZ();

                initCommodity();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 初始化涡轮牛熊证表格
        /// </summary>
        public void initDataGridViewNXZ()
        {
            try
            {
                dataGrid_NXZ.BorderStyle = BorderStyle.None;
                // The grid is set read-only and AllowDrop is switched on.
                dataGrid_NXZ.ReadOnly = true;
                dataGrid_NXZ.AllowDrop = true;
                //数据绑定列显示
                dataGrid_NXZ.AutoGenerateColumns = false;
                //初始化定制表头内容
                dataGrid_NXZ.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ, false);
                dataGrid_NXZ.Margin = new Padding(0, 0, 0, 0);
                dataGrid_NXZ.setStyle(GlobalValues.DrabetorGe, true);

                // VirtualMode is switched on before the events are attached.
                dataGrid_NXZ.VirtualMode = true;
                //添加双击的事件
                dataGrid_NXZ.CellDoubleClick += DataGridViewNXZ_Market_CellDoubleClick;
                dataGrid_NXZ.CellFormatting += DataGridViewNXZ_Market_CellFormatting;

                // Scroll and SelectionChanged let the form follow which rows are visible and which
                // row is selected in the warrant grid.
                dataGrid_NXZ.Scroll += DataGridViewNXZ_Market_Scroll;
                dataGrid_NXZ.SelectionChanged += DataGridViewNXZ_Market_SelectionChanged;
                //万一显示器分辨率变了，那么就重新计算列宽
                dataGrid_NXZ.SizeChanged += DataGridViewNXZ_Market_SizeChanged;

                //设置商品及买卖数据代码名称指标显指标，为右键菜单绘制做准备
                setCodeNameColumnIndexNXZ();
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充合约列表
        /// </summary>
        private void initCommodity()
        {
            try
            {
                // Bindings and autocomplete are cleared first so that the data source can be
                // replaced while autocomplete is off. Autocomplete is switched back on after the
                // new list is bound.
                comboBox_commondity.AutoCompleteCustomSource = null;
                comboBox_commondity.DataSource = null;
                comboBox_commondity.AutoCompleteMode = AutoCompleteMode.None;

                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                for (int i = 0; i < GlobalValues.ContractListStockHK.Count; i++)
                {
                    // Only contracts whose FExchangeNo passes isStockHKContract are listed, and
                    // each listed contract's FCommodityNo is also added as an autocomplete
                    // suggestion.
                    CommonClassLib.ContractStockHK contract = GlobalValues.ContractListStockHK[i];
                    //如果是指定市场列举出来
                    if (GlobalFunctions.isStockHKContract(contract.FExchangeNo) == true)
                    {
                        // Contracts are appended to the existing comboxCommodityList, which is
                        // then bound as the combo box's data source.
                        comboxCommodityList.Add(contract);
                        stringCollection.Add(contract.FCommodityNo);
                    }
                }
                //绑定数据
                comboBox_commondity.DataSource = comboxCommodityList;
                //绑定显示值
                comboBox_commondity.DisplayMember = "FCommodityNo";
                // Suggestions come from the custom collection, which holds the same commodity
                // codes that DisplayMember shows in the list.
                comboBox_commondity.AutoCompleteCustomSource = stringCollection;
                //适用于自动追加
                comboBox_commondity.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox_commondity.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("涡轮Tab中合约选择操作");
                // Each change of selection reloads the stock shown in the labels beside the
                // warrant tab.
                fillwolunData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fillwolunData()
        {
            try
            {
                // The cast happens before the checks. If SelectedItem is not a ContractStockHK,
                // currContrant is null and the lookup in the first branch throws, which is logged.
                ContractStockHK currContrant = this.comboBox_commondity.SelectedItem as ContractStockHK;
                // A selected list item takes priority. If nothing is selected, the typed text is
                // used as the commodity code, and if the text is also empty the stock field keeps
                // its previous value.
                if (this.comboBox_commondity.Items.Count > 0 && comboBox_commondity.SelectedIndex > -1)
                {
                    this.stock = GlobalFunctions.getStockInfoStockHK(currContrant.FCommodityNo);
                }
                else
                {
                    if (!string.IsNullOrEmpty(comboBox_commondity.Text))
                    {
                        this.stock = GlobalFunctions.getStockInfoStockHK(comboBox_commondity.Text);
                    }
                }

                // If the lookup finds nothing, stock is null and the labels keep their previous
                // text.
                if (stock != null)
                {
                    // The labels show the StockInfo strings as they are, with no reformatting
                    // here.
                    this.label_name.Text = this.stock.name;
                    //标签的值
                    this.label_currPrice.Text = this.stock.currPrice;
                    //标签的值
                    this.label_UpDown.Text = this.stock.upDown;

                    //金额特殊处理
                    this.label_totalNumber.Text = this.stock.totalNumber;


                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 涡轮牛熊证右边报价
        /// <summary>
        /// 涡轮牛熊证表格双击行情发送股票信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewNXZ_Market_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股涡轮及牛熊证行情窗体双击一条行情数据操作");
                // Only double clicks on a real data row whose bound StockInfo has a non-empty code
                // are sent.
                if (e != null)
                {
                    if (e.RowIndex >= 0 && e.RowIndex < this.dataGrid_NXZ.Rows.Count)
                    {
                        StockInfo info = this.dataGrid_NXZ.Rows[e.RowIndex].DataBoundItem as StockInfo;
                        if (info != null && !string.IsNullOrEmpty(info.code))
                        {
                            // The double-click flag and the side code are written to GlobalValues
                            // before sendStockInfo is called, so whatever reads them sees this
                            // click's values.
                            GlobalValues.currMouseDoubleClickFlag = true;

                            //如果为买入价格   卖出价格  买入数量  卖出数量 则传送给窗体的数据为买入
                            if (this.dataGrid_NXZ.Columns[e.ColumnIndex].Name == "buyPrice"
                                || this.dataGrid_NXZ.Columns[e.ColumnIndex].Name == "buyNumber")
                            {
                                // Side codes: 1 for the buy price or buy quantity column, 2 for
                                // the sale price or sale quantity column, 0 for any other column.
                                // This numbering differs from the 0/1 BuyOrSale used by the
                                // five-level popup.
                                GlobalValues.currMouseClickBuySale = 1;
                            }
                            else if (this.dataGrid_NXZ.Columns[e.ColumnIndex].Name == "salePrice"
                                || this.dataGrid_NXZ.Columns[e.ColumnIndex].Name == "saleNumber")
                            {
                                GlobalValues.currMouseClickBuySale = 2;
                            }
                            else
                            {
                                GlobalValues.currMouseClickBuySale = 0;
                            }
                            //发送选定的股票信息
                            sendStockInfo(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridViewNXZ_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            try
            {
                // Only an index past the last row is rejected. If the row is not bound to a
                // StockInfo, the colour lookups below throw and are logged.
                if (e == null || e.RowIndex >= this.dataGrid_NXZ.Rows.Count) return;

                string name = dataGrid_NXZ.Columns[e.ColumnIndex].Name;
                DataGridViewRow dataGridViewRow = this.dataGrid_NXZ.Rows[e.RowIndex];
                StockInfo info = dataGridViewRow.DataBoundItem as StockInfo;
                //最新价
                if (name == "currPrice")
                {
                    // Each price column takes its foreground colour from the matching Color_
                    // property on the bound StockInfo, so a change of colour shows up whenever the
                    // cell is formatted again.
                    e.CellStyle.ForeColor = info.Color_currPrice;
                }//买入价格
                else if (name == "buyPrice")
                {
                    e.CellStyle.ForeColor = info.Color_buyPrice;
                }//卖出价格
                else if (name == "salePrice")
                {
                    e.CellStyle.ForeColor = info.Color_salePrice;
                }//最高价格
                else if (name == "high")
                {
                    e.CellStyle.ForeColor = info.Color_highPrice;
                }//最低价格
                else if (name == "low")
                {
                    e.CellStyle.ForeColor = info.Color_lowPrice;
                }//开盘价格
                else if (name == "open")
                {
                    e.CellStyle.ForeColor = info.Color_openPrice;
                }//收盘价格
                else if (name == "close")
                {
                    e.CellStyle.ForeColor = info.Color_closePrice;
                }//涨跌额
                else if (name == "upDown")
                {
                    // The change column and the change-percent column both use Color_upDown.
                    e.CellStyle.ForeColor = info.Color_upDown;
                }//涨跌幅
                else if (name == "upDownPercent")
                {
                    e.CellStyle.ForeColor = info.Color_upDown;
                }
                else if (name == "nominalPrice")
                {
                    e.CellStyle.ForeColor = info.Color_nominalPrice;
                    // Setting the selection colour as well keeps the nominal price in its colour
                    // when its row is selected.
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                //判断是否停牌
                if (nameIndexNXZ != -1)
                {
                    // A suspended stock's name cell is drawn in StopStockNameColor. Otherwise it
                    // copies the code cell's colour. This sets the cell's own Style rather than
                    // e.CellStyle, so the colour stays on the cell after this event.
                    if (info.stopFlag == true)
                    {
                        dataGridViewRow.Cells[nameIndex].Style.ForeColor = GlobalValues.StopStockNameColor;
                    }
                    else
                    {
                        dataGridViewRow.Cells[nameIndex].Style.ForeColor = dataGridViewRow.Cells[codeIndex].Style.ForeColor;
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
