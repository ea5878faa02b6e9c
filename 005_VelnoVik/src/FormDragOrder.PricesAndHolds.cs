/*
 * Sets up the order ladder's colors, lays out a column of prices around a buy-side base price, and
 * refreshes position labels and grid rows for the stock held in this.stock. setBuyPriceBase
 * derives the base from the stock's buy, sale or current price and fills the ladder through
 * initPriceByBuyBasePrice the first time. After that it only re-flags the rows the base moved
 * across. fillData sends the stock to one of three searchChiCang overloads by trade or market
 * type, and updateData uses onUpdateFlag to skip overlapping refreshes before redrawing
 * dataGridView_Order. Every method with a body catches exceptions and logs them through
 * GlobalFunctions.logException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using DevExpress.XtraLayout.Utils;
using BaseLib.TelnoRio;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Rebuilds the pen, brushes and color fields from the current skin number and
        /// SystemColorConfig, then redraws the grid. Call it again after the skin or color config
        /// changes, or the grid keeps the old palette.
        /// </summary>
        public void setFormColor()
        {
            try
            {
                // The flag ends up true only for skins other than 3, 4 and 5, and skin 0 turns it
                // back off when the main back color is light. It chooses between the two palettes
                // below and is the inverse of the custom scroll bar setting.
                bool iskCustomDataGridView = false;
                if (GlobalValues.currentSkinNo != 3 &&
                    GlobalValues.currentSkinNo != 4 &&
                    GlobalValues.currentSkinNo != 5)
                {
                    iskCustomDataGridView = true;

                    // GetBrightness returns HSL lightness from 0 to 1, so a white main back color
                    // gives 1.0, clears the flag and selects the second palette.
                    if (GlobalValues.currentSkinNo == 0 && GlobalValues.MainBackColor.GetBrightness() > 0.25)
                    {
                        //默认模式下，背景色为亮色时
                        iskCustomDataGridView = false;
                    }
                }

                // New drawing objects are created from the current color config on every call, so
                // the grid lines and header colors follow the latest skin.
                penGridColor = new Pen(GlobalValues.SystemColorConfig.TradeGridLineColor);
                brushHeadBackColor = new SolidBrush(GlobalValues.SystemColorConfig.TradeGridBackColor);
                brushHeadForeColor = new SolidBrush(GlobalValues.SystemColorConfig.TradeGridForeColor);

                this.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                dataGridView_Order.NoSelColor = true;
                // The custom scroll bar is turned on exactly when the first palette is not chosen.
                dataGridView_Order.UseCustomerScrollBar = !iskCustomDataGridView;
                dataGridView_Order.RefreshToTradeStyle(GlobalValues.DrabetorGe, true);
                dataGridView_Order.BackgroundColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                dataGridView_Order.ColumnHeadersDefaultCellStyle.Font = ZDFontConfig.FontSongTi.Font9;
                dataGridView_Order.GridColor = GlobalValues.SystemColorConfig.TradeGridLineColor;

                ColorConverter cc = new ColorConverter();

                focusColorBuy = (Color)cc.ConvertFromString("#EC7070");
                focusColorSale = (Color)cc.ConvertFromString("#39B96C");
                hasGuaDanColor = GlobalFunctions.getHtmlColor("#D1E7FF", GlobalValues.MainMouseEnterBackColor);
                hasGuaDanForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                sumBackColor = GlobalFunctions.getHtmlColor("#7eaafc", GlobalValues.DataGridGridColor);
                sumForeColor = Color.White;

                // The two branches set the same group of fields: buy and sale fore colors, the two
                // gradient end colors, the three region back colors and the code label's fore
                // color. Only the values differ.
                if (iskCustomDataGridView)
                {
                    buyColor = GlobalFunctions.GetHtmlColor("#CC0000");
                    saleColor = GlobalFunctions.GetHtmlColor("#339900");
                    firstColor = (Color)cc.ConvertFromString("#FDD5D5");
                    endColor = (Color)cc.ConvertFromString("#D3FCDF");
                    buyRegionBackColor = GlobalFunctions.GetHtmlColor("#B5BDC8");
                    saleRegionBackColor = GlobalFunctions.GetHtmlColor("#D1DBE7");
                    otherRegionBackColor = GlobalFunctions.GetHtmlColor("#DAE4EC");
                    lbl_Code.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                }
                else
                {
                    buyColor = GlobalValues.buyForeColor;
                    saleColor = GlobalValues.saleForeColor;
                    firstColor = (Color)cc.ConvertFromString("#fee7e7");
                    endColor = (Color)cc.ConvertFromString("#e1fff4");
                    buyRegionBackColor = GlobalFunctions.GetHtmlColor("#B3C9E5");
                    saleRegionBackColor = GlobalFunctions.GetHtmlColor("#D9EAFC");
                    otherRegionBackColor = GlobalFunctions.GetHtmlColor("#E5EFFB");
                    lbl_Code.ForeColor = GlobalValues.MainFontColor;
                }

                // Refresh runs after the color fields are assigned, so the repaint uses the new
                // palette.
                dataGridView_Order.Refresh();
                closeBox.Image = SystemImageConfig.GetObject(BaseLib.Skin.Black, "close");
                closeBox.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                // When the menu is null, setting its renderer is skipped.
                if (MarketPopMenu != null)
                {
                    MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                }
                this.button_cancelBuy.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                this.button_cancelSale.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #region 委托交易

        /// <summary>
        /// Wraps the data in an InfoEvent and raises it through DummyDoc.TriggerEvent with this
        /// form as the sender. A failure is logged and not passed back to the caller.
        /// </summary>
        public void Order(InfoData data)
        {
            try
            {
                DummyDoc.TriggerEvent(this, new InfoEvent(data));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 行情排序基准价
        /// <summary>
        /// 假设买方向基准价为13.2,则基准价为13.2的行情手数留在买方向下方，
        /// 同时，计算出13.3下面的各个价格值，并依次设置为dataGridView_Order中相应行的price的值（之前，这些值是MarketUnit.ColumnDragOrder.Space_Char = "-"）
        /// </summary>
        /// <param name="buyBasePrice">买方向基准价，默认为空字符：MarketUnit.ColumnDragOrder.Space_Char = "-"</param>
        private void initPriceByBuyBasePrice(decimal buyBasePrice)
        {
            // Lays out the ladder from its middle row. Row Count/2 gets the base price, each lower
            // row is one minimum tick below the row above it, and each upper row is one tick above
            // the row below it. Example with 10 rows, base 13.2 and tick 0.1: row 5 is 13.2, rows
            // 6 to 9 are 13.1 down to 12.8, and rows 4 to 0 are 13.3 up to 13.7.
            try
            {
                // Integer division puts the base row at index 5 for both 10 and 11 rows. With 11
                // rows the lower side gets one more row than the upper side.
                int rwoIndexBuy = dragOrderList.Count / 2;

                #region 初始化买方向
                //设置基准价
                int i = rwoIndexBuy;
                decimal PriceTemp = buyBasePrice;
                while (i < dragOrderList.Count) 
                {
                    DragOrderInfo rowBuy = null;
                    if (i < dragOrderList.Count)
                    {
                        rowBuy = dragOrderList[i];
                        // The price is stored as text formatted to dotLen decimals, and priceReal
                        // is parsed back from that text, so the two always agree after rounding.
                        rowBuy.price = PriceTemp.ToString().getFormatMoney(dotLen);
                        rowBuy.priceReal = GlobalFunctions.PaseDecimal(rowBuy.price);
                        // The row's flag is checked against the buyPriceBase field, not against
                        // the parameter. Rows at or below the base get 1 and rows above it get 2.
                        if (PriceTemp <= buyPriceBase)
                        {
                            rowBuy.buySaleFlag = 1;
                        }
                        else
                        {
                            rowBuy.buySaleFlag = 2;
                        }
                    }

                    i++;
                    // The next tick is taken at the price just written. If the tick is zero the
                    // loop stops, and the remaining lower rows keep whatever price text they had.
                    decimal subPrice = PriceTemp.ToString().getMinPriceChange(this.stock, true).PaseDecimal();
                    if (subPrice == decimal.Zero)
                    {
                        break;
                    }
                    PriceTemp = PriceTemp - subPrice;
                }
                #endregion
                #region 初始化卖方向
                // The upper side starts again from the base and adds one tick before each write,
                // so row Count/2-1 holds base plus one tick and the base row itself is not written
                // twice.
                i = rwoIndexBuy - 1;
                PriceTemp = buyBasePrice;
                for (; i >= 0; i--)
                {
                    // The tick is measured at the price before it is raised, and a zero tick
                    // leaves the remaining upper rows untouched.
                    decimal addPrice = PriceTemp.ToString().getMinPriceChange(this.stock, true).PaseDecimal();
                    if (addPrice == decimal.Zero)
                    {
                        break;
                    }

                    PriceTemp = PriceTemp + addPrice;
                    DragOrderInfo rowSale = null;
                    if (i >= 0)
                    {
                        rowSale = dragOrderList[i];
                        rowSale.price = PriceTemp.ToString().getFormatMoney(dotLen);
                        rowSale.priceReal = GlobalFunctions.PaseDecimal(rowSale.price);
                        if (PriceTemp <= buyPriceBase)
                        {
                            rowSale.buySaleFlag = 1;
                        }
                        else
                        {
                            rowSale.buySaleFlag = 2;
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 买卖方向基准价发生了改变
        /// </summary>
        public void setBuyPriceBase()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }

                // The previous bases are saved first so the re-flagging below can compare the old
                // buy base with the new one.
                oldLastPriceBase = lastPriceBase;
                oldBuyPriceBase = buyPriceBase;
                // A parsed value of zero means no price is available. If there is no buy price,
                // the base becomes one tick below the sale price, or else one tick below the
                // current price. If all three are zero, the base stays zero. Example: no buy
                // price, sale 13.3, tick 0.1, so the base becomes 13.2.
                decimal buybase = this.stock.buyPrice.getMarketHideData().PaseDecimal();
                decimal beltPrice = this.stock.currPrice.PaseDecimal();
                // lastPriceBase changes only on a nonzero current price, so it keeps the last
                // known value while no trade price is available.
                if (beltPrice != decimal.Zero)
                {
                    lastPriceBase = beltPrice;
                }
                if (buybase == decimal.Zero)
                {
                    decimal saleBase = this.stock.salePrice.getMarketHideData().PaseDecimal();
                    if (saleBase != decimal.Zero)
                    {
                        decimal subPrice = saleBase.ToString().getMinPriceChange(this.stock, true).PaseDecimal();
                        buybase = saleBase - subPrice;
                    }
                    else if (beltPrice != decimal.Zero)
                    {
                        decimal subPrice = beltPrice.ToString().getMinPriceChange(this.stock, true).PaseDecimal();
                        buybase = beltPrice - subPrice;
                    }
                }

                // Work is done only when the base really moved. Otherwise the else branch just
                // finds the row index again.
                if (buyPriceBase != buybase)
                {
                    buyPriceBase = buybase;
                    // A first row that still holds Market_Space_Char means the ladder has never
                    // been filled. Once it is filled, later base changes only re-flag rows and
                    // never lay out prices again.
                    if (dragOrderList[0].price == GlobalConstants.Market_Space_Char)
                    {
                        //头一次赋值，直接按照 buyPriceBase 排序出所有行情
                        initPriceByBuyBasePrice(buyPriceBase);
                    }

                    #region 以买方向基准价格基准，重新标记买方向下方价格的状态（直接穿透）,以及卖方向的行情价格的状态

                    // The base rose. The scan goes from the bottom row, which has the lowest
                    // price, upward and sets flag 1 on prices in the range from the old base
                    // (excluded) to the new base (included). The row equal to the new base becomes
                    // buyPriceBaseIndex. The first row above the new base ends the scan. Example:
                    // old 13.2, new 13.4, so the 13.3 and 13.4 rows get flag 1.
                    if (buyPriceBase > oldBuyPriceBase)
                    {
                        #region 标记下边黄色背景直接穿透成功的信息
                        //遍历买方向范围内的所有行情（和最新价一致的行情往下）
                        for (int i = dragOrderList.Count - 1; i >= 0; i--)
                        {
                            decimal p1 = dragOrderList[i].price.PaseDecimal();
                            //基准价下面行情价，但必须大于旧的价格
                            if (p1 <= buyPriceBase && p1 > oldBuyPriceBase)
                            {
                                dragOrderList[i].buySaleFlag = 1;
                                if (p1 == buyPriceBase)
                                {
                                    buyPriceBaseIndex = i;
                                }
                            }
                            else if (p1 > buyPriceBase)
                            {
                                break;
                            }
                        }
                        #endregion
                    }
                    else if (buyPriceBase < oldBuyPriceBase)
                    {
                        #region 标记上面粉色背景直接穿透成功的信息
                        // The base fell. Prices in the range from the new base (excluded) to the
                        // old base (included) get flag 2, the row equal to the new base becomes
                        // buyPriceBaseIndex, and the first row above the old base ends the scan.
                        // Example: old 13.4, new 13.2, so the 13.3 and 13.4 rows get flag 2.
                        for (int i = dragOrderList.Count - 1; i >= 0; i--)
                        {
                            decimal p1 = dragOrderList[i].price.PaseDecimal();
                            if (p1 > buyPriceBase && p1 <= oldBuyPriceBase)
                            {
                                dragOrderList[i].buySaleFlag = 2;
                            }
                            else if (p1 == buyPriceBase)
                            {
                                buyPriceBaseIndex = i;
                            }
                            else if (p1 > oldBuyPriceBase)
                            {
                                break;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // The base is unchanged, so only buyPriceBaseIndex is updated, to the first
                    // row whose price equals the base. If no row matches, the index keeps its old
                    // value.
                    for (int k = 0; k < dragOrderList.Count; k++)
                    {
                        if (dragOrderList[k].price.PaseDecimal() == buyPriceBase)
                        {
                            buyPriceBaseIndex = k;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 闪电委托追价
        /// <summary>
        /// 跟盘设置委托价格
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                // Invoke runs the update on the UI thread and waits for it to finish, because the
                // real method writes to text boxes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        private void updateFollowPriceReal()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }

                // Each side is independent: a checked box copies buyPrice5 or salePrice5, after
                // getMarketHideData, into that side's order price box and overwrites what is
                // there.
                if (checkBox_followprice_buy.Checked)
                {
                    zdTextBoxBack_orderprice_buy.Text = this.stock.buyPrice5.getMarketHideData();
                }

                if (checkBox_followprice_sale.Checked)
                {
                    zdTextBoxBack_orderprice_sale.Text = this.stock.salePrice5.getMarketHideData();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        private void MarketDataDisplayCenter()
        {
        }

        #region 行情数据填充（主动执行）
        /// <summary>
        /// Refreshes the position labels for the current stock.
        /// </summary>
        public void fillData()
        {
            try
            {
                //如果此时，当前窗体不可见，则不执行
                if (!needUpdate)
                {
                    return;
                }

                // With no stock, every label is reset to the no-position text or cleared, and the
                // two price labels are forced visible.
                if (this.stock == null)
                {
                    this.lbl_hold_buy.Text = "Common_Noposition".getTxtByKey();
                    this.lbl_holdPrice.Visibility = LayoutVisibility.Always;
                    this.lbl_advPrice_buy.Text = string.Empty;
                    this.lbl_updown.Visibility = LayoutVisibility.Always;
                    this.lbl_FuYing_buy.Text = string.Empty;
                    return;
                }

                // The TradeType tests run first, and the MarketType tests are reached only when
                // none of them match. For stocks the lookup uses the exchange's own
                // TradeDataManager list and takes the first record whose FCommodityNo matches.
                if (TradeType.Stock.Contains(this.stock.TradeType))
                {
                    HoldInfoDispStockHK holdHk = TradeDataManager.Instance[this.stock.jiaoyisuo].ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == this.stock.code);
                    searchChiCang(holdHk);
                }
                else if (this.stock.TradeType == TradeType.FuturesCNOut)
                {
                    // These paths collect every matching record, because the list overload picks
                    // its buy entry and its sale entry separately.
                    List<HoldInfoInner> holdHk = GlobalValues.ChiCangDataListIne.Where(p => p.code == this.stock.code).ToList();
                    searchChiCang(holdHk);
                }
                else if (this.stock.TradeType == TradeType.Futures)
                {
                    ChiCangInfo holdFutures = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == this.stock.code);
                    searchChiCang(holdFutures);
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    List<HoldInfoInner> holdHk = GlobalValues.ChiCangDataCNList.Where(p => p.code == this.stock.code).ToList();
                    searchChiCang(holdHk);
                }
                else if (this.stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    //A股
                    HoldInfoDispStockHK holdHk = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == this.stock.code);
                    searchChiCang(holdHk);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #region 如果有委托、持仓，显示
        /// <summary>
        /// Shows one record's volume, hold price and preFuYing. A zero FHoldVol leaves the previous
        /// text in lbl_hold_buy, but the price and FuYing labels are still overwritten.
        /// </summary>
        private void searchChiCang(HoldInfoDispStockHK holdStockHK)
        {
            try
            {
                if (holdStockHK == null)
                {
                    this.lbl_hold_buy.Text = "Common_Noposition".getTxtByKey();
                    return;
                }

                if (holdStockHK.FHoldVol.PaseInt() != 0)
                {
                    this.lbl_hold_buy.Text = string.Format("panel_holdyingkui_lbl_holdStockFutures".getTxtByKey(), holdStockHK.FHoldVol);
                }

                this.lbl_advPrice_buy.Text = holdStockHK.FHoldPrice;
                this.lbl_FuYing_buy.Text = holdStockHK.preFuYing;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Joins the buy text and the sale text into one label. Example: 2 bought and 0 sold gives
        /// only the buy text, the number 2 and the unit. If neither total is positive, the label
        /// becomes an empty string.
        /// </summary>
        private void searchChiCang(ChiCangInfo holdFutures)
        {
            try
            {
                if (holdFutures == null)
                {
                    this.lbl_hold_buy.Text = "Common_Noposition".getTxtByKey();
                    return;
                }

                string names = "";
                if (holdFutures.totalHoldBuyNumber.PaseInt() > 0)
                {
                    names = names + "Common_totalHoldBuy_1".getTxtByKey() + holdFutures.totalHoldBuyNumber + "Common_stock_unit_lot_1".getTxtByKey();
                }
                if (holdFutures.totalHoldSaleNumber.PaseInt() > 0)
                {
                    names = names + "Common_totalHoldSale_1".getTxtByKey() + holdFutures.totalHoldSaleNumber + "Common_stock_unit_lot_1".getTxtByKey();
                }

                this.lbl_hold_buy.Text = names;
                this.lbl_advPrice_buy.Text = holdFutures.openPrice;
                this.lbl_FuYing_buy.Text = holdFutures.fuying.Decimal().FormatDecimal(1, 0).ToString();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Shows buy and sale positions on separate labels and hides a side that has no position.
        /// An empty or null list hides the sale label and shows the no-position text.
        /// </summary>
        private void searchChiCang(List<HoldInfoInner> holdList)
        {
            try
            {
                if (holdList == null || holdList.Count == 0)
                {
                    lbl_hold_buy.Text = "Common_Noposition".getTxtByKey();
                    lbl_hold_sale.Text = "Common_Noposition".getTxtByKey();
                    lbl_hold_sale.Visibility = LayoutVisibility.Never;
                    return;
                }

                // Each side takes the first record with a positive total on that side. Both can be
                // the same record.
                HoldInfoInner holdStockHKForBuy = holdList.FirstOrDefault(x => x.totalHoldBuyNumber > 0);
                HoldInfoInner holdStockHKForSale = holdList.FirstOrDefault(x => x.totalHoldSaleNumber > 0);

                // When a side is hidden, its average price and FuYing labels keep their previous
                // text.
                if (holdStockHKForBuy == null)
                {
                    this.lbl_hold_buy.Text = "Common_Noposition".getTxtByKey();
                    this.lbl_hold_buy.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    this.lbl_hold_buy.Visibility = LayoutVisibility.Always;
                    this.lbl_hold_buy.Text = "Common_totalHoldBuy_1".getTxtByKey() + holdStockHKForBuy.totalHoldBuyNumber + "Common_stock_unit_lot_1".getTxtByKey();
                    this.lbl_advPrice_buy.Text = holdStockHKForBuy.totalHoldBuyAdvPrice;
                    this.lbl_FuYing_buy.Text = holdStockHKForBuy.holdProfitMarketBuy.Decimal().FormatDecimal(1, 0).ToString();
                }

                if (holdStockHKForSale == null)
                {
                    this.lbl_hold_sale.Text = "Common_Noposition".getTxtByKey();
                    this.lbl_hold_sale.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    this.lbl_hold_sale.Visibility = LayoutVisibility.Always;
                    this.lbl_hold_sale.Text = "Common_totalHoldSale_1".getTxtByKey() + holdStockHKForSale.totalHoldSaleNumber + "Common_stock_unit_lot_1".getTxtByKey();
                    this.lbl_advPrice_sale.Text = holdStockHKForSale.totalHoldSaleAdvPrice;
                    this.lbl_FuYing_sale.Text = holdStockHKForSale.holdProfitMarketSale.Decimal().FormatDecimal(1, 0).ToString();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 设置多仓均价/空仓均价

        /// <summary>
        /// Sets holdBuyPrice, adjusted by CorrectPrice, only when the volume is nonzero. Otherwise
        /// the field keeps its earlier value.
        /// </summary>
        private void SetHoldPrice(HoldInfoDispStockHK holdStockHK)
        {
            try
            {
                if (holdStockHK == null)
                {
                    return;
                }

                if (holdStockHK.FHoldVol.PaseInt() != 0)
                {
                    holdBuyPrice = GlobalFunctions.CorrectPrice(this.stock, holdStockHK.FHoldPrice.Decimal());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Sets the buy and sale hold prices from the first record that has a position on each
        /// side. A side with no matching record keeps its earlier price.
        /// </summary>
        private void SetHoldPrice(List<HoldInfoInner> holdList)
        {
            try
            {
                if (holdList == null || holdList.Count == 0)
                {
                    return;
                }

                HoldInfoInner holdStockHKForBuy = holdList.FirstOrDefault(x => x.totalHoldBuyNumber > 0);
                HoldInfoInner holdStockHKForSale = holdList.FirstOrDefault(x => x.totalHoldSaleNumber > 0);

                if (holdStockHKForBuy != null)
                {
                    this.holdBuyPrice = GlobalFunctions.CorrectPrice(this.stock, holdStockHKForBuy.openPriceBuy.Decimal());
                }
                if (holdStockHKForSale != null)
                {
                    this.holdSalePrice = GlobalFunctions.CorrectPrice(this.stock, holdStockHKForSale.openPriceSale.Decimal());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// This record has a single openPrice, so both sides are given the same corrected price
        /// when their totals are positive.
        /// </summary>
        private void SetHoldPrice(ChiCangInfo holdFutures)
        {
            try
            {
                if (holdFutures == null)
                {
                    return;
                }

                if (holdFutures.totalHoldBuyNumber.PaseInt() > 0)
                {
                    this.holdBuyPrice = GlobalFunctions.CorrectPrice(this.stock, holdFutures.openPrice.Decimal());
                }

                if (holdFutures.totalHoldSaleNumber.PaseInt() > 0)
                {
                    this.holdSalePrice = GlobalFunctions.CorrectPrice(this.stock, holdFutures.openPrice.Decimal());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion
        #endregion
        #endregion

        #region 刷新行数据
        /// <summary>
        /// 行情数据改变的同时，调用此方法
        /// </summary>
        /// <param name="mustRefresh">true表示必须刷新数据</param>
        private void updateData(bool mustRefresh = false)
        {
            // flagSet records whether this call took the busy flag, so the finally block clears
            // only a flag this call set. A call that returns at the guard must not clear the flag
            // of an update still running.
            bool flagSet = false;
            try
            {
                //如果此时，当前窗体不可见，则不执行数据刷新
                if (!needUpdate)
                {
                    return;
                }

                // A mustRefresh call goes ahead even while another update holds the flag.
                if (onUpdateFlag && !mustRefresh)
                {
                    return;
                }

                onUpdateFlag = true;
                flagSet = true;

                // Follow prices are updated on every call that gets past the guards, before the
                // grid is refreshed.
                updateFollowPrice();

                //行情转换为秒刷新状态（例如：外围黄金80条刷新）
                if (isContinuousMarket && !mustRefresh && refreshRefreshedOnce)
                {
                    //行情为连续快速不间断状态时，：只刷新WTL、fireStatus、委托量
                    RefreshRangeType();
                    // The fast path applies only after refreshRefreshedOnce is set and when no
                    // forced refresh is asked for. It skips RefreshGridData and the explicit grid
                    // repaint.
                    RefreshGridDataOrderQuality();
                }
                else
                {
                    //刷新整组行情
                    RefreshGridData();
                    // The full path rebuilds the rows, then repaints the grid on the UI thread.
                    RefreshRangeType();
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
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The flag is released in finally, so an exception during the refresh cannot leave
                // later updates blocked.
                if (flagSet)
                    onUpdateFlag = false;
            }
        }
        #endregion
        #region 委托
        /// <summary>
        /// 设置行情排队量时，应该传入的实际价格
        /// </summary>
        /// <param name="code">代码</param>
        /// <param name="price">实际行情价（小数）</param>
        /// <param name="direct">委托单的方向：买、卖、撤销买、撤销卖</param>
        private void GlobalEvents_OnUpdateOrderVol(string code, decimal price, ChangeDirection direct, string buySale, int vol)
        {
            // Passes the event arguments straight to updateOrderVol and logs any failure.
            try
            {
                updateOrderVol(code, price, direct, buySale, vol);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void GlobalEvents_ZDOrderEvent_OnOrderChanged(GuaDanInfo order)
        {
            try
            {
                // Null orders, updates while needUpdate is false, and orders for another code or
                // exchange are ignored.
                if (order == null)
                {
                    return;
                }
                if (!needUpdate)
                {
                    return;
                }
                if (this.stock == null || this.stock.code != order.code || this.stock.jiaoyisuo != order.jiaoyisuo_code)
                {
                    return;
                }

                // Only an order for this form's stock and exchange triggers the order volume
                // refresh.
                UpdateStockOrderVol();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion
    }
}
