/*
 * Checks the inputs of the lightning hand-order form for one buy or sell and returns true only
 * when every check passes. The checks run in a fixed order: the stock and its code, the funds
 * account for the stock's currency, the order price, the price bands for each market, the
 * quantity, the stop-loss and stop-profit fields, the open/close holdings and the buy-side funds
 * limit. Most failures show a localized message, focus the offending control and return false. On
 * the way it writes the formatted order price into the orderPriceStock field. That field keeps
 * whatever value it reached, even when a later check fails.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ComponentModel.Design;
using DevExpress.XtraGrid.Views.Layout;
using FenneLio;
using DevExpress.XtraGrid;
using BaseLib;
using System.Linq;
using BaseLib.Bean;
namespace VelnoVik
{
    public partial class FormLightningHandOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase, BaseLib.FormInterface
    {
        /// <summary>
        /// Returns false at the first failed check. Any exception is logged and also gives false,
        /// with no message box. When it runs past the price step, this.orderPriceStock holds the
        /// formatted price, or an empty string in one preset case.
        /// </summary>
        private bool checkData(BaseLib.BuySellDirection buySale)
        {
            try
            {
                // A missing stock gives false at once, with no message and no focus change.
                if (stock == null)
                {
                    return false;
                }
                // Only stocks in the HK group get this buy/sell check, and it runs before the
                // general trade-rights check below.
                if (BaseLib.GlobalFunctions.IsStockHKGroup(stock))
                {
                    if (!BaseLib.GlobalFunctions.StcokBuySellValidate(stock))
                    {
                        return false;
                    }
                }
                // When the trade-rights check fails, this method shows no message of its own; it
                // only moves focus back to the code box.
                if (!BaseLib.GlobalFunctions.TradeRightValidate(stock))
                {
                    this.textBox_stockCode.Focus();
                    return false;
                }
                // An empty stock code is caught here, after the rights checks that already ran on
                // this.stock.
                if (string.IsNullOrEmpty(this.textBox_stockCode.Text))
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    this.textBox_stockCode.Focus();
                    return false;
                }
                // The lookup function depends on the market type of the globally selected stock,
                // not of this.stock. Any type that isn't foreign futures, inner futures or spot
                // goes to the HK-stock lookup. The result is used only to check that the typed
                // code resolves.
                BaseLib.StockInfo stockByCode = null;
                if (BaseLib.GlobalValues.currSelectedStockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                {
                    stockByCode = BaseLib.GlobalFunctions.getStockInfoFutures(this.textBox_stockCode.Text);
                }
                else if (BaseLib.GlobalValues.currSelectedStockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                {
                    stockByCode = BaseLib.GlobalFunctions.getStockInfoFuturesInner(this.textBox_stockCode.Text);
                }
                else if (BaseLib.GlobalValues.currSelectedStockInfo.MarketType == BaseLib.GlobalConstants.MarketType_Spot)
                {
                    stockByCode = BaseLib.GlobalFunctions.getStockInfoSpotGold(this.textBox_stockCode.Text);
                }
                else
                {
                    stockByCode = BaseLib.GlobalFunctions.getStockInfoStockHK(this.textBox_stockCode.Text);
                }
                // When the typed code resolves to no stock in the chosen market, the order is
                // refused.
                if (stockByCode == null)
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100469"));
                    this.textBox_stockCode.Focus();
                    return false;
                }
                // The funds-account check is skipped when the stock has no currency number.
                if (!BaseLib.GlobalFunctions.isNull(this.stock.currencyNo))
                {
                    // Inner futures with InnerTradeFlag off look for an account in the
                    // inner-futures funds list with the same currency number. Every other case
                    // uses getZiJinInfoByStockInfo. Both failures show the same message, with the
                    // currency name filled in.
                    if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner && !BaseLib.GlobalValues.InnerTradeFlag)
                    {
                        AccountInfoInner accountInfoInner = BaseLib.GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault((AccountInfoInner p) => p.currencyNo == this.stock.currencyNo);
                        if (accountInfoInner == null)
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[]
                            {
                                this.stock.currencyName
                            }));
                            return false;
                        }
                    }
                    else if (BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(this.stock) == null)
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[]
                        {
                            this.stock.currencyName
                        }));
                        return false;
                    }
                }
                // orderPrice stays 0 unless a typed price is parsed or a preset entry supplies
                // one. The decimal length for formatting comes from the stock's current price.
                decimal orderPrice = 0m;
                int moneyDotLength = BaseLib.GlobalFunctions.getMoneyDotLength(this.stock, BaseLib.GlobalFunctions.PaseDecimal(this.stock.currPrice));
                // In customer mode, blank price text is refused before any parsing.
                if (this.comboBox_orderPrice_lightningHang.IsCustomerMode)
                {
                    if (this.comboBox_orderPrice_lightningHang.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        this.comboBox_orderPrice_lightningHang.Focus();
                        return false;
                    }
                }
                // For foreign futures only a typed price (SelectedIndex -1) is parsed. Choosing a
                // preset entry leaves orderPrice at 0 in this branch.
                if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                {
                    if (this.comboBox_orderPrice_lightningHang.SelectedIndex == -1)
                    {
                        if (!decimal.TryParse(this.comboBox_orderPrice_lightningHang.Text.Trim(), out orderPrice))
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                        // A typed price must be above zero, except for options and for productType
                        // "S" or "D", where zero or less gets through.
                        if (this.stock.TradeType != TradeType.Option && this.stock.productType != "S" && this.stock.productType != "D" && orderPrice <= 0m)
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 3 && (this.stock.TradeType == TradeType.Option || !BaseLib.GlobalFunctions.checkIsSupportOrderType(this.stock.jiaoyisuo, this.stock.commodityNo, "2", "1")))
                    {
                        // Preset entry 3 is refused for options. It is also refused when
                        // checkIsSupportOrderType with "2" and "1" returns false for this exchange
                        // and commodity.
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                        return false;
                    }
                }
                else
                {
                    // In every other market a typed price is parsed, and preset entries 0 to 3
                    // fill orderPrice from live quote fields.
                    if (this.comboBox_orderPrice_lightningHang.SelectedIndex == -1)
                    {
                        if (!decimal.TryParse(this.comboBox_orderPrice_lightningHang.Text.Trim(), out orderPrice))
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                        // StockAM prices must be a whole multiple of the tick size for that price.
                        // With a step of 0.05, 10.25 passes and 10.27 fails. A step of zero makes
                        // the decimal % throw, and the catch below turns that into false.
                        if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                        {
                            decimal inputPrice = BaseLib.GlobalFunctions.PaseDecimal(this.comboBox_orderPrice_lightningHang.Text.Trim()); ;
                            decimal minPriceStep = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(inputPrice.ToString(), this.stock, true));
                            if (inputPrice % minPriceStep != 0m)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                                this.comboBox_orderPrice_lightningHang.Focus();
                                return false;
                            }
                        }
                        // For inner futures the price check is passed to
                        // TradeUtils.checkOrderPrice. This method only moves focus when it fails.
                        if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                        {
                            if (!TradeUtils.checkOrderPrice(this.stock, orderPrice))
                            {
                                this.comboBox_orderPrice_lightningHang.Focus();
                                return false;
                            }
                        }
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 0)
                    {
                        // Entry 0 takes the opposite side of the book: a buy uses salePrice and a
                        // sell uses buyPrice, each passed through getMarketHideData first.
                        if (buySale == BuySellDirection.Buy)
                        {
                            orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.salePrice));
                        }
                        else
                        {
                            orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.buyPrice));
                        }
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 1)
                    {
                        // Entry 1 takes the same side of the book: a buy uses buyPrice and a sell
                        // uses salePrice.
                        if (buySale == BuySellDirection.Buy)
                        {
                            orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.buyPrice));
                        }
                        else
                        {
                            orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.salePrice));
                        }
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 2)
                    {
                        // Entry 2 uses the current price for either direction.
                        orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.currPrice));
                    }
                    else if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 3)
                    {
                        // Entry 3 sets a price only for StockAM and StockCN, from the current
                        // price. Other markets leave orderPrice at 0.
                        if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM || this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                        {
                            orderPrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMarketHideData(this.stock.currPrice));
                        }
                    }
                }
                // When the beyond box is ticked and has text, the text must be an integer number
                // of ticks.
                if (this.checkBox_beyond.Checked && !BaseLib.GlobalFunctions.isNull(this.textBox_beyond.Text))
                {
                    if (!BaseLib.GlobalFunctions.IsInteger(this.textBox_beyond.Text))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100218"));
                        this.textBox_beyond.Focus();
                        return false;
                    }
                }
                // The beyond box shifts the price by a whole number of ticks toward the other side
                // of the book.
                if (this.checkBox_beyond.Checked && !string.IsNullOrEmpty(this.textBox_beyond.Text))
                {
                    string minPriceChange = BaseLib.GlobalFunctions.getMinPriceChange(this.stock);
                    decimal beyondOffset = 0m;
                    // Example: a tick of 0.5 and a beyond value of 3 give an offset of 1.5. A buy
                    // at 100 becomes 101.5 and a sell becomes 98.5, each formatted to
                    // moneyDotLength decimals.
                    beyondOffset = BaseLib.GlobalFunctions.PaseDecimal(minPriceChange) * BaseLib.GlobalFunctions.PaseDecimal(this.textBox_beyond.Text);
                    if (buySale == BuySellDirection.Buy)
                    {
                        this.orderPriceStock = BaseLib.GlobalFunctions.getFormatMoney((beyondOffset + orderPrice).ToString(), moneyDotLength);
                    }
                    else
                    {
                        this.orderPriceStock = BaseLib.GlobalFunctions.getFormatMoney((orderPrice - beyondOffset).ToString(), moneyDotLength);
                    }
                }
                else
                {
                    // With no beyond offset, the raw orderPrice is formatted as it stands.
                    this.orderPriceStock = BaseLib.GlobalFunctions.getFormatMoney(orderPrice.ToString(), moneyDotLength);
                }
                // For entry 3 in StockAM or StockCN, the formatted price is cleared to an empty
                // string after it was set above.
                if (this.comboBox_orderPrice_lightningHang.SelectedIndex == 3)
                {
                    if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM || this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                    {
                        this.orderPriceStock = "";
                    }
                }
                // HK stocks: orderPrice must lie within 20 ticks above or below the nominal price,
                // counted with AddMinPriceChange. The check is skipped when the nominal price or
                // the tick size is zero. It compares the raw orderPrice, not the beyond-adjusted
                // orderPriceStock.
                if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                {
                    decimal nominalPrice = BaseLib.GlobalFunctions.PaseDecimal(this.stock.nominalPrice);
                    decimal minPriceStep = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.orderPriceStock, this.stock, true));
                    if (nominalPrice != 0m && minPriceStep != 0m)
                    {
                        decimal maxPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, nominalPrice, 20);
                        decimal minPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, nominalPrice, -20);
                        if (orderPrice > maxPrice || orderPrice < minPrice)
                        {
                            // Buy and sell get different message keys, and the operation log
                            // records the order price, reference price, maximum and minimum.
                            if (buySale == BuySellDirection.Sell)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "卖出价格必须是按盘价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            nominalPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            else
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "买入价格必须是按盘价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            nominalPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                    }
                }
                // KRX uses the same 20-tick band, but around lastPrice instead of the nominal
                // price.
                if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
                {
                    decimal lastPrice = BaseLib.GlobalFunctions.PaseDecimal(this.stock.lastPrice);
                    decimal minPriceStep = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.orderPriceStock, this.stock, true));
                    if (lastPrice != 0m && minPriceStep != 0m)
                    {
                        decimal maxPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, 20);
                        decimal minPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, -20);
                        if (orderPrice > maxPrice || orderPrice < minPrice)
                        {
                            if (buySale == BuySellDirection.Sell)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "卖出价格必须是最新价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            else
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "买入价格必须是最新价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                    }
                }
                // SGQ widens the band to 30 ticks around lastPrice. The number 30 is also passed
                // into the localized message through string.Format.
                if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_SGQ)
                {
                    decimal lastPrice = BaseLib.GlobalFunctions.PaseDecimal(this.stock.lastPrice);
                    decimal minPriceStep = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.orderPriceStock, this.stock, true));
                    if (lastPrice != 0m && minPriceStep != 0m)
                    {
                        decimal maxPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, 30);
                        decimal minPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, -30);
                        if (orderPrice > maxPrice || orderPrice < minPrice)
                        {
                            if (buySale == BuySellDirection.Sell)
                            {
                                MessageBox.Show(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100780"), 30));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "卖出价格必须是最新价的上下30个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            else
                            {
                                MessageBox.Show(string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100779"), 30));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "买入价格必须是最新价的上下30个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                    }
                }
                // Stocks whose MarketType equals the text of the Option trade-type config get a
                // 30-tick band around lastPrice. The else-if below means that a stock passing this
                // test never gets the HK trade-type check.
                if (this.stock.MarketType == ZDExtensionMethods.GetTradeTypeConfig(TradeType.Option).Text)
                {
                    decimal lastPrice = BaseLib.GlobalFunctions.PaseDecimal(this.stock.lastPrice);
                    decimal minPriceStep = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.orderPriceStock, this.stock, true));
                    if (lastPrice != 0m && minPriceStep != 0m)
                    {
                        decimal maxPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, 30);
                        decimal minPrice = BaseLib.GlobalFunctions.AddMinPriceChange(this.stock, lastPrice, -30);
                        if (orderPrice > maxPrice || orderPrice < minPrice)
                        {
                            if (buySale == BuySellDirection.Sell)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "卖出价格必须是最新价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            else
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                                BaseLib.GlobalFunctions.logOperation(string.Concat(new object[]
                                {
                            "买入价格必须是最新价的上下20个价位内！下单价格：",
                            orderPrice,
                            ";最新价：",
                            lastPrice,
                            ";最大价：",
                            maxPrice,
                            ";最小价：",
                            minPrice
                                }));
                            }
                            this.comboBox_orderPrice_lightningHang.Focus();
                            return false;
                        }
                    }
                }
                else if (ZDExtensionMethods.Contains(TradeType.StockHK, this.stock.TradeType))
                {
                    // Stocks of the StockHK trade type must be priced within 10% of the previous
                    // close, rounded to 2 decimals away from zero. Example: a close of 50 allows
                    // 45.00 to 55.00, and a close of 12.345 gives a maximum of 13.58. This band
                    // compares the formatted orderPriceStock, and it is skipped when either price
                    // is not above zero.
                    decimal preClosePrice = this.stock.GetMarketPrice(MarketPriceType.OldClose);
                    if (preClosePrice > 0m && ZDExtensionMethods.Decimal(this.orderPriceStock) > 0m)
                    {
                        decimal maxPrice = Math.Round(preClosePrice * 1.1m, 2, MidpointRounding.AwayFromZero);
                        decimal minPrice = Math.Round(preClosePrice * 0.9m, 2, MidpointRounding.AwayFromZero);
                        if (ZDExtensionMethods.Decimal(this.orderPriceStock) > maxPrice || ZDExtensionMethods.Decimal(this.orderPriceStock) < minPrice)
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100848"));
                            BaseLib.GlobalFunctions.logOperation("卖出价格必须是最新价的上下30个价位内！下单价格：" + this.orderPriceStock + ";前收盘价：" + preClosePrice.ToString() + ";最大价：" + maxPrice.ToString() + ";最小价：" + minPrice.ToString());
                            // This refusal returns without moving focus.
                            return false;
                        }
                    }
                }
                // Thousands separators are removed first, so "1,000" is read as 1000.
                string orderNumberText = this.textBox_orderNumber.Text.Replace(",", "");
                if (BaseLib.GlobalFunctions.isNull(orderNumberText.Trim()))
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_orderNumber.Focus();
                    return false;
                }
                // Text that IsNumber rejects never reaches PaseInt.
                if (!BaseLib.GlobalFunctions.IsNumber(orderNumberText.Trim()))
                {
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_orderNumber.Focus();
                    return false;
                }
                int orderNumber = BaseLib.GlobalFunctions.PaseInt(orderNumberText.Trim());
                // Foreign futures skip the logic object's quantity check. All other markets pass
                // the quantity to CheckOrderQuantity.
                if (this.stock.MarketType != BaseLib.GlobalConstants.MarketType_FuturesOut)
                {
                    if (!this.logic.CheckOrderQuantity((decimal)orderNumber, buySale, false, false))
                    {
                        this.textBox_orderNumber.Focus();
                        return false;
                    }
                }
                // These checks run only when a stop-loss or stop-profit price has been typed.
                if (!BaseLib.GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()) || !BaseLib.GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()))
                {
                    // LME contracts cannot carry these prices at all.
                    if (this.stock.jiaoyisuo == "LME")
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    // Order-type support is checked with "2" and "1" as for preset entry 3 above,
                    // with an exception for HKEX.
                    if (!BaseLib.GlobalFunctions.checkIsSupportOrderType(this.stock.jiaoyisuo, this.stock.commodityNo, "2", "1") && this.stock.jiaoyisuo != "HKEX")
                    {
                        MessageBox.Show("合约" + this.stock.name + "不支持市价单，不能设置止损止盈！");
                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // Each price that is filled in must pass IsNumber. An empty field is allowed
                    // as long as the other one is filled.
                    if (!BaseLib.GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()) && !BaseLib.GlobalFunctions.IsNumber(this.textBox_stopLossPrice.Text.Trim()))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100219"));
                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }
                    if (!BaseLib.GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()) && !BaseLib.GlobalFunctions.IsNumber(this.textBox_stopProfitPrice.Text.Trim()))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100220"));
                        this.textBox_stopProfitPrice.Focus();
                        return false;
                    }
                }
                // The ZuiJia box runs the same LME and order-type checks. When the order-type
                // check fails, focus goes to the stop-loss box rather than txt_ZhiSunPrice.
                if (this.checkBox_ZuiJia.Checked)
                {
                    if (this.stock.jiaoyisuo == "LME")
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    if (!BaseLib.GlobalFunctions.checkIsSupportOrderType(this.stock.jiaoyisuo, this.stock.commodityNo, "2", "1") && this.stock.jiaoyisuo != "HKEX")
                    {
                        MessageBox.Show("合约" + this.stock.name + "不支持市价单，不能设置止损止盈！");
                        this.textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // txt_ZhiSunPrice must be present, parse as a double and be a whole multiple
                    // of the tick size for that price. As above, a zero tick size would throw and
                    // end in false.
                    if (BaseLib.GlobalFunctions.isNull(this.txt_ZhiSunPrice.Text))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100353"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }
                    if (!BaseLib.GlobalFunctions.IsDouble(this.txt_ZhiSunPrice.Text))
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }
                    if (BaseLib.GlobalFunctions.PaseDecimal(this.txt_ZhiSunPrice.Text) % BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.txt_ZhiSunPrice.Text, this.stock, true)) != 0m)
                    {
                        BaseLib.GlobalFunctions.logOperation("止损触发价必须是该合约价格最小变动数的整数倍.止损触发价=" + this.txt_ZhiSunPrice.Text + ";最小跳点=" + BaseLib.GlobalFunctions.getMinPriceChange(this.txt_ZhiSunPrice.Text, this.stock, true));
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                        this.txt_ZhiSunPrice.Focus();
                        return false;
                    }
                    string triggerName;
                    decimal latestPrice = 0m;
                    decimal lastSalePrice = 0m;
                    decimal lastBuyPrice = 0m;
                    decimal oldSettlePrice = 0m;
                    // Quote fields that fail to parse stay 0, which lets the fallback below take
                    // over.
                    decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(this.stock.lastBuyPrice), out lastBuyPrice);
                    decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(this.stock.lastSalePrice), out lastSalePrice);
                    decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(this.stock.lastPrice), out latestPrice);
                    decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(this.stock.oldTradePrice), out oldSettlePrice);
                    decimal triggerBasePrice = 0m;
                    triggerBasePrice = latestPrice;
                    triggerName = BaseLib.GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                    // The trigger method follows the direction: "2" for a buy and "3" for a sell.
                    // Each replaces the latest-price default set just above.
                    string triggerMethod = "1";
                    if (buySale == BuySellDirection.Buy)
                    {
                        triggerMethod = "2";
                    }
                    else
                    {
                        triggerMethod = "3";
                    }
                    // Method "2" compares against the last buy price and method "3" against the
                    // last sale price, each with its own localized label.
                    if (!(triggerMethod == "1"))
                    {
                        if (!(triggerMethod == "2"))
                        {
                            if (triggerMethod == "3")
                            {
                                triggerBasePrice = lastSalePrice;
                                triggerName = BaseLib.GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                            }
                        }
                        else
                        {
                            triggerBasePrice = lastBuyPrice;
                            triggerName = BaseLib.GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                        }
                    }
                    // If the chosen quote is zero, the old settlement price (oldTradePrice)
                    // becomes the reference and the label changes to match.
                    if (triggerBasePrice == 0m)
                    {
                        triggerBasePrice = oldSettlePrice;
                        triggerName = BaseLib.GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    }
                    // If both the quote and the settlement price are zero, no reference exists and
                    // the order is refused, naming the last label tried.
                    if (triggerBasePrice == 0m)
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100072", new string[]
                        {
                            triggerName
                        }));
                        return false;
                    }
                    if (!BaseLib.GlobalFunctions.isNull(this.txt_ZhiSunPrice.Text))
                    {
                        // A stop price at least ten times the reference asks for OK/Cancel instead
                        // of refusing outright. Example: with a reference of 20, a stop of 200
                        // prompts, and Cancel returns false.
                        if (Math.Abs(BaseLib.GlobalFunctions.PaseDecimal(this.txt_ZhiSunPrice.Text)) >= Math.Abs(triggerBasePrice) * 10)
                        {
                            string content = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100079", new string[]
                            {
                                triggerName
                            });
                            string txtByKey = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200010");
                            if ((MessageBox.Show(content, txtByKey, MessageBoxButtons.OKCancel)) == DialogResult.Cancel)
                            {
                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }
                        }
                        // A stop text that fails TryParse leaves stopPrice at 0 for the
                        // comparisons below.
                        decimal stopPrice = 0;
                        decimal.TryParse(this.txt_ZhiSunPrice.Text, out stopPrice);
                        // For a buy, the stop must be strictly below the reference. Example: with
                        // a reference of 100, a stop of 100 or 101 is refused and 99 passes.
                        if (buySale == BuySellDirection.Buy)
                        {
                            decimal stopLimitPrice = BaseLib.GlobalFunctions.getRealPrice(this.stock, stopPrice) - BaseLib.GlobalFunctions.getRealPrice(this.stock, (decimal)BaseLib.GlobalFunctions.PaseInt("1") * BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.stock)));
                            if (triggerBasePrice <= stopPrice)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100064", new string[]
                                {
                                    stopPrice.ToString(),
                                    triggerName,
                                    triggerBasePrice.ToString()
                                }));
                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            decimal stopLimitPrice = BaseLib.GlobalFunctions.getRealPrice(this.stock, stopPrice) + BaseLib.GlobalFunctions.getRealPrice(this.stock, (decimal)BaseLib.GlobalFunctions.PaseInt("1") * BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(this.stock)));
                            // For a sell, the stop must be strictly above the reference. With a
                            // reference of 100, a stop of 100 or 99 is refused and 101 passes.
                            if (triggerBasePrice >= stopPrice)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100066", new string[]
                                {
                                    stopPrice.ToString(),
                                    triggerName,
                                    triggerBasePrice.ToString()
                                }));
                                this.txt_ZhiSunPrice.Focus();
                                return false;
                            }
                        }
                    }
                }
                // Inner futures that close a position need a matching holding in ChiCangDataCNList
                // for this stock code.
                if (this.stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                {
                    if (this.comboBox_KaiPing_Buy.Text == BaseLib.GlobalConstants.TRADE_KAIPING_PINGCANG || this.comboBox_KaiPing_Buy.Text == BaseLib.GlobalConstants.TRADE_KAIPING_PINGJIN)
                    {
                        HoldInfoInner data = null;
                        // TRADE_KAIPING_PINGJIN looks for a holding with todayHoldNum above zero.
                        // The other close option looks for one where todayHoldNum is exactly zero,
                        // and the first match is taken.
                        if (this.comboBox_KaiPing_Buy.Text == BaseLib.GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            data = BaseLib.GlobalValues.ChiCangDataCNList.FirstOrDefault((HoldInfoInner p) => p.code == this.stock.code && p.todayHoldNum > 0);
                        }
                        else
                        {
                            data = BaseLib.GlobalValues.ChiCangDataCNList.FirstOrDefault((HoldInfoInner p) => p.code == this.stock.code && p.todayHoldNum == 0);
                        }
                        if (data == null)
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100034"));
                            return false;
                        }
                        if (this.comboBox_KaiPing_Buy.Text == BaseLib.GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            // TRADE_KAIPING_PINGJIN is refused on exchanges where isSupportPingJin
                            // is false. Otherwise a buy needs at least one today sale holding and
                            // a sell needs at least one today buy holding.
                            if (BaseLib.GlobalFunctions.isSupportPingJin(this.stock.jiaoyisuo))
                            {
                                if (buySale == BuySellDirection.Buy)
                                {
                                    if (data.todayHoldSaleNumber < 1)
                                    {
                                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                        return false;
                                    }
                                }
                                else if (data.todayHoldBuyNumber < 1)
                                {
                                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100517"));
                                return false;
                            }
                        }
                        else if (buySale == BuySellDirection.Buy)
                        {
                            if (data.totalHoldSaleNumber < 1)
                            {
                                MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                return false;
                            }
                        }
                        else if (data.totalHoldBuyNumber < 1)
                        {
                            MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                            return false;
                        }
                    }
                }
                // Options also pass the chosen open/close text to the logic object's CheckKaiPing,
                // which shows no message here when it fails.
                if (this.stock.TradeType == TradeType.Option && !this.logic.CheckKaiPing(buySale, this.comboBox_KaiPing_Buy.Text))
                {
                    return false;
                }
                // Only buys get the funds-limit check. It uses the raw orderPrice, not
                // orderPriceStock, and a quantity parsed from the untrimmed, comma-free text.
                if (buySale == BuySellDirection.Buy)
                {
                    int number = BaseLib.GlobalFunctions.PaseInt(orderNumberText);
                    if (!BaseLib.GlobalFunctions.DoOrderZijinCrossMaxValidate(this.stock, number, orderPrice, "", false))
                    {
                        return false;
                    }
                }
                // Reaching this point means every check that applies to this market and order has
                // passed.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a decimal division by zero in the tick checks, is
                // logged and counts as a failed check.
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
