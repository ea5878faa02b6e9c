/*
 * Drives the rows of the drag-order price ladder grid. dragOrderList holds one DragOrderInfo per
 * row, and row 0 is the summary row whose reference is kept in sumInfo. RefreshGridData puts the
 * latest price in the middle row and steps outward one minimum price change per row, merging each
 * row's pending orders from guadanDic and then recomputing the totals. Button handlers cancel the
 * current stock's pending sale orders by scanning its market's order list, clear the grid, or open
 * market depth. Resizing spreads the grid width over the columns and the cancel buttons, and
 * fillDefaultValue seeds the price and quantity boxes from the stock's quotes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 价格挂单拖拽布局
    /// </summary>
    public partial class FormDragOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        #region 事件
        /// <summary>
        /// 撤销卖单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancelSale_Click(object sender, System.EventArgs e)
        {
            // Runs a chain of guards, each of which stops either silently or with a message box.
            // It then cancels every GuaDan entry matching the stock's code and the sale side in
            // the list belonging to the stock's market; any exception is logged rather than shown.
            try
            {
                if (stock == null)
                {
                    return;
                }

                // Stocks with productType "8" are refused with a message before any login or right
                // check is made.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // A failed login or trade-right check returns without this method showing any
                // message of its own.
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                if (!GlobalFunctions.TradeRightValidate(stock))
                {
                    return;
                }

                // HoldGuaDan is asked about the sale side; if it returns false, a message is shown
                // and nothing is cancelled.
                if (!HoldGuaDan(GlobalConstants.TRADE_BUYSALE_SALE))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100686"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));

                    return;
                }

                // When the common config asks for confirmation, the dialog's default button is
                // Button2 (Cancel), so pressing Enter leaves the orders in place.
                if (GlobalValues.ParameterConfig.Common.IsNeedNoticeWhenCancelOrder)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The market checks are an else-if chain, so a stock's MarketType selects one
                // branch; TradeType.Stock is consulted only when none of the MarketType checks
                // match.
                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The list is walked from the last index down, so if cancelling removes
                    // entries from this list, the indexes still to be visited stay valid.
                    for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = GlobalValues.GuaDanDataListStockCN[i];
                        if (info.code == stock.code && info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            // The order is looked up by the entry's exchange code plus
                            // ExchangeAndContract_SplitChar plus its order number, and the
                            // resulting WeiTuoInfo is passed to cancelOneWeituoInfo with the
                            // stock.
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Hong Kong stocks have an extra cancel validation that can stop the whole
                    // operation before any order is touched.
                    if (!GlobalFunctions.StockHKCancelOrderValidate(stock))
                    {
                        return;
                    }
                    for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = TradeDataManager.StockHKEX.GuaDanDataList[i];
                        // Unlike the CN stock branch, which compares with TRADE_BUYSALE_SALE, this
                        // branch and those after it compare buySale with the value
                        // getBuySaleByCode returns for "2".
                        if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = TradeDataManager.StockNASD.GuaDanDataList[i];
                        if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            // This branch builds the lookup key from the stock's jiaoyisuo rather
                            // than from the entry's jiaoyisuo_code.
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(stock.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Outer futures split by TradeType: FuturesCNOut scans GuaDanDataListIne, and
                    // every other outer futures stock scans GuaDanDataList.
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo info = GlobalValues.GuaDanDataListIne[i];
                            if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                            {
                                WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                                cancelOneWeituoInfo(selectInfo, stock);
                            }
                        }
                    }
                    else
                    {
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            GuaDanInfo info = GlobalValues.GuaDanDataList[i];
                            if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                            {
                                WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                                cancelOneWeituoInfo(selectInfo, stock);
                            }
                        }
                    }

                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    for (int i = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = TradeDataManager.StockKRX.GuaDanDataList[i];
                        if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    for (int i = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo info = TradeDataManager.StockSGXQ.GuaDanDataList[i];
                        if (info.code == stock.code && info.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                            cancelOneWeituoInfo(selectInfo, stock);
                        }
                    }
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    // Any remaining stock trade type gets its TradeDataInfo from TradeDataManager,
                    // indexed by the stock's exchange.
                    TradeDataInfo info = TradeDataManager.Instance[stock.jiaoyisuo];
                    for (int i = info.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        GuaDanInfo guaDanInfo = info.GuaDanDataList[i];
                        if (guaDanInfo.code == stock.code && guaDanInfo.buySale == GlobalFunctions.getBuySaleByCode("2"))
                        {
                            WeiTuoInfo selectInfo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
                            // Instead of calling cancelOneWeituoInfo, this branch passes each
                            // matching order to DummyDoc.TriggerEvent with id 1086 and this form
                            // as sender.
                            DummyDoc.TriggerEvent(this, 1086, selectInfo);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        #region 清空挂单
        private void button_reset_Click(object sender, System.EventArgs e)
        {
            // Clears the ladder through ResetGridView, then repaints the grid at once so the
            // cleared rows show without waiting for the next paint.
            ResetGridView();
            dataGridView_Order.Refresh();
        }
        #endregion

        #region 调整表格大小
        private void dataGridView_Order_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Column layout is deferred: sizeChangedFlag is reset and a new Timer with a 10 ms
                // interval is started, its Tick going to SetSizetimer_Tick, so that work runs
                // after this event returns.
                sizeChangedFlag = false;
                SetSizetimer = new Timer();
                SetSizetimer.Interval = 10;
                SetSizetimer.Tick += new EventHandler(SetSizetimer_Tick);
                SetSizetimer.Start();

                // Only continuous-market mode resets the grid on resize; otherwise the rows keep
                // their current content.
                if (isContinuousMarket)
                {
                    ResetGridView();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据dataGIidView宽度自适应调整各列宽度
        /// </summary>
        private void dataGridView_Order_SizeChanged()
        {
            // Takes the grid width minus 3 pixels and gives every column 90% of an even share. The
            // price column then gets the width left after four regular columns, and the buttons
            // and the high/low line width are derived from the same numbers.
            try
            {
                // With no columns the average would divide by zero, and with zero width there is
                // nothing to lay out, so both cases return early.
                if (dataGridView_Order.Columns.Count == 0)
                {
                    return;
                }
                if (dataGridView_Order.Width == 0)
                {
                    return;
                }
                int allWidth = dataGridView_Order.Width - 3;
                int avgWidth = allWidth / dataGridView_Order.Columns.Count;
                int newAvgWidth = (int)(avgWidth * 0.9);
                for (int i = 0; i < dataGridView_Order.Columns.Count; i++)
                {
                    dataGridView_Order.Columns[i].Width = newAvgWidth;
                }
                // Example with five columns and a 503-pixel grid: allWidth is 500, avgWidth 100,
                // newAvgWidth 90, and the price column gets 500 - 4 * 90 = 140.
                dataGridView_Order.Columns["price"].Width = allWidth - (newAvgWidth * 4);
                // highLowLineWidth spans the price column plus two regular columns (140 + 180 =
                // 320 in the example). button_CancelAll gets the same span, and each side cancel
                // button matches one regular column (90).
                highLowLineWidth = dataGridView_Order.Columns["price"].Width + (newAvgWidth * 2);
                button_cancelBuy.Width = button_cancelSale.Width = newAvgWidth;
                button_CancelAll.Width = dataGridView_Order.Columns["price"].Width + newAvgWidth * 2;
                // columnWidth stores the regular column width, 90 in the example.
                columnWidth = newAvgWidth;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 打开市场深度
        private void button_toMarketData_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the market depth view; any failure is only logged.
                MarketDataDisplayCenter();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }

        }
        #endregion

        #endregion

        #region 方法
        /// <summary>
        /// 设置数据内容(买卖标题)颜色
        /// </summary>
        public void setDataColor()
        {
            try
            {
                // Applies the global buy and sale fore colors to the two heading labels; the
                // labels change only when this is called again after those globals change.
                this.label_buy.ForeColor = GlobalValues.buyForeColor;
                this.label_sale.ForeColor = GlobalValues.saleForeColor;

            }
            catch (Exception ex)
            {

                ex.logException();
            }
        }

        /// <summary>
        /// 默认参数赋值
        /// </summary>
        public void fillDefaultValue()
        {
            try
            {
                // Without a stock there is nothing to derive defaults from, so all boxes keep
                // their current text.
                if (stock == null)
                {
                    return;
                }
                // The buy price box first takes the masked quote from getMarketHideData. If that
                // is empty or Market_Space_Char, outer futures fall back to oldTradePrice and
                // every other market to oldClose. If the result is still empty or the placeholder,
                // the box is left blank.
                this.zdTextBoxBack_orderprice_buy.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                if (this.zdTextBoxBack_orderprice_buy.Text == "" || this.zdTextBoxBack_orderprice_buy.Text == GlobalConstants.Market_Space_Char)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        this.zdTextBoxBack_orderprice_buy.Text = stock.oldTradePrice;
                    }
                    else
                    {
                        this.zdTextBoxBack_orderprice_buy.Text = stock.oldClose;
                    }
                    if (this.zdTextBoxBack_orderprice_buy.Text == "" || this.zdTextBoxBack_orderprice_buy.Text == GlobalConstants.Market_Space_Char)
                    {
                        this.zdTextBoxBack_orderprice_buy.Text = "";
                    }
                }
                // The sale price box repeats the same fallback chain, starting from salePrice.
                this.zdTextBoxBack_orderprice_sale.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                if (this.zdTextBoxBack_orderprice_sale.Text == "" || this.zdTextBoxBack_orderprice_sale.Text == GlobalConstants.Market_Space_Char)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        this.zdTextBoxBack_orderprice_sale.Text = stock.oldTradePrice;
                    }
                    else
                    {
                        this.zdTextBoxBack_orderprice_sale.Text = stock.oldClose;
                    }
                    if (this.zdTextBoxBack_orderprice_sale.Text == "" || this.zdTextBoxBack_orderprice_sale.Text == GlobalConstants.Market_Space_Char)
                    {
                        this.zdTextBoxBack_orderprice_sale.Text = "";
                    }
                }
                // Inner futures, outer futures and spot ask getDefaultOrderNumber for the buy
                // side, passing the current box text. Other markets use side "1" with the extra
                // true argument; they pass an empty text when the autofill flag in
                // SelfParamSetConfig is "1", and the current text otherwise.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut
                    || stock.MarketType == GlobalConstants.MarketType_FuturesInner
                    || stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, GlobalConstants.TRADE_BUYSALE_BUY, this.textBox_orderQuantity.Text, false));
                }
                else if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", "", false, true));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_orderQuantity.Text, false, true));
                }

                // The per-side volume boxes always start from getDefaultOrderNumber with an empty
                // current text, and each minimum-change volume box copies its own side's volume.
                this.zdTextBoxBack_ordervol_buy.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", "", false, true));
                this.zdTextBoxBack_minchangevol_buy.Text = this.zdTextBoxBack_ordervol_buy.Text;

                this.zdTextBoxBack_ordervol_sale.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", "", false, true));
                this.zdTextBoxBack_minchangevol_sale.Text = this.zdTextBoxBack_ordervol_sale.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion



        private void updateSumData()
        {
            try
            {
                // sumInfo is set only when InitDataGridRowsData creates row 0 of an empty list, so
                // before that there is no summary row to write into.
                if (sumInfo == null)
                {
                    return;
                }
                // Pending buy and sale volumes are summed over every guadanDic entry. A total of
                // zero is shown as an empty string rather than "0".
                sumInfo.buyOrderVolReal = guadanDic.Sum(p => p.Value.buyOrderVolReal);
                sumInfo.buyOrderVol = sumInfo.buyOrderVolReal == 0 ? "" : sumInfo.buyOrderVolReal.ToString();
                sumInfo.saleOrderVolReal = guadanDic.Sum(p => p.Value.saleOrderVolReal);
                sumInfo.saleOrderVol = sumInfo.saleOrderVolReal == 0 ? "" : sumInfo.saleOrderVolReal.ToString();

                // Only depth-level entries with a positive key are counted, and each value is
                // converted with Int() before summing; zero totals again display as empty text.
                sumInfo.buyVolReal = buyMarketLevelDic.Where(x => x.Key > 0).Sum(x => x.Value.Int());

                sumInfo.buyVol = sumInfo.buyVolReal == 0 ? "" : sumInfo.buyVolReal.ToString();
                sumInfo.saleVolReal = saleMarketLevelDic.Where(x => x.Key > 0).Sum(x => x.Value.Int());
                sumInfo.saleVol = sumInfo.saleVolReal == 0 ? "" : sumInfo.saleVolReal.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 价格挂单数据表格初始化行数并赋值
        /// </summary>
        public void initDataGridRowsData()
        {
            try
            {
                // The row count is twice displayMarketNumber plus one; for example, 10 gives 21
                // rows.
                int initRowCount = displayMarketNumber * 2 + 1;
                this.InitDataGridRowsData(initRowCount);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 按指定行数增减价格挂单表格的行
        /// </summary>
        /// <param name="rowCount"></param>
        public void InitDataGridRowsData(int rowCount)
        {
            try
            {
                // A negative count is ignored. Otherwise only the tail of dragOrderList changes,
                // so rows that already exist keep their objects and content.
                if (rowCount < 0)
                {
                    return;
                }

                if (rowCount > dragOrderList.Count)
                {
                    for (int i = dragOrderList.Count; i < rowCount; i++)
                    {
                        // New rows start with Market_Space_Char as their price text, so they show
                        // as placeholders until RefreshGridData fills them.
                        DragOrderInfo info = new DragOrderInfo();
                        info.price = GlobalConstants.Market_Space_Char;
                        // Only the very first row of an empty list becomes the summary row: it
                        // gets baseChiCangTotal as its price text and is stored in sumInfo, which
                        // updateSumData writes into.
                        if (i == 0 && dragOrderList.Count == 0)
                        {
                            info.price = GlobalConstants.baseChiCangTotal;
                            sumInfo = info;
                        }
                        dragOrderList.Add(info);
                    }
                }
                else if (rowCount < dragOrderList.Count)
                {
                    #region 移除多余行

                    // nowCount is captured before the loop because Count shrinks with each
                    // RemoveAt. The loop drops nowCount - rowCount rows from the end; for example,
                    // going from 25 to 21 removes 4.
                    int nowCount = dragOrderList.Count;
                    for (int i = rowCount; i < nowCount; i++)
                    {
                        dragOrderList.RemoveAt(dragOrderList.Count - 1);
                    }

                    #endregion
                }

                // Freezing row 0 keeps the summary row in view while the grid scrolls.
                if (this.dataGridView_Order.Rows.Count > 0)
                {
                    this.dataGridView_Order.Rows[0].Frozen = true;
                }

            }
            catch (Exception ex)
            {
                ex.logException();

            }

        }

        private void updateOneRowDragOrderInfo(DragOrderInfo info, string number, BuySellDirection buySale)
        {
            try
            {
                // Writes one row's market volume on the side given by buySale and zeroes the other
                // side's real volume. A Market_Space_Char number is stored as empty text, and the
                // real volume is parsed with PaseInt from the masked text.
                if (info == null)
                {
                    return;
                }
                if (buySale == BuySellDirection.Sell)
                {
                    info.buyVolReal = 0;
                    // mouseOverBuySale 1 pairs with the buy volume column and 2 with the sale
                    // column. The hovered column's text is never overwritten: data for that side
                    // goes into mouseOverVol instead, while data for the other side is written to
                    // its column and mouseOverVol is cleared.
                    if (mouseOverCell != null && mouseOverCell.OwningRow.DataBoundItem as DragOrderInfo == info)
                    {
                        if (mouseOverBuySale == 1)
                        {
                            //如果该单元格是NumberEntryColumn，则因鼠标悬浮后已经变成可编辑的输入格，则无需再进行填充数据，如果进行填充，因为用户取消了编辑会变为之前的悬浮数据。
                            mouseOverVol = "";
                            info.saleVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                            info.saleVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(info.saleVol));
                        }
                        else if (mouseOverBuySale == 2)
                        {
                            mouseOverVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                            info.saleVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(mouseOverVol));
                            info.buyVol = "";
                        }
                    }
                    else
                    {
                        info.saleVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                        info.saleVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(info.saleVol));
                        info.buyVol = "";
                    }
                }
                else if (buySale == BuySellDirection.Buy)
                {
                    info.saleVolReal = 0;
                    if (mouseOverCell != null && mouseOverCell.OwningRow.DataBoundItem as DragOrderInfo == info)
                    {
                        if (mouseOverBuySale == 1)
                        {
                            mouseOverVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                            info.buyVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(mouseOverVol));
                            info.saleVol = "";
                        }
                        else if (mouseOverBuySale == 2)
                        {
                            //如果该单元格是NumberEntryColumn，则因鼠标悬浮后已经变成可编辑的输入格，则无需再进行填充数据，如果进行填充，因为用户取消了编辑会变为之前的悬浮数据。
                            mouseOverVol = "";
                            info.buyVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                            info.buyVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(info.buyVol));
                        }
                    }
                    else
                    {
                        info.saleVol = "";
                        info.buyVol = number == GlobalConstants.Market_Space_Char ? "" : number;
                        info.buyVolReal = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(info.buyVol));
                    }
                }
                else
                {
                    // With no direction, both real volumes are zeroed. On the hovered row only the
                    // column that is not hovered is blanked and mouseOverVol is emptied; on any
                    // other row both texts are blanked.
                    info.buyVolReal = 0;
                    info.saleVolReal = 0;
                    if (mouseOverCell != null && mouseOverCell.OwningRow.DataBoundItem as DragOrderInfo == info)
                    {
                        //如果是因为鼠标悬浮成可输入格，因数据清空导致设置为“*”后单元格变为不可编辑，鼠标移走又恢复到可编辑但数据是“*”的情况，需要清空这个数据。
                        mouseOverVol = "";
                        if (mouseOverBuySale == 1)
                        {
                            info.saleVol = "";
                        }
                        else if (mouseOverBuySale == 2)
                        {
                            info.buyVol = "";
                        }
                    }
                    else
                    {
                        info.saleVol = "";
                        info.buyVol = "";
                    }


                }
                // The row's pending-order figures are then refreshed from guadanDic by priceReal,
                // passing null to Copy when there is no entry at that price.
                info.Copy(guadanDic.ContainsKey(info.priceReal) ? guadanDic[info.priceReal] : null);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        private void updateOneRowDataByMinPriceChange(int baseIndex, int updateIndex)
        {
            try
            {
                // Sets the row at updateIndex one minimum price step away from the row at
                // baseIndex. A smaller index means a higher price and a larger index a lower one,
                // so the ladder runs from high at the top to low at the bottom; equal indexes
                // change nothing.
                if (dragOrderList.Count < baseIndex || dragOrderList.Count < updateIndex)
                {
                    return;
                }
                DragOrderInfo infoBase = dragOrderList[baseIndex];
                DragOrderInfo infoUpdate = dragOrderList[updateIndex];
                if (updateIndex < baseIndex)
                {
                    // setMinPriceChanged runs with the base price and the upward flag right before
                    // minPriceChanged is read. The step is added in real-price terms and turned
                    // back through getDisplayPrice; for example, a base of 100.5 with a step of
                    // 0.5 gives 101.0.
                    this.setMinPriceChanged(infoBase.priceReal, true);
                    infoUpdate.priceReal = GlobalFunctions.getDisplayPrice(this.stock, GlobalFunctions.getRealPrice(this.stock, infoBase.priceReal) + GlobalFunctions.getRealPrice(this.stock, minPriceChanged));
                    infoUpdate.price = GlobalFunctions.getFormatMoney(infoUpdate.priceReal.ToString(), this.stock.getDotLen());
                    infoUpdate.Copy(guadanDic.ContainsKey(infoUpdate.priceReal) ? guadanDic[infoUpdate.priceReal] : null);
                }
                else if (updateIndex > baseIndex)
                {
                    // Downward steps subtract the step the same way; for example, a base of 100.5
                    // with a step of 0.5 gives 100.0.
                    this.setMinPriceChanged(infoBase.priceReal, false);
                    infoUpdate.priceReal = GlobalFunctions.getDisplayPrice(this.stock, GlobalFunctions.getRealPrice(this.stock, infoBase.priceReal) - GlobalFunctions.getRealPrice(this.stock, minPriceChanged));
                    infoUpdate.price = GlobalFunctions.getFormatMoney(infoUpdate.priceReal.ToString(), this.stock.getDotLen());
                    // Unless priceCanBeFuShu is set, a price at or below zero becomes 0 with the
                    // placeholder text; for example, a base of 0.5 with a step of 0.5 gives 0 and
                    // shows Market_Space_Char.
                    if (infoUpdate.priceReal <= 0 && !this.priceCanBeFuShu)
                    {
                        infoUpdate.priceReal = 0;
                        infoUpdate.price = GlobalConstants.Market_Space_Char;
                    }
                    infoUpdate.Copy(guadanDic.ContainsKey(infoUpdate.priceReal) ? guadanDic[infoUpdate.priceReal]:null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private decimal GetPrcieByMinPriceChange(int baseIndex, int updateIndex)
        {
            // Computes the same neighbouring price as updateOneRowDataByMinPriceChange but returns
            // it instead of storing it in the row. It returns 0 for indexes past the list size,
            // for equal indexes, or after an exception.
            decimal newPrice = 0;
            try
            {

                if (dragOrderList.Count < baseIndex || dragOrderList.Count < updateIndex)
                {
                    return newPrice;
                }
                DragOrderInfo infoBase = dragOrderList[baseIndex];
                DragOrderInfo infoUpdate = dragOrderList[updateIndex];
                if (updateIndex < baseIndex)
                {
                    this.setMinPriceChanged(infoBase.priceReal, true);
                    newPrice = GlobalFunctions.getDisplayPrice(this.stock, GlobalFunctions.getRealPrice(this.stock, infoBase.priceReal) + GlobalFunctions.getRealPrice(this.stock, minPriceChanged));

                    // The row's pending-order copy is refreshed using the price the row already
                    // holds, not newPrice.
                    if (guadanDic.ContainsKey(infoUpdate.priceReal))
                    {
                        infoUpdate.Copy(guadanDic[infoUpdate.priceReal]);
                    }
                    else
                    {
                        infoUpdate.Copy(null);
                    }
                }
                else if (updateIndex > baseIndex)
                {
                    this.setMinPriceChanged(infoBase.priceReal, false);
                    newPrice = GlobalFunctions.getDisplayPrice(this.stock, GlobalFunctions.getRealPrice(this.stock, infoBase.priceReal) - GlobalFunctions.getRealPrice(this.stock, minPriceChanged));
                    // This check reads the row's stored priceReal and may reset that row; newPrice
                    // is returned as computed either way.
                    if (infoUpdate.priceReal <= 0 && !this.priceCanBeFuShu)
                    {
                        infoUpdate.priceReal = 0;
                        infoUpdate.price = GlobalConstants.Market_Space_Char;
                    }
                    if (guadanDic.ContainsKey(infoUpdate.priceReal))
                    {
                        infoUpdate.Copy(guadanDic[infoUpdate.priceReal]);
                    }
                    else
                    {
                        infoUpdate.Copy(null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return newPrice;
        }

        public void RefreshGridData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                // displayMarketRowCount bounds the rows that get filled; with zero or less there
                // is no middle row to anchor on.
                if (displayMarketRowCount <= 0)
                {
                    return;
                }


                // The depth-level dictionaries are refreshed first, so that updateSumData at the
                // end totals current depth.
                RefreshMarketLevelDic();
                decimal lastPrice = stock.GetMarketPrice(MarketPriceType.LatestPrice);
                // Without a latest price the ladder has no anchor, so the grid is cleared and
                // refreshRefreshedOnce stays false until a later call finds a price.
                if (lastPrice == 0)
                {
                    clearDatagridData();
                    refreshRefreshedOnce = false;
                    return;
                }
                refreshRefreshedOnce = true;

                // The latest price goes into the middle row, and priceReal is parsed from its
                // masked text; for example, 21 display rows put it at index 10.
                int midRowIndex = displayMarketRowCount / 2;
                DragOrderInfo infoMid = dragOrderList[midRowIndex];
                infoMid.price = lastPrice.ToString();
                infoMid.priceReal = GlobalFunctions.getMarketHideData(infoMid.price).Decimal();
                RefreshClickOrderInfoNumber(infoMid);

                // Rows above the middle are filled outward, each from the row just below it, so
                // every step builds on a price already set. The loop stops at index 1, so row 0,
                // the summary row, keeps its own text.
                for (int i = midRowIndex - 1; i > 0; i--)
                {
                    this.updateOneRowDataByMinPriceChange(i + 1, i);
                    RefreshClickOrderInfoNumber(dragOrderList[i]);
                }

                // Rows below the middle are filled downward, each from the row just above, up to
                // displayMarketRowCount - 1. For example, with 21 rows, a price of 100 and a step
                // of 0.5, row 9 shows 100.5 and row 11 shows 99.5.
                for (int i = midRowIndex + 1; i < displayMarketRowCount; i++)
                {
                    this.updateOneRowDataByMinPriceChange(i - 1, i);
                    RefreshClickOrderInfoNumber(dragOrderList[i]);
                }

                // Totals are recomputed once, after every row has been repriced.
                updateSumData();

            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

    }
}
