/*
 * Drives a click-to-trade price ladder grid and checks orders before they are sent.
 * RefreshGridDataOrderQuality rebuilds two price-to-quantity maps from the stock's ten buy and ten
 * sell levels. It then matches each ladder row's price against those maps, updates the totals and
 * repaints the grid on the UI thread. addSumData keeps row 0 of dragOrderList as a frozen totals
 * row, so per-price loops start at index 1. clearGuaDanData and refreshGuaDanData reset or reload
 * pending-order volumes, and doWinActive reloads the whole form and rebuilds the shared market
 * request strings. checkData and CheckMarketOrderData run the same ordered chain of checks and
 * stop at the first failure.
 */
using CommonClassLib;
using DevExpress.XtraEditors;
using BaseLib;
using TelnoRio.Common;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Returns at once when no stock is loaded or the form is disposed; any exception is logged
        /// and swallowed, so a failed refresh leaves the grid showing its previous values.
        /// </summary>
        public void RefreshGridDataOrderQuality()
        {
            try
            {
                if (stock == null || this.IsDisposed)
                {
                    return;
                }
                // The level maps must be rebuilt first, otherwise rows would be matched against
                // the previous market snapshot.
                RefreshMarketLevelDic();
                // Index 0 is the totals row that addSumData inserts, so only rows 1 to
                // displayMarketRowCount - 1 are matched; dragOrderList must hold at least
                // displayMarketRowCount rows, or the out-of-range exception is logged and later
                // rows stay stale.
                for (int index = 1; index < displayMarketRowCount; index++)
                {
                    RefreshClickOrderInfoNumber(this.dragOrderList[index]);
                }
                updateSumData();
                // Checked again because the form can be disposed while the rows and totals are
                // being updated, and Invoke on a disposed control throws.
                if (this.IsDisposed)
                {
                    return;
                }
                // Grid repaint must run on the thread that owns the control; Invoke blocks the
                // calling thread until the UI thread has repainted.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        dataGridView_Order.Refresh();
                    }));
                }
                else
                {
                    dataGridView_Order.Refresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //刷新盘口数据
        private void RefreshMarketLevelDic()
        {
            try
            {
                // Maps are cleared and refilled each time, keyed by decimal price; if two levels
                // give the same key, the later level wins, so equal salePrice2 and salePrice3
                // would keep only saleNumber3's quantity. An exception part way through leaves a
                // partly filled map.
                saleMarketLevelDic.Clear();
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice2).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber2);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice3).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber3);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice4).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber4);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice5).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber5);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice6).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber6);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice7).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber7);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice8).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber8);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice9).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber9);
                saleMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.salePrice10).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.saleNumber10);

                // Buy side is built the same way as the sell side above, with its own map, so one
                // price can appear in both maps.
                buyMarketLevelDic.Clear();
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice2).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber2);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice3).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber3);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice4).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber4);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice5).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber5);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice6).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber6);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice7).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber7);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice8).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber8);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice9).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber9);
                buyMarketLevelDic[GlobalFunctions.getMarketHideData(this.stock.buyPrice10).Decimal()] = GlobalFunctions.MarketOrderQualityFormat(this.stock.buyNumber10);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Marks ladder rows that lie outside a configured number of price steps from the best buy
        /// and sell prices; only Hong Kong stocks get marks, and every other case ends with all
        /// rows reset.
        /// </summary>
        private void RefreshRangeType()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }

                foreach (var dragOrder in this.dragOrderList)
                {
                    // Reset runs before the early returns below, so a stock change or a zero
                    // setting leaves no marks from an earlier refresh.
                    dragOrder.BuyRangeType = default(ClickOrderRangeType);
                    dragOrder.SaleRangeType = default(ClickOrderRangeType);
                }

                if (this.stock.TradeType != TradeType.StockHK)
                {
                    return;
                }

                int orderRange = GlobalValues.ParameterConfig.Common.ClickOrderNormalOrderRange;
                // A setting of 0 turns the marking off, and every row keeps the default range type
                // set above.
                if (orderRange == 0)
                {
                    return;
                }

                // The configured count includes the best price itself, so the boundary is one step
                // closer: a setting of 3 gives orderRange 2, and ChangePrice is given +2 from the
                // best sell price and -2 from the best buy price.
                orderRange = orderRange - 1;

                decimal buyPrice1 = this.stock.buyPrice.Decimal();
                decimal buyPrice2 = this.stock.ChangePrice(buyPrice1, -orderRange);

                decimal salePrice1 = this.stock.salePrice.Decimal();
                decimal salePrice2 = this.stock.ChangePrice(salePrice1, orderRange);

                foreach (var dragOrder in this.dragOrderList)
                {
                    // Comparisons are strict, so a row priced exactly on salePrice2 or buyPrice2
                    // keeps the default type; the buy mark depends on the sell-side boundary and
                    // the sell mark on the buy-side boundary.
                    if (dragOrder.priceReal > salePrice2)
                    {
                        dragOrder.BuyRangeType = ClickOrderRangeType.Noraml;
                    }

                    if (dragOrder.priceReal < buyPrice2)
                    {
                        dragOrder.SaleRangeType = ClickOrderRangeType.Noraml;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //刷新一行数据的价格数据
        private void RefreshClickOrderInfoNumber(DragOrderInfo info)
        {
            try
            {
                // The buy map is checked first, so a price present in both maps is shown as Buy. A
                // row matching neither map gets an empty quantity and None, which clears any
                // quantity left from an earlier refresh.
                var price = info.price.Decimal();
                if (buyMarketLevelDic.ContainsKey(price))
                {
                    updateOneRowDragOrderInfo(info, buyMarketLevelDic[price], BuySellDirection.Buy);
                }
                else if (saleMarketLevelDic.ContainsKey(price))
                {
                    updateOneRowDragOrderInfo(info, saleMarketLevelDic[price], BuySellDirection.Sell);
                }
                else
                {
                    updateOneRowDragOrderInfo(info, "", BuySellDirection.None);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //网格的价格的增加减少
        private void setMinPriceChanged(Decimal price, bool addFlag = true)
        {
            // minPriceChanged is set only for the market types listed below, and for external
            // futures only when FCriticalPrice is nonzero; every other case keeps its previous
            // value. A null stock throws here and is logged.
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (stock.FCriticalPrice != 0)
                        minPriceChanged = GlobalFunctions.getMinPriceChange(price, stock, addFlag);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_StockAM || stock.MarketType == GlobalConstants.MarketType_KRX || stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    minPriceChanged = GlobalFunctions.getMinPriceChange(price, stock, addFlag);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    minPriceChanged = GlobalFunctions.getMinPriceChange(price, stock, addFlag);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Builds or refreshes the totals row at index 0 from the per-price rows and the
        /// pending-order dictionary, then pins it to the top of the grid.
        /// </summary>
        private void addSumData()
        {
            try
            {
                if (dragOrderList.Count > 0)
                {
                    DragOrderInfo sumInfo = null;
                    // A frozen row 0 is taken to mean the totals row already exists, so it is
                    // reused instead of inserting a second one. It is unfrozen while its values
                    // change and frozen again at the end.
                    if (dataGridView_Order.Rows[0].Frozen)
                    {
                        dataGridView_Order.Rows[0].Frozen = false;
                        sumInfo = dragOrderList[0];
                    }
                    else
                    {
                        sumInfo = new DragOrderInfo();
                        dragOrderList.Insert(0, sumInfo);
                    }
                    sumInfo.price = GlobalConstants.baseChiCangTotal;
                    // Row 0 is the totals row itself, so its own buyVolReal and saleVolReal are
                    // left out of these sums.
                    sumInfo.buyVolReal = dragOrderList.Where(p => p != sumInfo).Sum(p => p.buyVolReal);
                    sumInfo.buyVol = sumInfo.buyVolReal.ToString();
                    sumInfo.saleVolReal = dragOrderList.Where(p => p != sumInfo).Sum(p => p.saleVolReal);
                    sumInfo.saleVol = sumInfo.saleVolReal.ToString();

                    // Pending totals come from guadanDic, not from the rows. Entries of 3 and 5
                    // give 8, shown as "8", and a total of 0 is shown as an empty cell.
                    sumInfo.buyOrderVolReal = guadanDic.Count == 0 ? 0 : guadanDic.Sum(p => p.Value.buyOrderVolReal);
                    sumInfo.buyOrderVol = sumInfo.buyOrderVolReal == 0 ? "" : sumInfo.buyOrderVolReal.ToString();
                    sumInfo.saleOrderVolReal = guadanDic.Count == 0 ? 0 : guadanDic.Sum(p => p.Value.saleOrderVolReal);
                    sumInfo.saleOrderVol = sumInfo.saleOrderVolReal == 0 ? "" : sumInfo.saleOrderVolReal.ToString();

                    dataBeginIndex++;

                    this.sumInfo = sumInfo;

                    // Freezing needs at least one grid row; with an empty grid, row 0 is left
                    // unfrozen.
                    if (dataGridView_Order.Rows.Count > 0)
                    {
                        dataGridView_Order.Rows[0].Frozen = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears pending-order volumes from the dictionary and from every row, totals row
        /// included, before redrawing, so no stale quantity survives the repaint.
        /// </summary>
        public void clearGuaDanData()
        {
            try
            {
                guadanDic.Clear();
                foreach (var info in dragOrderList)
                {
                    info.buyOrderVol = "";
                    info.buyOrderVolReal = 0;
                    info.saleOrderVol = "";
                    info.saleOrderVolReal = 0;
                }
                updateData(false);
                updateSumData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Reloads the stock, recomputes pending volumes for its code and rebuilds the totals row.
        /// If initStockData leaves stock null, reading stock.code throws and the exception is
        /// logged.
        /// </summary>
        public void refreshGuaDanData()
        {
            try
            {
                initStockData();
                updateOrderVol(stock.code);
                updateData(false);
                addSumData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs only while linkage is on and no data load is in progress. It then clears and
        /// reloads the grid for needUpdateStock, resets the stop-loss controls, and rebuilds the
        /// market request strings from all open ladder forms.
        /// </summary>
        public void doWinActive()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                GlobalFunctions.logOperation("点价下单doWinActive操作开始");
                needUpdate = true;
                // For LME the stop-loss controls are disabled and their prices cleared; for other
                // exchanges they are re-enabled, but their text is left as it was.
                if (this.needUpdateStock != null && this.needUpdateStock.jiaoyisuo == "LME")
                {
                    lbl_Code.Text = GlobalFunctions.getTxtByKey("Msg_Content_100421");
                    //不支持止损
                    this.checkBox_stopLoss.Enabled = false;
                    this.comboBox_Stoplosstype_dragOrder.Enabled = false;
                    this.textBox_stopLossPrice.Enabled = false;
                    this.textBox_stopProfitPrice.Enabled = false;
                    this.textBox_stopLossPrice.Text = "";
                    this.textBox_stopProfitPrice.Text = "";
                }
                else
                {
                    //恢复止损
                    this.checkBox_stopLoss.Enabled = true;
                    this.comboBox_Stoplosstype_dragOrder.Enabled = true;
                    this.textBox_stopLossPrice.Enabled = true;
                    this.textBox_stopProfitPrice.Enabled = true;
                }
                // Order matters: the grid is cleared before initStockData loads the new stock, and
                // colours, defaults and pending volumes are applied before the final
                // updateData(true).
                clearDatagridData();
                initStockData();
                setDataColor();
                fillDefaultValue();
                if (stock != null)
                {
                    updateOrderVol(stock.code);
                }
                updateData(true);
                if (GlobalFunctions.FormIsExist(FORM_KEY))
                {
                    // Both request strings are emptied first because addMarketString appends to
                    // them through ref; without this, keys would pile up on each activation.
                    GlobalValues.currMarketClickOrderRequestStr = "";
                    GlobalValues.currMarketClickOrderOptionRequestStr = "";
                    foreach (var form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FormDragOrder)
                        {
                            var dragForm = form as FormDragOrder;
                            if (dragForm.stock != null)
                            {
                                // Key format is MarketType, exchange and code joined by commas;
                                // for example, values M, X and C give "M,X,C". Forms with no stock
                                // add nothing.
                                var key = dragForm.stock.MarketType + "," + dragForm.stock.jiaoyisuo + "," + dragForm.stock.code;
                                GlobalFunctions.addMarketString(dragForm.stock.productType, key, ref GlobalValues.currMarketClickOrderRequestStr, ref GlobalValues.currMarketClickOrderOptionRequestStr);
                            }
                        }
                    }
                }

                // In multi mode the checkbox is hidden for a non-HK stock and shown again for an
                // HK stock or no stock, but only once the form is visible and created. The global
                // stop-loss flags are left unchanged.
                if (GlobalValues.ClickOrderMultiFlag)
                {
                    if (this.needUpdateStock != null && this.needUpdateStock.TradeType != TradeType.StockHK)
                    {
                        this.checkBox_stopLoss.Visible = false;
                    }
                    else if (this.Visible && !this.checkBox_stopLoss.Visible && this.Created)
                    {
                        this.checkBox_stopLoss.Visible = true;
                    }
                }
                else
                {
                    // In single mode a null needUpdateStock takes the else branch: the checkbox is
                    // hidden, StopLossFuturesFlag is false and StopLossStockFlag is true.
                    if (this.needUpdateStock != null && this.needUpdateStock.TradeType == TradeType.StockHK)
                    {
                        this.checkBox_stopLoss.Visible = true;
                        GlobalValues.StopLossFuturesFlag = true;
                        GlobalValues.StopLossStockFlag = false;
                    }
                    else
                    {
                        this.checkBox_stopLoss.Visible = false;
                        GlobalValues.StopLossFuturesFlag = false;
                        GlobalValues.StopLossStockFlag = true;
                    }
                }

                GlobalFunctions.logOperation("点价下单doWinActive操作结束");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Activation only re-lays out the toolbar buttons; the data reload is done separately in
        /// doWinActive.
        /// </summary>
        private void FormDragOrder_Activated(object sender, EventArgs e)
        {
            try
            {
                showPingCangButtons();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Not wrapped in try, so exceptions go to the caller; the Activated handler catches and
        /// logs them.
        /// </summary>
        public void showPingCangButtons()
        {
            if (GlobalFunctions.getIniValueFromDic("common", "common_ShowPingcangInClickOrder", GlobalValues.SelfParamSetConfig) == "1")
            {
                this.button_PingCangAll.Visible = true;
                // Buttons are chained left to right with a 1-pixel gap. If CancelAll is at Left 10
                // with Width 80, close-all goes to 91, and with a width of 80 cancel-sale goes to
                // 172.
                this.button_PingCangAll.Left = this.button_CancelAll.Left + this.button_CancelAll.Width + 1;
                this.button_PingCangAll.Top = this.button_CancelAll.Top;
                this.button_cancelSale.Left = this.button_PingCangAll.Left + this.button_PingCangAll.Width + 1;
            }
            else
            {
                this.button_PingCangAll.Visible = false;
                this.button_cancelSale.Left = this.button_CancelAll.Left + this.button_CancelAll.Width + 1;
            }
            this.Refresh();
        }

        private void doLoginFail(NetInfo reply)
        {
            try
            {
                // Only these four login error codes are handled; any other code passes through
                // with no action.
                if (reply.errorCode == ErrorCode.ERR_LOGIN_0001)
                {//用户不存在
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void do_login_success()
        {

        }

        private void textBox_orderQuantity_UserControlValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the pre-order checks for a limit order in a fixed order and returns false at the
        /// first failure, focusing the field that failed. Buy reads the buy price and quantity
        /// boxes, Sell reads the sale ones, and None skips both field checks.
        /// </summary>
        private bool checkData(BuySellDirection buySale)
        {
            bool ifStopLoss = true;
            try
            {
                if (this.stock == null)
                {
                    return false;
                }
                if (!GlobalFunctions.TradeLoginValidate(stock)) { return false; }
                // Product type "8" is refused with a message box before the rights and buy/sell
                // checks run.
                if (this.stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalFunctions.TradeRightValidate(stock)) { return false; }
                if (!GlobalFunctions.StcokBuySellValidate(stock)) { return false; }
                if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut && !GlobalFunctions.isCanMakeOrder())
                {
                    return false;
                }
                decimal usableFund = 0;
                int availableQuantity = 0;

                if (buySale == BuySellDirection.Buy)
                {
                    if (!logic.CheckStockPrice(zdTextBoxBack_orderprice_buy.Text.Decimal(), buySale, false))
                    {
                        zdTextBoxBack_orderprice_buy.Focus();
                        return false;
                    }
                    if (!logic.CheckOrderQuantity(zdTextBoxBack_ordervol_buy.Value, buySale, false, false))
                    {
                        zdTextBoxBack_ordervol_buy.Focus();
                        return false;
                    }
                }
                else if (buySale == BuySellDirection.Sell)
                {
                    if (!logic.CheckStockPrice(zdTextBoxBack_orderprice_sale.Text.Decimal(), buySale, false))
                    {
                        zdTextBoxBack_orderprice_sale.Focus();
                        return false;
                    }
                    if (!logic.CheckOrderQuantity(zdTextBoxBack_ordervol_sale.Value, buySale, false, false))
                    {
                        zdTextBoxBack_ordervol_sale.Focus();
                        return false;
                    }
                }

                if (!stopLessSet(buySale)) { return false; }
                if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {//期货订单风格校验
                    if (!GlobalFunctions.DoOrderFilter(stock)) { return false; }
                    // For external futures the result becomes YingSunSetMsg's answer; the quantity
                    // text has its commas removed first, so "1,000" is passed as "1000".
                    ifStopLoss = GlobalFunctions.YingSunSetMsg(stock.code, buySale, (buySale == BuySellDirection.Buy ? this.zdTextBoxBack_ordervol_buy.Text : this.zdTextBoxBack_ordervol_sale.Text).Replace(",", ""));
                }

                // The fund check runs only for inner-futures buys, with availableQuantity and
                // usableFund passed as 0.
                if (TradeType.FuturesInner.Contains(stock.TradeType) && buySale == BuySellDirection.Buy)
                {
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(this.stock, availableQuantity, usableFund, "", false))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any exception makes the check fail, so an order is never sent after an error in
                // validation.
                ifStopLoss = false;
            }
            return ifStopLoss;
        }

        /// <summary>
        /// Same chain as checkData, except that no price field is checked and the quantity comes
        /// from textBox_orderQuantity for either direction. Text that Int() cannot parse reaches
        /// CheckOrderQuantity as whatever value Int() gives for it.
        /// </summary>
        private bool CheckMarketOrderData(BuySellDirection buySale)
        {
            bool ifStopLoss = true;
            try
            {
                if (this.stock == null)
                {
                    return false;
                }
                if (!GlobalFunctions.TradeLoginValidate(stock)) { return false; }
                if (this.stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalFunctions.TradeRightValidate(stock)) { return false; }
                if (!GlobalFunctions.StcokBuySellValidate(stock)) { return false; }
                if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut && !GlobalFunctions.isCanMakeOrder())
                {
                    return false;
                }
                decimal usableFund = 0;
                int availableQuantity = 0;

                if (!logic.CheckOrderQuantity(textBox_orderQuantity.Text.Int(), buySale, false, false))
                {
                    textBox_orderQuantity.Focus();
                    return false;
                }

                if (!stopLessSet(buySale)) { return false; }
                if (this.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {//期货订单风格校验
                    if (!GlobalFunctions.DoOrderFilter(stock)) { return false; }
                    ifStopLoss = GlobalFunctions.YingSunSetMsg(stock.code, buySale, this.textBox_orderQuantity.Text.Replace(",", ""));
                }

                if (TradeType.FuturesInner.Contains(stock.TradeType) && buySale == BuySellDirection.Buy)
                {
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(this.stock, availableQuantity, usableFund, "", false))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                ifStopLoss = false;
            }
            return ifStopLoss;
        }
    }
}
