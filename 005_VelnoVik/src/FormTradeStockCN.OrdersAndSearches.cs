/*
 * Drives the order-entry half of the stock trading form: it loads the shared `stock` into the buy
 * or sale panel, keeps the maximum quantity and trade amount in step with the price and quantity
 * boxes, and sends a buy order. All of it works on the form's `stock` and `account` fields and on
 * the text boxes, with the tab index deciding whether buy or sale fields are read. The `Fill*`
 * methods write the price before they call the max-quantity and money updates, because both
 * updates read the price text. The menu, order and search actions go out as `InfoData` events
 * through `InfoHandler`, and the search windows are addressed by the keys 1004 to 1008. Each
 * method catches and logs its own exceptions rather than passing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using BaseLib.Bean;
using System.Linq;

namespace VelnoVik
{
    public partial class FormTradeStockCN : DummyDoc,FormInterface
    {
        /// <summary>
        /// Validates the sale panel before a sale goes out and returns false at the first failed
        /// check, after showing a localized message and focusing the box at fault. The checks run
        /// in this order: code present, code known, account found for the currency, price if the
        /// order type needs one, then quantity. Any exception is logged and counts as a failed
        /// check.
        /// </summary>
        private bool checkDataSale()
        {
            try
            {
                if (textBox_StockHK_Sale_Code.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    textBox_StockHK_Sale_Code.Focus();
                    return false;
                }
                // The code must resolve to stock info. If the form has no `stock` yet, this lookup
                // becomes `stock`, but an existing `stock` is kept as it is, and the account
                // lookup below uses `stock`.
                BaseLib.StockInfo tmpstockinfo = GlobalFunctions.getStockInfoStockHK(textBox_StockHK_Sale_Code.Text.Trim());
                if (tmpstockinfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    textBox_StockHK_Sale_Code.Focus();
                    return false;
                }
                if (stock == null)
                {
                    stock = tmpstockinfo;
                }
                // With no account for the stock's currency, the message is filled with
                // `currencyNo` and the check fails.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (zijin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }
                // Only order type index 0 needs a positive price; every other order type skips the
                // price checks.
                if (comboBox_OrderType_StockCN_Sale.SelectedIndex == 0)
                {
                    if (textBox_StockHK_Sale_OrderPrice.Text.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100023"));
                        textBox_StockHK_Sale_OrderPrice.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100024"));
                        textBox_StockHK_Sale_OrderPrice.Focus();
                        return false;
                    }
                }
                if (textBox_StockHK_Sale_OrderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100025"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                int saleQuantity = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim());
                // The upper limit is tested first, so 1000001 fails here even when the holding
                // would allow it.
                if (saleQuantity > 1000000)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100057"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                else if ((textBox_StockHK_Sale_OrderQuantity.Text.Trim() != "0") && (saleQuantity <= 0))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100054"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                else if (saleQuantity > GlobalFunctions.PaseInt(textBox_StockHK_Sale_Max.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                else
                {
                    return true;
                }


            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }
        /// <summary>
        /// Loads `stock` into the buy panel and does nothing when no stock is set. The default
        /// price comes from `salePrice`, the lot size becomes the unit and the spinner start value,
        /// and then the max quantity and trade money are recomputed from the new values.
        /// </summary>
        private void FillBuy()
        {
            try
            {
                if (stock != null)
                {
                    textBox_StockHK_Buy_Code.Text = stock.code;
                    textBox_StockHK_Buy_Name.Text = stock.name;

                    // Resets the order type to the first entry, which is the one `checkDataSale`
                    // and the buy path treat as needing a price.
                    comboBox_OrderType_StockCN_Buy.SelectedIndex = 0;
                    decimal baojiaprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice));
                    textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    stock.getUpperTickStockHK(baojiaprice, true);

                    textBox_StockHK_Buy_Unit.Text = stock.FLotSize;
                    this.numericUpDown_StockHK_Buy_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    // The price spinner's increment is set to the lot size with no decimals; the
                    // actual price steps come from the tick table in the ValueChanged handler.
                    numericUpDown_StockHK_Buy_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Buy_OrderPrice.DecimalPlaces = 0;
                    // The flag only decides whether the quantity box is refilled with the default
                    // for side "1" (buy). Both branches leave it false, so the default is applied
                    // once per flag set.
                    if (txtbuychangeflag)
                    {
                        textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_OrderQuantity.Text, false, false);
                        txtbuychangeflag = false;
                    }
                    else
                    {
                        txtbuychangeflag = false;
                    }
                    // This must follow the price assignment, because `updateMaxBuyQuantity` parses
                    // the price text that was just written.
                    updateMaxBuyQuantity();
                    calTradeMoney();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Mirror of `FillBuy` for the sale panel. It takes the default price from `buyPrice`
        /// instead of `salePrice`, uses side "2" for the default quantity, and refreshes the
        /// sellable maximum from holdings.
        /// </summary>
        private void FillSale()
        {
            try
            {
                if (stock != null)
                {
                    textBox_StockHK_Sale_Code.Text = stock.code;
                    textBox_StockHK_Sale_Name.Text = stock.name;
                    comboBox_OrderType_StockCN_Sale.SelectedIndex = 0;
                    decimal baojiaprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice));
                    textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    stock.getUpperTickStockHK(baojiaprice, true);

                    textBox_StockHK_Sale_Unit.Text = stock.FLotSize;
                    this.numericUpDown_StockHK_Sale_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.DecimalPlaces = 0;
                    // As on the buy side, the flag is cleared on both paths, so the default sale
                    // quantity is applied only when the flag was set before this call.
                    if (txtsalechangeflag)
                    {
                        textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_OrderQuantity.Text, false, false);
                        txtsalechangeflag = false;
                    }
                    else
                    {
                        txtsalechangeflag = false;
                    }
                    updateMaxSaleQuantity();
                    calTradeMoney();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Copies the account's usable funds, credit and frozen amounts into their display boxes as
        /// raw strings. Nothing is shown or changed when `account` is null.
        /// </summary>
        public void updateAccountInfo()
        {
            try
            {
                if (this.account != null)
                {
                    decimal de = GlobalFunctions.PaseDecimal(this.account.userBalance);
                    this.textBox_todayCanUse.Text = this.account.todayCanUse;
                    this.textBox_credit.Text = this.account.credit;
                    this.textBox_freezenMoney.Text = this.account.freezenMoney;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Shows the trade amount for the active tab, reading the buy fields on tab 0 and the sale
        /// fields on any other tab. The amount is price times quantity, formatted to
        /// `GlobalValues.moneyDotLen` decimals; for example, 12.50 × 200 shows as 2500.00 at two
        /// decimals.
        /// </summary>
        public void calTradeMoney()
        {
            try
            {
                if (tabControl_StockCN_Trade.SelectedIndex == 0)
                {
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                    int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text);
                    decimal money = 0;
                    // When the price or the quantity parses to zero, the box is not touched and
                    // keeps whatever amount it showed before.
                    if ((orderprice != 0) && (ordernumber != 0))
                    {
                        money = orderprice * ordernumber;
                        // A positive per-share `feeMoney` is multiplied by the quantity, otherwise
                        // `feePercent` is applied to the amount; the displayed text below is
                        // formed from `money` alone.
                        if ((!GlobalFunctions.isNull(stock.feeMoney)) && (GlobalFunctions.PaseDecimal(stock.feeMoney) > 0))
                        {
                            decimal fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * ordernumber;
                        }
                        else
                        {
                            decimal fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                        }
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(money + "", GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text);
                    int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text);
                    decimal money = 0;
                    // Same calculation as the buy branch, but on the sale price and quantity
                    // boxes.
                    if ((orderprice != 0) && (ordernumber != 0))
                    {
                        money = orderprice * ordernumber;
                        if ((!GlobalFunctions.isNull(stock.feeMoney)) && (GlobalFunctions.PaseDecimal(stock.feeMoney) > 0))
                        {
                            decimal fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * ordernumber;
                        }
                        else
                        {
                            decimal fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                        }
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(money + "", GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Works out how many units today's usable funds can buy at the current buy price and
        /// writes the result to the buy Max box. Both `account` and `stock` must be set, and a tick
        /// entry must exist for the price.
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            try
            {

                if ((account != null) && (stock != null))
                {
                    decimal kongyu = GlobalFunctions.PaseDecimal(account.todayCanUse);
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                    CommonClassLib.UpperTick upperTick = stock.getUpperTickStockHK(orderprice, true);
                    if (upperTick != null)
                    {
                        // The cost of one unit is `FProductDot` divided by `FUpperTick`, times the
                        // real price from `getRealPriceStockHK`. For example, 1 / 0.01 × 10 gives
                        // 1000. If `FUpperTick` parses to zero, the decimal division throws; the
                        // catch logs it and the Max box keeps its old text.
                        decimal money = GlobalFunctions.PaseDecimal(upperTick.FProductDot) / GlobalFunctions.PaseDecimal(upperTick.FUpperTick) * GlobalFunctions.getRealPriceStockHK(stock, orderprice); ;
                        if (money != 0)
                        {
                            // The cast truncates toward zero: 10000 of usable funds at 1000 per
                            // unit gives 10, and 10999 still gives 10. A negative balance is
                            // clamped to 0. A zero unit cost is skipped so there is no division by
                            // zero.
                            int max = (int)(kongyu / money);
                            if (max < 0)
                            {
                                max = 0;
                            }
                            textBox_StockHK_Buy_Max.Text = "" + max;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Sets the sale maximum from the first holding whose `FCommodityNo` equals the stock code,
        /// using its `FCanTradeVol`. With no match it shows "0", so any positive sale quantity then
        /// fails the limit check in `checkDataSale`.
        /// </summary>
        public void updateMaxSaleQuantity()
        {
            try
            {
                if (stock != null)
                {
                    BaseLib.Bean.HoldInfoDispStockHK hold = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (hold != null)
                    {
                        textBox_StockHK_Sale_Max.Text = hold.FCanTradeVol;
                    }
                    else
                    {
                        textBox_StockHK_Sale_Max.Text = "0";
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Owner-draws the tree menu. A selected node gets a blue fill with white text, drawn in
        /// the node's font or, if it has none, the tree's font. Other nodes use the default
        /// drawing. A focused node also gets a dotted black outline.
        /// </summary>
        private void treeView_StockCN_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {

                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);
                    Font font = e.Node.NodeFont;
                    if (font == null)
                        font = ((TreeView)sender).Font;
                    // The text rectangle is widened by 2 pixels on each side so the text is not
                    // clipped at the node's edges.
                    e.Graphics.DrawString(e.Node.Text, font, Brushes.White,
                    Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                    e.DrawDefault = true;
                if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
                        // `DrawRectangle` paints one pixel past its width and height, so shrinking
                        // by one keeps the outline inside the node bounds.
                        focusBounds.Size = new Size(focusBounds.Width - 1, focusBounds.Height - 1);
                        e.Graphics.DrawRectangle(focusPen, focusBounds);
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);

            }
        }

        /// <summary>
        /// Asks the host, through `InfoHandler`, to open a search window, passing key 1004.
        /// `changeSearchTabDisplay` maps that same key to `FormSearchOrder`.
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeStockCN_Send_OpenOrderSearch;
                data.Info = 1004;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Same request with key 1005, which `changeSearchTabDisplay` maps to `FormSearchGuaDan`.
        /// </summary>
        private void openGuaDanSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeStockCN_Send_OpenGuaDanSearch;
                data.Info = 1005;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Same request with key 1006, which `changeSearchTabDisplay` maps to `FormSearchFill`.
        /// </summary>
        private void openFillSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeStockCN_Send_OpenFillSearch;
                data.Info = 1006;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Same request with key 1007, which `changeSearchTabDisplay` maps to `FormSearchHold`.
        /// </summary>
        private void openHoldSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeStockCN_Send_OpenHoldSearch;
                data.Info = 1007;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Same request with key 1008, which `changeSearchTabDisplay` maps to `FormSearchAccount`.
        /// </summary>
        private void openAccountSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeStockCN_Send_OpenAccountSearch;
                data.Info = 1008;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// The buy price spinner is used only to tell direction. The text box moves by one price
        /// tick, up when the spinner's `Value` is above the number parsed from its `Text`, and down
        /// otherwise.
        /// </summary>
        private void numericUpDown_StockHK_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体委托价格上下变动操作");
                NumericUpDown tb = sender as NumericUpDown;
                if ((tb != null) && (stock != null))
                {
                    // An empty price is seeded instead of stepped, using the first non-empty of
                    // `salePrice`, `currPrice` and `oldTradePrice`, in that order.
                    if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                    {
                        textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                        {
                            textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                        {
                            textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                        // The tick size and its decimal count depend on the current price, so they
                        // are looked up for the price being stepped from. With no tick entry,
                        // nothing changes.
                        CommonClassLib.UpperTick upperTick = stock.getUpperTickStockHK(orderprice, true);
                        if (upperTick != null)
                        {
                            int dot = GlobalFunctions.PaseInt(upperTick.FDotNum);
                            if (tb.Value > GlobalFunctions.PaseDecimal(tb.Text))
                            {
                                // For example, with price 10.00, tick 0.01 and `FDotNum` 2, an up
                                // step gives "10.01".
                                textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getFormatMoney((orderprice + GlobalFunctions.PaseDecimal(upperTick.FUpperTick)) + "", dot);
                            }
                            else
                            {
                                textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getFormatMoney((orderprice - GlobalFunctions.PaseDecimal(upperTick.FUpperTick)) + "", dot);
                            }
                            // A step that lands on zero clears the box instead of showing a zero
                            // price.
                            if (GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text) == 0)
                            {
                                textBox_StockHK_Buy_OrderPrice.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Steps the buy quantity by one lot in the spinner's direction, and fills in one lot when
        /// the box is empty. For example, with lot 100, 300 goes up to 400 or down to 200, and 100
        /// down becomes 0, which clears the box.
        /// </summary>
        private void numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体委托数量上下变动操作");
                NumericUpDown tb = sender as NumericUpDown;
                if ((tb != null) && (stock != null))
                {
                    if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderQuantity.Text))
                    {
                        textBox_StockHK_Buy_OrderQuantity.Text = stock.FLotSize;
                    }
                    else
                    {
                        int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text);
                        if (tb.Value > GlobalFunctions.PaseDecimal(tb.Text))
                        {
                            textBox_StockHK_Buy_OrderQuantity.Text = (ordernumber + GlobalFunctions.PaseInt(stock.FLotSize)) + "";
                        }
                        else
                        {
                            textBox_StockHK_Buy_OrderQuantity.Text = (ordernumber - GlobalFunctions.PaseInt(stock.FLotSize)) + "";
                        }
                        if (GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderQuantity.Text) == 0)
                        {
                            textBox_StockHK_Buy_OrderQuantity.Text = "";
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Sale counterpart of the buy price spinner handler. The only difference is that an empty
        /// box is seeded from `buyPrice` first, then `currPrice`, then `oldTradePrice`.
        /// </summary>
        private void numericUpDown_StockHK_Sale_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体卖出委托价格上下变动操作");
                NumericUpDown tb = sender as NumericUpDown;
                if ((tb != null) && (stock != null))
                {
                    if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                    {
                        textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                        {
                            textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                        {
                            textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text);
                        CommonClassLib.UpperTick upperTick = stock.getUpperTickStockHK(orderprice, true);
                        if (upperTick != null)
                        {
                            int dot = GlobalFunctions.PaseInt(upperTick.FDotNum);
                            if (tb.Value > GlobalFunctions.PaseDecimal(tb.Text))
                            {
                                textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getFormatMoney((orderprice + GlobalFunctions.PaseDecimal(upperTick.FUpperTick)) + "", dot);
                            }
                            else
                            {
                                textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getFormatMoney((orderprice - GlobalFunctions.PaseDecimal(upperTick.FUpperTick)) + "", dot);
                            }
                            if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text) == 0)
                            {
                                textBox_StockHK_Sale_OrderPrice.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Sale counterpart of the buy quantity spinner handler. It moves the sale quantity by one
        /// lot and clears the box when the result is zero.
        /// </summary>
        private void numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体卖出委托数量上下变动操作");
                NumericUpDown tb = sender as NumericUpDown;
                if ((tb != null) && (stock != null))
                {
                    if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderQuantity.Text))
                    {
                        textBox_StockHK_Sale_OrderQuantity.Text = stock.FLotSize;
                    }
                    else
                    {
                        int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text);
                        if (tb.Value > GlobalFunctions.PaseDecimal(tb.Text))
                        {
                            textBox_StockHK_Sale_OrderQuantity.Text = (ordernumber + GlobalFunctions.PaseInt(stock.FLotSize)) + "";
                        }
                        else
                        {
                            textBox_StockHK_Sale_OrderQuantity.Text = (ordernumber - GlobalFunctions.PaseInt(stock.FLotSize)) + "";
                        }
                        if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderQuantity.Text) == 0)
                        {
                            textBox_StockHK_Sale_OrderQuantity.Text = "";
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Keeps the panel and the menu in step. Switching to the buy tab refills it from `stock`
        /// and selects the top-level "Buy" menu node; the sale tab does the same with `FillSale`
        /// and "Sale". Only root nodes are searched for the names.
        /// </summary>
        private void tabControl_StockHK_Trade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("国内股票交易窗体买入卖出tab切换操作");
                if (tabControl_StockCN_Trade.SelectedIndex == 0)
                {
                    FillBuy();
                    foreach (TreeNode item in treeView_Menu.Nodes)
                    {
                        if (item.Name == "Buy")
                        {
                            treeView_Menu.SelectedNode = item;
                            break;
                        }
                    }

                }
                else if (tabControl_StockCN_Trade.SelectedIndex == 1)
                {
                    FillSale();
                    foreach (TreeNode item in treeView_Menu.Nodes)
                    {
                        if (item.Name == "Sale")
                        {
                            treeView_Menu.SelectedNode = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Any buy price edit, typed or stepped, recomputes the affordable maximum and then the
        /// trade amount.
        /// </summary>
        private void textBox_StockHK_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            updateMaxBuyQuantity();
            calTradeMoney();
        }
        /// <summary>
        /// The sale maximum comes from holdings, not from the price, so this only refreshes it
        /// before recomputing the amount.
        /// </summary>
        private void textBox_StockHK_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            updateMaxSaleQuantity();
            calTradeMoney();
        }
        /// <summary>
        /// Calls `changeTabDisplay` on every loaded search form. Each entry is matched by its form
        /// key (1004 to 1008, the keys the open methods send) and cast to the matching search form
        /// type. Forms with other keys are left alone.
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.LoadFormList)
                {
                    if (pair.Value.GetFromKey() == 1004)
                    {
                        (pair.Value as search.FormSearchOrder).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1005)
                    {
                        (pair.Value as search.FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1006)
                    {
                        (pair.Value as search.FormSearchFill).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1007)
                    {
                        (pair.Value as search.FormSearchHold).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1008)
                    {
                        (pair.Value as search.FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);

            }
        }

        /// <summary>
        /// Does nothing; the menu acts on mouse clicks in `treeView_StockCN_Menu_NodeMouseClick`
        /// instead.
        /// </summary>
        private void treeView_StockCN_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Dispatches on the clicked node's `Name`. "Buy" and "Sale" switch the trade tab, the
        /// search names open their windows, and "Exit" calls `exitLogin` only after the user
        /// confirms with OK. Nodes with any other name are ignored.
        /// </summary>
        private void treeView_StockCN_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体树型菜单操作");
                if (e.Node.Name == "Buy")
                {
                    tabControl_StockCN_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    tabControl_StockCN_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")
                {
                    openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")
                {
                    openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")
                {
                    openFillSearch();
                }
                else if (e.Node.Name == "Hold")
                {
                    openHoldSearch();
                }
                else if (e.Node.Name == "Account")
                {
                    openAccountSearch();
                }
                else if (e.Node.Name == "Exit")
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        exitLogin();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Builds and sends a buy order, but only after `checkDataBuy` passes. The `NetInfo`
        /// envelope carries the account, the order command and a fresh local sequence number from
        /// `getNextLocalNumberStockCN`. The order itself goes into `infoT` as the string from
        /// `MyToString`.
        /// </summary>
        private void button_StockCN_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体买入按钮操作");
                if (checkDataBuy())
                {
                    NetInfo netinfo = new NetInfo();
                    // The account comes from the stock's account lookup, the same one
                    // `checkDataSale` checks for null on the sale side.
                    netinfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    netinfo.exchangeCode = stock.jiaoyisuo;
                    netinfo.code = CommandCode.OrderStockHK;
                    netinfo.clientNo = GlobalValues.CurrentUserStockCN;
                    netinfo.exchangeCode = stock.jiaoyisuo;
                    netinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();
                    OrderInfo orderinfo = new OrderInfo();
                    orderinfo.exchangeCode = stock.jiaoyisuo;
                    orderinfo.code = stock.code;
                    orderinfo.buySale = "1";
                    orderinfo.orderNumber = this.textBox_StockHK_Buy_OrderQuantity.Text;
                    orderinfo.orderPrice = this.textBox_StockHK_Buy_OrderPrice.Text;
                    // The price type is the `value` of the selected combo entry, so each entry
                    // must be a `ComboboxInfo`.
                    orderinfo.priceType = (this.comboBox_OrderType_StockCN_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    // On exchange "SZ" with price type "A" or "B", the typed price is replaced
                    // with the market `salePrice`, or with `currPrice` when that is empty.
                    if (orderinfo.exchangeCode == "SZ")
                    {
                        if ((orderinfo.priceType == "A") || (orderinfo.priceType == "B"))
                        {
                            orderinfo.orderPrice = GlobalFunctions.getMarketHideData(stock.salePrice);
                            if (string.IsNullOrEmpty(orderinfo.orderPrice))
                            {
                                orderinfo.orderPrice = GlobalFunctions.getMarketHideData(stock.currPrice);
                            }
                        }
                    }
                    orderinfo.FIsRiskOrder = "C";
                    orderinfo.accountNo = netinfo.accountNo;
                    orderinfo.validDate = "1";
                    orderinfo.userId = netinfo.clientNo;
                    // The order is turned into a string here, after every field is set. Any later
                    // change to `orderinfo` would not reach what is sent.
                    netinfo.infoT = orderinfo.MyToString();

                    // When the config flag `common_order_notice_flag` is "1", the user sees a
                    // summary of name, code, side, type, price and quantity. Cancel returns before
                    // anything is sent.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        var stockinfo = GlobalFunctions.getContractInfoStock(orderinfo.code);
                        string tips = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n" +
                            "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderinfo.code +
                            "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderinfo.buySale) +
                            "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockCN_Buy.Text +
                            "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderinfo.orderPrice +
                            "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderinfo.orderNumber + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = netinfo;
                    data.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                    // The order goes to the host as a `TradeStockCN_Send_OrderInfo` event; sending
                    // it is left to that handler.
                    InfoHandler(this, new InfoEvent(data));
                    // The entry fields are cleared after sending unless
                    // `common_order_keep_data_flag` is "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
    }
}
