/*
 * Validates the price and quantity typed into the click-order form and runs its order buttons,
 * context-menu items and display settings. The buy and sell buttons call checkData and then
 * doOrder, and the market buttons call CheckMarketOrderData and then DoOrder. Each handler wraps
 * its body in try/catch and logs exceptions, so a failure never reaches the UI thread. The form
 * shares state across these handlers: stock, isContinuousMarket, displayMarketNumber,
 * displayMarketRowCount and needUpdate. The row-count combo switches the order grid between a
 * fixed ladder of levels and a continuous, scrollable view, and paramSet restores both combo
 * choices from the saved parameter configuration.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// 点价下单
    /// </summary>
    public partial class FormDragOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {

        /// <summary>
        /// 检查价格（输入框）
        /// </summary>
        /// <param name="txtPrice"></param>
        /// <param name="buySale"></param>
        /// <param name="jiage_weituo"></param>
        /// <returns></returns>
        bool ChkPrice(ZDTextBoxWithUpDown txtPrice, string buySale, out decimal jiage_weituo)
        {
            // Checks run in a fixed order: empty text, then parse, then the market-specific band,
            // then tick alignment. The first failure shows a localized message, puts focus back on
            // the box and returns false. The out value stays 0 on the first two failures and
            // otherwise holds the parsed price, which callers can reuse as the order price.
            // buySale only picks the buy or sell wording; "2" selects the sell messages, as the
            // log texts show.
            jiage_weituo = 0;
            if (txtPrice.Text.Trim().Equals(""))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                txtPrice.Focus();
                return false;
            }

            // A zero price is rejected together with unparsable text. A negative number parses and
            // passes this step.
            if (!Decimal.TryParse(txtPrice.Text.Trim(), out jiage_weituo) || jiage_weituo == 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                txtPrice.Focus();
                return false;
            }

            // The tick size is looked up with the entered price itself as input, not the last
            // price. The band checks below and the final multiple-of-tick test both depend on this
            // value.
            decimal decCurMinPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(Convert.ToString(jiage_weituo), stock, true));

            //港股有按盘价检查
            if (stock.MarketType == GlobalConstants.MarketType_StockHK)
            {
                // The Hong Kong band is centred on stock.nominalPrice. It is skipped entirely when
                // that price or the tick size parses to 0, for example before any quote has
                // arrived.
                decimal nominalPrice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                if (nominalPrice != 0 && decCurMinPriceChange != 0)
                {
                    // The upper bound steps MAX_INSTANCE_COUNT from the reference price and the
                    // lower bound steps -20, both through AddMinPriceChange. A price equal to
                    // either bound is accepted because the comparison is strict.
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, nominalPrice, MAX_INSTANCE_COUNT);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, nominalPrice, -20);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                            GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + nominalPrice + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + nominalPrice + ";最大价：" + max + ";最小价：" + min);
                        }
                        txtPrice.Focus();
                        return false;
                    }
                }
            }

            //Crif和KRX现货有按最新价检查
            if (stock.MarketType == GlobalConstants.MarketType_KRX)
            {
                // The KRX band uses stock.lastPrice as its reference and has the same bounds and
                // skip rule as the Hong Kong check above.
                decimal jicunjia = GlobalFunctions.PaseDecimal(stock.lastPrice);
                if (jicunjia != 0 && decCurMinPriceChange != 0)
                {
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, jicunjia, MAX_INSTANCE_COUNT);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, jicunjia, -20);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                            GlobalFunctions.logOperation("买入价格必须是最新价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        txtPrice.Focus();
                        return false;
                    }
                }
            }

            //日本期权有按最新价检查
            if (stock.MarketType == GlobalConstants.MarketType_SGQ)
            {
                // SGQ uses a symmetric band of 30 steps either way around stock.lastPrice. The
                // same 30 is formatted into the message text, so the two must change together.
                decimal jicunjia = GlobalFunctions.PaseDecimal(stock.lastPrice);
                if (jicunjia != 0 && decCurMinPriceChange != 0)
                {
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, jicunjia, 30);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, jicunjia, -30);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100780"), 30));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100779"), 30));
                            GlobalFunctions.logOperation("买入价格必须是最新价的上下30个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        txtPrice.Focus();
                        return false;
                    }
                }
            }

            //价格非跳点的整数倍
            if (jiage_weituo % decCurMinPriceChange != 0)
            {
                // The log records both the tick looked up for this price and the contract's raw
                // minPriceChange, which helps when the two disagree.
                GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." +
                            "委托价格=" + jiage_weituo + ";" +
                            "最小跳点=" + decCurMinPriceChange + ";" +
                            "合约跳点=" + stock.minPriceChange);

                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                txtPrice.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查价格（输入框）
        /// </summary>
        /// <param name="txtPrice"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        bool ChkPrice(string txtPrice, string buySale)
        {
            // This overload validates a raw string, for callers that have no text box. It applies
            // the same checks and messages as the text-box overload but cannot move focus and
            // returns no parsed price. A change to either overload's rules should be mirrored in
            // the other.
            if (txtPrice.IsNull())
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                return false;
            }

            decimal jiage_weituo;

            // Unlike the text-box overload, emptiness is tested by IsNull rather than by trimming,
            // and the string is trimmed only here before parsing.
            if (!Decimal.TryParse(txtPrice.Trim(), out jiage_weituo) || jiage_weituo == 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                return false;
            }

            // The tick is derived from the parsed price, exactly as in the text-box overload.
            decimal decCurMinPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(Convert.ToString(jiage_weituo), stock, true));

            //港股有按盘价检查
            if (stock.MarketType == GlobalConstants.MarketType_StockHK)
            {
                // The Hong Kong band is checked against the nominal price and skipped when that
                // price or the tick is 0.
                decimal nominalPrice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                if (nominalPrice != 0 && decCurMinPriceChange != 0)
                {
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, nominalPrice, MAX_INSTANCE_COUNT);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, nominalPrice, -20);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                            GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + nominalPrice + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                            GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + nominalPrice + ";最大价：" + max + ";最小价：" + min);
                        }
                        return false;
                    }
                }
            }

            //Crif和KRX现货有按最新价检查
            if (stock.MarketType == GlobalConstants.MarketType_KRX)
            {
                // The KRX band is checked against the last price, with the same bounds as the Hong
                // Kong branch.
                decimal jicunjia = GlobalFunctions.PaseDecimal(stock.lastPrice);
                if (jicunjia != 0 && decCurMinPriceChange != 0)
                {
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, jicunjia, MAX_INSTANCE_COUNT);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, jicunjia, -20);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                            GlobalFunctions.logOperation("买入价格必须是最新价的上下20个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        return false;
                    }
                }
            }

            //日本期权有按最新价检查
            if (stock.MarketType == GlobalConstants.MarketType_SGQ)
            {
                // SGQ keeps its wider ±30-step band here as well. The message is formatted with
                // 30.
                decimal jicunjia = GlobalFunctions.PaseDecimal(stock.lastPrice);
                if (jicunjia != 0 && decCurMinPriceChange != 0)
                {
                    decimal max = GlobalFunctions.AddMinPriceChange(stock, jicunjia, 30);
                    decimal min = GlobalFunctions.AddMinPriceChange(stock, jicunjia, -30);
                    if (jiage_weituo > max || jiage_weituo < min)
                    {
                        if (buySale == "2")
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100780"), 30));
                            GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100779"), 30));
                            GlobalFunctions.logOperation("买入价格必须是最新价的上下30个价位内！下单价格：" + jiage_weituo + ";最新价：" + jicunjia + ";最大价：" + max + ";最小价：" + min);
                        }
                        return false;
                    }
                }
            }

            //价格非跳点的整数倍
            if (jiage_weituo % decCurMinPriceChange != 0)
            {
                GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." +
                    "委托价格=" + jiage_weituo + ";" +
                    "最小跳点=" + decCurMinPriceChange + ";" +
                    "合约跳点=" + stock.minPriceChange);

                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 验证数量（输入框）
        /// </summary>
        /// <param name="txtNumber"></param>
        /// <param name="buySale"></param>
        /// <param name="jiage_weituo"></param>
        /// <param name="orderNum"></param>
        /// <returns></returns>
        bool ChkOrderNumber(ZDTextBoxWithUpDown txtNumber, BuySellDirection buySale, decimal jiage_weituo, out int orderNum)
        {
            // The quantity check strips thousands separators first, so "1,500" becomes "1500". The
            // out value is 0 on an empty box and otherwise holds whatever PaseInt returned,
            // including a non-positive value that is then rejected. jiage_weituo is used only for
            // the sell-side maximum-quantity calculations.
            orderNum = 0;
            string strNumber = txtNumber.Text.Replace(",", "");
            if (strNumber.Trim() == "")
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                txtNumber.Focus();
                return false;
            }

            orderNum = GlobalFunctions.PaseInt(strNumber.Trim());

            // Zero and negative counts are both rejected before any market rule runs.
            if (orderNum <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                txtNumber.Focus();
                return false;
            }

            //港股 1手最小交易量
            if (stock.MarketType == GlobalConstants.MarketType_StockHK)
            {
                // Hong Kong orders must be whole multiples of the lot size. With FLotSize "500",
                // 1200 gives 1200 % 500 = 200 and is rejected, while 1500 passes. A lot size that
                // parses to 0 disables the check, which avoids a modulo by zero.
                int minQty = GlobalFunctions.PaseInt(stock.FLotSize);
                if (minQty != 0 && orderNum % minQty != 0)
                {
                    // The lot size string is passed as a message parameter so the text can show
                    // the required multiple.
                    string[] param = new string[] { stock.FLotSize };

                    if (buySale == BuySellDirection.Sell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", param));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", param));
                    }
                    txtNumber.Focus();
                    return false;
                }
            }

            //卖出的情况下 检查是否超过了最大可下数量
            if (buySale == BuySellDirection.Sell)
            {
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Hong Kong passes "7" as the last argument and the other markets pass "1",
                    // the same values the buy and sell buttons send to doOrder as targetType.
                    long maxQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySale, jiage_weituo.ToString(), orderNum.ToString(), "7");
                    if (orderNum > maxQuantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        txtNumber.Focus();
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    long maxQuantity = GlobalFunctions.calMaxOrderQuantityStockAM(stock, buySale, jiage_weituo.ToString(), orderNum.ToString(), "1");
                    if (orderNum > maxQuantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        txtNumber.Focus();
                        // On failure the box is rewritten with the comma-free text. The Hong Kong
                        // branch above leaves the text as typed.
                        txtNumber.Text = strNumber;
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    long maxQuantity = GlobalFunctions.calMaxOrderQuantityStockKRX(stock, buySale, jiage_weituo.ToString(), orderNum.ToString(), "1");
                    if (orderNum > maxQuantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        txtNumber.Focus();
                        txtNumber.Text = strNumber;
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    long maxQuantity = GlobalFunctions.calMaxOrderQuantityStockSGQ(stock, buySale, jiage_weituo.ToString(), orderNum.ToString(), "1");
                    if (orderNum > maxQuantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        txtNumber.Focus();
                        txtNumber.Text = strNumber;
                        return false;
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// 点击买入
        /// </summary>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                // The click is logged before validation so that rejected attempts are recorded
                // too.
                GlobalFunctions.logOperation("点价下单买入操作");
                BuySellDirection buySale = BuySellDirection.Buy;
                // checkData is given the direction and must pass before anything is sent. Its
                // messages and focus handling happen inside it.
                if (!checkData(buySale))
                    return;

                // targetType is "7" for Hong Kong stocks and "1" for every other market, matching
                // the values passed to the maximum-quantity calculators in ChkOrderNumber.
                string targetType = "1";
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    targetType = "7";
                }

                // The price is passed as the raw text of the buy price box, while the volume goes
                // through getTextUnFomatting before doOrder receives it.
                doOrder(buySale, zdTextBoxBack_orderprice_buy.Text, GlobalFunctions.getTextUnFomatting(zdTextBoxBack_ordervol_buy.Text), targetType);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击卖出
        /// </summary>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("点价下单卖出操作");
                BuySellDirection buySale = BuySellDirection.Sell;
                // The sell path mirrors the buy path but reads the sell-side price and volume
                // boxes.
                if (!checkData(buySale))
                    return;

                string targetType = "1";
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    targetType = "7";
                }

                doOrder(buySale, zdTextBoxBack_orderprice_sale.Text, GlobalFunctions.getTextUnFomatting(zdTextBoxBack_ordervol_sale.Text), targetType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击市买
        /// </summary>
        private void zdButton_market_buy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("点价下单-市买操作");
                BuySellDirection buySale = BuySellDirection.Buy;
                // Market orders use CheckMarketOrderData instead of checkData. Only the shared
                // quantity box is passed to DoOrder, because a market order sends no price.
                if (!CheckMarketOrderData(buySale))
                    return;

                // The market order type is created and GetValue is called, but its result is not
                // passed to DoOrder.
                OrderType orderType = OrderType.Market;
                orderType.GetValue();

                DoOrder(buySale, textBox_orderQuantity.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击市卖
        /// </summary>
        private void zdButton_market_sale_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("点价下单-市卖操作");
                BuySellDirection buySale = BuySellDirection.Sell;
                // This path is the sell counterpart of the market-buy path, using the same shared
                // quantity box.
                if (!CheckMarketOrderData(buySale))
                    return;

                OrderType orderType = OrderType.Market;
                orderType.GetValue();

                DoOrder(buySale, textBox_orderQuantity.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 价差 买
        /// </summary>
        private void zdTextBoxBack_minchangevol_buy_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be a ZDSpinEdit. Its value becomes the step size of
                // the buy volume box.
                decimal minVol = (sender as ZDSpinEdit).Value;
                if (minVol > 0)
                {
                    // A positive spin value, for example 5, makes each up/down press change the
                    // buy volume by 5.
                    zdTextBoxBack_ordervol_buy.Properties.Increment = minVol;
                }
                else
                {
                    //刷新默认最小数量
                    zdTextBoxBack_ordervol_buy.Properties.Increment = GlobalFunctions.PaseInt(GlobalFunctions.getDefaultOrderNumber(stock, "1", "", false, true));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 价差 卖
        /// </summary>
        private void zdTextBoxBack_minchangevol_sale_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler mirrors the buy-side one for the sell volume box.
                decimal minVol = (sender as ZDSpinEdit).Value;
                if (minVol > 0)
                {
                    zdTextBoxBack_ordervol_sale.Properties.Increment = minVol;
                }
                else
                {
                    //刷新默认最小数量
                    zdTextBoxBack_ordervol_sale.Properties.Increment = GlobalFunctions.PaseInt(GlobalFunctions.getDefaultOrderNumber(stock, "2", "", false, true));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_marketnumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty combo text leaves the grid mode unchanged, but the reset button's
                // visibility is still synced below.
                if (comboBox_marketnumber_clickorder.Text != "")
                {
                    // The chosen level is saved to the shared parameter config first, so it
                    // persists even if the grid rebuild below fails.
                    GlobalValues.ParameterConfig.Common.ClickOrderDefaultLevel = comboBox_marketnumber_clickorder.SelectedValue;
                    int displayMarketNumberChange = GlobalFunctions.PaseInt(comboBox_marketnumber_clickorder.Text);
                    // A positive level count selects fixed mode with one centre row plus N rows
                    // either side. For example, 5 gives displayMarketRowCount = 5 * 2 + 1 = 11.
                    // Scrolling by wheel is turned off in this mode.
                    if (displayMarketNumberChange > 0)
                    {
                        isContinuousMarket = false;
                        dataGridView_Order.ScrollBars = ScrollBars.None;
                        // Removing a newly constructed handler works because delegates compare by
                        // target and method, so the handler added earlier in continuous mode is
                        // detached.
                        dataGridView_Order.MouseWheel -= new MouseEventHandler(dataGridView_Order_MouseWheel);
                        dataGridView_Order.AddScrollRowCount = true;
                        displayMarketNumber = displayMarketNumberChange;
                        displayMarketRowCount = displayMarketNumber * 2 + 1;

                        // doChangeMarketNumber must run after displayMarketNumber and
                        // displayMarketRowCount are set, because it rebuilds the grid from them.
                        doChangeMarketNumber();
                    }
                    else
                    {
                        dataGridView_Order.ScrollBars = ScrollBars.None;
                        // Zero or less selects continuous mode. Here the wheel scrolls prices and
                        // the row count is computed from the grid height in ResetGridView, not
                        // from the level count.
                        isContinuousMarket = true;
                        dataGridView_Order.MouseWheel += new MouseEventHandler(dataGridView_Order_MouseWheel);
                        dataGridView_Order.AddScrollRowCount = false;
                        ResetGridView();
                        dataGridView_Order.Focus();
                    }
                }

                // The reset button is shown only in continuous mode, where the view can scroll
                // away from the current price.
                button_reset.Visible = isContinuousMarket;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ResetGridView()
        {
            try
            {
                // needUpdate is turned off while the rows are rebuilt so other handlers skip
                // refreshing a half-built grid. The finally block turns it back on even if
                // rebuilding throws.
                needUpdate = false;
                // The row count fills the visible height minus one row. A height of 300 with
                // rowHeight 20 gives ceiling(15) - 1 = 14 rows, and a height of 310 gives
                // ceiling(15.5) - 1 = 15.
                displayMarketRowCount = (int)Math.Ceiling(dataGridView_Order.Height * 1.0m / dataGridView_Order.rowHeight) - 1;//显示行数 - 1少一行
                InitDataGridRowsData(displayMarketRowCount);
                needUpdate = true;

                // With no instrument selected, the empty rows are built but no order volumes or
                // quotes are loaded.
                if (stock != null)
                {
                    updateOrderVol(stock.code);
                    updateData(true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                needUpdate = true;
            }
        }

        /// <summary>
        /// 改变显示行数
        /// </summary>
        private void doChangeMarketNumber()
        {
            try
            {
                // While the global loading flag is set, the rebuild is skipped entirely. The combo
                // selection made before this call is still kept in the fields and the config.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }

                // The global refresh flag is saved and forced off for the rebuild, then restored
                // at the end, so a refresh cycle does not compare against cleared rows.
                bool isNeedUpdateDataBefore = GlobalValues.clickorderNeedUpdateData;
                GlobalValues.clickorderNeedUpdateData = false;
                clearDatagridData();//编辑表格清空数据，免得刷新时候比较时错误
                // The pending-order lookups are emptied along with the grid so that orders from
                // the old layout are not matched to new row positions.
                guadanDic.Clear();
                addedGuaDanList.Clear();
                // Resetting the start index makes the rebuilt grid show from its first row.
                dataBeginIndex = 0;
                initDataGridRowsData();//使用刷新表格数据自动从0开始显示
                if (stock != null)
                {
                    updateOrderVol(stock.code);
                    // updateData is called with false here, while ResetGridView passes true.
                    updateData(false);
                }
                // The size-changed handler is invoked directly, with nulls, to re-lay out the grid
                // for the new row count.
                dataGridView_Order_SizeChanged(null, null);
                GlobalValues.clickorderNeedUpdateData = isNeedUpdateDataBefore;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// tableLayoutPanel - painit
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 修改报价模式
        /// </summary>
        private void comboBox_OrderMethod_clickorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The order method is saved and parsed only when an item is selected. Each item is
                // expected to be a ComboboxInfo whose value parses to the int stored in
                // orderMethod.
                if (comboBox_OrderMethod_clickorder.SelectedItem != null)
                {
                    GlobalValues.ParameterConfig.Common.ClickOrderDefaultOrderType = comboBox_OrderMethod_clickorder.SelectedValue;
                    orderMethod = GlobalFunctions.PaseInt((comboBox_OrderMethod_clickorder.SelectedItem as ComboboxInfo).value);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_followprice_buy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only checking the box triggers an immediate follow-price refresh; unchecking
                // does nothing here.
                if (checkBox_followprice_buy.Checked)
                {
                    updateFollowPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_followprice_sale_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sell box triggers the same updateFollowPrice call as the buy box.
                if (checkBox_followprice_sale.Checked)
                {
                    updateFollowPrice();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Fold_Toggled(object sender, EventArgs e)
        {
            try
            {
                // The toggle's on state means the order panel is shown.
                SwitchPanelVisible(btn_Fold.IsOn);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SwitchPanelVisible(bool visible)
        {
            try
            {
                // The early return when nothing changed avoids redundant visibility and tooltip
                // updates.
                if (panelVisible == visible)
                {
                    return;
                }
                panelVisible = visible;
                var showTip = "panel_tip_lbl_tip_clickOpenOrder";
                var hideTip = "panel_tip_lbl_tip_clickCloseOrder";
                // The tooltip describes the next action: when the panel is visible it offers to
                // close it, and when hidden it offers to open it.
                var toolTip = panelVisible ? hideTip : showTip;
                FormDragOrder_panel_order.Visible = panelVisible;
                GlobalValues.ZDToolTip.SetDescribe(btn_Fold, toolTip, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void paramSet()
        {
            try
            {
                // A saved level is applied through EditValue. When none is saved, the first combo
                // entry is selected instead.
                string defaultValue = GlobalValues.ParameterConfig.Common.ClickOrderDefaultLevel;
                if (!string.IsNullOrEmpty(defaultValue))
                {
                    comboBox_marketnumber_clickorder.EditValue = defaultValue;
                }
                else
                {
                    comboBox_marketnumber_clickorder.SelectedIndex = 0;
                }

                // The order method is restored the same way: the saved value if there is one,
                // otherwise the first entry.
                string defaultYlxList = GlobalValues.ParameterConfig.Common.ClickOrderDefaultOrderType;
                if (!string.IsNullOrEmpty(defaultYlxList))
                {
                    comboBox_OrderMethod_clickorder.EditValue = defaultYlxList;
                }
                else
                {
                    comboBox_OrderMethod_clickorder.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 数量定位快捷键
        /// </summary>
        private void FormDragOrder_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the configured quick key is acted on. Any other key released on the form is
                // ignored.
                if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.LocationNumberQuickKey))
                {
                    textBox_orderQuantity.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void ToLocation()
        {
            // This moves focus to the quantity box, as the quick key does, but without any key
            // check or exception handling.
            textBox_orderQuantity.Focus();
        }

        /// <summary>
        /// 初始化右键菜单项
        /// </summary>
        private void InitContentMenuItem()
        {
            // 
            // toolStripMenuItem_CancelBuy
            // 
            toolStripMenuItem_CancelBuy = new ToolStripMenuItem();
            // Each menu item gets a fixed size and localized text, and its click is wired to a
            // handler that forwards to the matching button handler.
            toolStripMenuItem_CancelBuy.Name = "toolStripMenuItem_CancelBuy";
            toolStripMenuItem_CancelBuy.Size = new Size(120, 22);
            toolStripMenuItem_CancelBuy.Text = GlobalFunctions.getTxtByKey("panel_cancel_button_cancelBuy");
            toolStripMenuItem_CancelBuy.Click += new EventHandler(toolStripMenuItem_CancelBuy_Click);
            // 
            // toolStripMenuItem_CancelAll
            // 
            toolStripMenuItem_CancelAll = new ToolStripMenuItem();
            toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
            toolStripMenuItem_CancelAll.Size = new Size(120, 22);
            toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("panel_cancel_button_CancelAll");
            toolStripMenuItem_CancelAll.Click += new EventHandler(toolStripMenuItem_CancelAll_Click);
            // 
            // toolStripMenuItem_PingCangAll
            // 
            toolStripMenuItem_PingCangAll = new ToolStripMenuItem();
            toolStripMenuItem_PingCangAll.Name = "toolStripMenuItem_PingCangAll";
            toolStripMenuItem_PingCangAll.Size = new Size(120, 22);
            toolStripMenuItem_PingCangAll.Text = GlobalFunctions.getTxtByKey("FormDragOrder_panel_button_button_PingCangAll");
            toolStripMenuItem_PingCangAll.Click += new EventHandler(toolStripMenuItem_PingCangAll_Click);
            // 
            // toolStripMenuItem_ToMarket
            // 
            toolStripMenuItem_ToMarket = new ToolStripMenuItem();
            toolStripMenuItem_ToMarket.Name = "toolStripMenuItem_ToMarket";
            toolStripMenuItem_ToMarket.Size = new Size(120, 22);
            toolStripMenuItem_ToMarket.Text = GlobalFunctions.getTxtByKey("panel1_button_toMarketData");
            toolStripMenuItem_ToMarket.Click += new EventHandler(toolStripMenuItem_ToMarket_Click);
            // 
            // toolStripMenuItem_CancelSale
            // 
            toolStripMenuItem_CancelSale = new ToolStripMenuItem();
            toolStripMenuItem_CancelSale.Name = "toolStripMenuItem_CancelSale";
            toolStripMenuItem_CancelSale.Size = new Size(120, 22);
            toolStripMenuItem_CancelSale.Text = GlobalFunctions.getTxtByKey("panel_cancel_button_cancelSale");
            toolStripMenuItem_CancelSale.Click += new EventHandler(toolStripMenuItem_CancelSale_Click);
        }


        private void toolStripMenuItem_CancelBuy_Click(object sender, EventArgs e)
        {
            try
            {
                // The button handler is called with null sender and args, so it must not depend on
                // either. The other menu handlers below forward the same way.
                button_cancelBuy_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_CancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler forwards to the cancel-all button handler.
                button_CancelAll_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        private void toolStripMenuItem_PingCangAll_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler forwards to the close-all-positions button handler.
                button_PingCangAll_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ToMarket_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler forwards to the button handler that switches to market data.
                button_toMarketData_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_CancelSale_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler forwards to the cancel-sell button handler.
                button_cancelSale_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
