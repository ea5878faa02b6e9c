/*
 * Cancels and places orders from the clickable price ladder of a drag-order form, always acting on
 * the form's current `stock`. `doCancelOrder` finds this instrument's resting orders at a clicked
 * price and side in the order list kept for its market, and cancels them. `DoClickOrder` turns a
 * clicked ladder cell into a direction and price, then runs `checkOrder`. For `FuturesCNOut` it
 * may turn the click into a stop order. It then hands off to `DoOrder`, which sends through
 * `logic.DoOrder`. On the outer-futures paths, `DoOrderFilter` and `YingSunSetMsg` run before
 * sending, and the new order is then looked up by its local number and passed to
 * `UpdateWeituoByYinSun`.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using BaseLib.ZDTradeHandler;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Cancels this instrument's resting orders that sit at `price` on the side given by the
        /// `buySale` code. Every market branch except spot cancels each match it finds. Any
        /// exception is logged and swallowed, so cancels already sent before the failure stay sent.
        /// </summary>
        public void doCancelOrder(string price, string buySale)
        {
            try
            {
                // Instruments with product type "8" are refused here with a message. `checkOrder`
                // applies the same refusal when placing orders.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return; 
                }

                // The login check runs before the optional confirmation dialog, so a logged-out
                // user is never asked to confirm.
                if (!GlobalFunctions.TradeLoginValidate(stock)) return;

                // With the confirmation setting on, `Button2` of `OKCancel` (Cancel) is the
                // default button, so pressing Enter aborts the cancel.
                if (GlobalValues.ParameterConfig.Common.IsNeedNoticeWhenCancelOrder)
                {
                    if (
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"),
                            GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                            System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2) ==
                        System.Windows.Forms.DialogResult.Cancel)
                        return;
                }


                // Each market keeps its own list of resting orders, so the branch picks which list
                // to search. The matching rule is the same in each branch: same code, same side,
                // and equal price.
                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The loop walks from the last index down, so the index stays valid if a
                    // cancel removes entries from the list during the loop.
                    for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                    {
                        var info = GlobalValues.GuaDanDataListStockCN[i];
                        // Prices are compared after parsing to decimal, so "10.50" on the order
                        // matches a clicked "10.5". The `buySale` argument is a code that
                        // `getBuySaleByCode` converts to the form stored on the order.
                        if (info.code == stock.code
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                        {
                            // The order is looked up by a key made of the exchange code, the split
                            // character and the order number.
                            WeiTuoInfo weituoInfo =
                                GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        var info = TradeDataManager.StockHKEX.GuaDanDataList[i];
                        if (info.code == stock.code
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                        {
                           WeiTuoInfo weituoInfo =
                                GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        var info = TradeDataManager.StockNASD.GuaDanDataList[i];
                        if (info.code == stock.code
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                        {
                            // This branch builds the key from the form stock's `jiaoyisuo` rather
                            // than the order's own `jiaoyisuo_code`.
                            WeiTuoInfo weituoInfo =
                                 GlobalFunctions.getWeituoInfoByOrderNo(stock.jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Outer futures split in two: `FuturesCNOut` orders are kept in
                    // `GuaDanDataListIne`, and all other outer futures in `GuaDanDataList`.
                    if (stock.TradeType == TradeType.FuturesCNOut)
                    {
                        for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                        {
                            var info = GlobalValues.GuaDanDataListIne[i];
                            if (info.code == stock.code
                                && info.buySale == GlobalFunctions.getBuySaleByCode(buySale)
                                && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price))
                            {
                                WeiTuoInfo weituoInfo =
                                    GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                       info.orderNo);
                                cancelOneWeituoInfo(weituoInfo, stock);
                            }
                        }
                    }
                    else
                    {
                        for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                        {
                            var info = GlobalValues.GuaDanDataList[i];
                            if (info.code == stock.code
                                && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                            {
                                // Here an order matches if either its trade price or its trigger
                                // price equals the clicked price, so an order whose trigger sits
                                // on the clicked row is cancelled too.
                                if (info.tradePrice.Decimal() == price.Decimal() || info.triggerPrice.Decimal() == price.Decimal())
                                {
                                    WeiTuoInfo weituoInfo =
                                        GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                           info.orderNo);
                                    // 条件单
                                    if (stock.productType == "S")
                                    {
                                        // For product type "S" the order's `htsType` is set to the
                                        // literal "STARTEGY" before the cancel is sent.
                                        weituoInfo.htsType = "STARTEGY";
                                    }
                                    cancelOneWeituoInfo(weituoInfo, stock);
                                }
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                    {
                        var info = GlobalValues.GuaDanDataListFuturesCN[i];
                        if (info.code == stock.code
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale)
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price))
                        {
                            WeiTuoInfo weituoInfo =
                                GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    for (int i = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        var info = TradeDataManager.StockKRX.GuaDanDataList[i];
                        if (info.code == stock.code
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                        {
                            WeiTuoInfo weituoInfo =
                                GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    for (int i = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                    {
                        var info = TradeDataManager.StockSGXQ.GuaDanDataList[i];
                        if (info.code == stock.code
                            && GlobalFunctions.PaseDecimal(info.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && info.buySale == GlobalFunctions.getBuySaleByCode(buySale))
                        {
                            WeiTuoInfo weituoInfo =
                                GlobalFunctions.getWeituoInfoByOrderNo( info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                   info.orderNo);
                            cancelOneWeituoInfo(weituoInfo, stock);
                        }
                    }
                }
                else if (TradeType.Spot.Contains(stock.TradeType))
                {
                    // Spot takes only the first matching order from the exchange's list, so at
                    // most one order is cancelled per click.
                    var info = TradeDataManager.Instance[stock.jiaoyisuo].GuaDanDataList.FirstOrDefault(x=> x.code == stock.code
                            && GlobalFunctions.PaseDecimal(x.tradePrice) == GlobalFunctions.PaseDecimal(price)
                            && x.buySale == GlobalFunctions.getBuySaleByCode(buySale));
                    if(info!=null)
                    {
                        WeiTuoInfo weituoInfo =
                               GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                                                  info.orderNo);
                        // Spot does not call `cancelOneWeituoInfo`. It raises event 1086 with the
                        // order for a listener to handle.
                        TriggerEvent(this, 1086, weituoInfo);
                    }

                    
                }
            }
            catch (Exception exx)
            {
                GlobalFunctions.logException(exx);
            }
        }
        /// <summary>
        /// Runs all pre-order checks for a click. It shows a message and returns false on the first
        /// failure. It returns true only when every check passes. An exception is logged and makes
        /// it return false.
        /// </summary>
        private bool checkOrder(BuySellDirection buySale, string price)
        {
            try
            {
                // With no instrument loaded the click is refused silently, with no message.
                if (this.stock == null)
                {
                    return false;
                }
                 

                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                // Login, trading rights and buy/sell permission are checked in that order, and the
                // first failure stops the checks.
                if (!GlobalFunctions.TradeLoginValidate(stock)) return false;

                if (!GlobalFunctions.TradeRightValidate(stock)) return false;

                if (!GlobalFunctions.StcokBuySellValidate(stock)) return false;

                // Thousands separators are stripped before parsing, so "1,000" becomes 1000.
                string vol = textBox_orderQuantity.Text.Replace(",", "");

                int iVol = GlobalFunctions.PaseInt(vol);
                #region 普通交易都需要的校验
                // The empty test is on the trimmed raw text. The parse above has already run by
                // this point, and its result is only used from the next check on.
                if (textBox_orderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }
                

                // Zero or negative quantities are rejected, and focus returns to the quantity box.
                if (iVol <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }

                // Outer futures must also pass `isCanMakeOrder`. No message is shown here on
                // failure.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut
                 && !GlobalFunctions.isCanMakeOrder())
                {
                    return false;
                }
                #endregion
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // 手数校验
                    if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && iVol % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {
                        if (buySale == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new[] { stock.FLotSize }));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new[] { stock.FLotSize }));
                        }
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    // 最大可卖数量
                    if (buySale == BuySellDirection.Sell)
                    {
                        // Only sells are capped by the computed maximum quantity, and buys are not
                        // limited here. The literal "7" is passed as the last argument.
                        long maxOrderQuantityStockHK = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySale, price, vol, "7");
                        if (iVol > maxOrderQuantityStockHK)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            this.textBox_orderQuantity.Focus();
                            return false;
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // 价格变动档位校验
                    decimal dPrice = GlobalFunctions.PaseDecimal(price);
                    // The tick size is looked up for the entered price. With a price of 10.03 and
                    // a tick of 0.05, 10.03 % 0.05 = 0.03 ≠ 0, so the order is rejected. A tick of
                    // 0 skips the check.
                    decimal dPriceTick = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(dPrice.ToString(), stock, true));
                    if (dPriceTick != 0)
                    {
                        if (dPrice % dPriceTick != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            return false;
                        }
                    }

                    // 最大可卖数量
                    if (buySale == BuySellDirection.Sell)
                    {
                        long maxOrderQuantityStockAM = GlobalFunctions.calMaxOrderQuantityStockAM(stock, buySale, price, vol, "1");
                        if (iVol > maxOrderQuantityStockAM)
                        {
                            MessageBox.Show(this, GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            this.textBox_orderQuantity.Focus();
                            return false;
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    if (buySale == BuySellDirection.Sell)
                    {
                        // As with the other stock markets, only sells are compared against a
                        // computed maximum.
                        long maxOrderQuantityStockKRX = GlobalFunctions.calMaxOrderQuantityStockKRX(stock, buySale, price, vol, "1");
                        if (iVol > maxOrderQuantityStockKRX)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            this.textBox_orderQuantity.Focus();
                            return false;
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    if (buySale == BuySellDirection.Sell)
                    {
                        long maxOrderQuantityStockSGXQ = GlobalFunctions.calMaxOrderQuantityStockSGQ(stock, buySale, price, vol, "1");
                        if (iVol > maxOrderQuantityStockSGXQ)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            this.textBox_orderQuantity.Focus();
                            return false;
                        }
                    }
                }
                else if (TradeType.Spot.Contains(stock.TradeType))
                {
                    // For spot, the quantity check is left to `logic.CheckOrderQuantity`, which
                    // returns false on failure without a message from this method.
                    if (!logic.CheckOrderQuantity(iVol, buySale, false, false))
                    {
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The lot-size rule is the same as for Hong Kong, but the message keys are
                    // swapped: a buy gets `100021` and a sell gets `100403`.
                    if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && iVol % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {
                        if (buySale == BuySellDirection.Buy)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new[] { stock.FLotSize }));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new[] { stock.FLotSize }));
                        }
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    // 最大可卖数量
                    if (buySale == BuySellDirection.Sell)
                    {
                       // The sell cap for this market is computed with the same
                       // `calMaxOrderQuantityStockHK` call and "7" argument as the Hong Kong
                       // branch.
                       long maxOrderQuantityStockHK = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySale, price, vol, "7");
                        if (iVol > maxOrderQuantityStockHK)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            this.textBox_orderQuantity.Focus();
                            return false;
                        }
                    }
                }
                #region 价格·
                // After the market-specific checks, every market goes through the price check in
                // `logic.CheckStockPrice` with the parsed price.
                if (!logic.CheckStockPrice(price.Decimal(), buySale, false))
                {
                    return false;
                }


                // `stopLessSet` runs for all markets. For outer futures, `DoOrderFilter` and
                // `YingSunSetMsg` run here and run again inside `DoOrder` on the click path.
                if (!this.stopLessSet(buySale)) return false;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (!GlobalFunctions.DoOrderFilter(stock)) return false;
                    if (!GlobalFunctions.YingSunSetMsg(stock.code, buySale,vol)) return false;
                }
                #endregion

                // 可开额度检查
                if (TradeType.Spot.Contains(stock.TradeType) && buySale == BuySellDirection.Buy)
                {
                    int iVolume = GlobalFunctions.PaseInt(vol);
                    decimal dPrice = GlobalFunctions.PaseDecimal(price);
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, iVolume, dPrice, "", false))
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles a click on a ladder cell: it picks the direction, validates the order, builds an
        /// `OrderInfo` and sends it. Only the `buyVol` and `saleVol` columns place orders; other
        /// columns return at once. Any exception is logged.
        /// </summary>
        public void DoClickOrder(DataGridViewCellEventArgs e)
        {
            try
            {
                BuySellDirection buySale = BuySellDirection.None;
                // `orderMethod` 1 keeps the column's own side, and 2 swaps the sides. Any other
                // value leaves the direction as `None`, which still goes on to `checkOrder`.
                if (dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "buyVol")
                {
                    if (orderMethod == 1) {
                        buySale = BuySellDirection.Buy;
                    }
                    else if (orderMethod == 2)
                    {
                        buySale = BuySellDirection.Sell;
                    }
                }
                else if (dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "saleVol")
                {
                    if (orderMethod == 1)
                    {
                        buySale = BuySellDirection.Sell;
                    }
                    else if (orderMethod == 2)
                    {
                        buySale = BuySellDirection.Buy;
                    }
                }
                else {
                    return;
                }

                // Holding Ctrl while clicking asks for a stop order on the `FuturesCNOut` path
                // below.
                var ctrl = (ModifierKeys & Keys.Control) == Keys.Control;

                var DragOrderInfo = dataGridView_Order.Rows[e.RowIndex].DataBoundItem as BaseLib.Bean.DragOrderInfo;

                // The row's price is passed through `getMarketHideData` before use. Later
                // adjustments replace `price`, so `orginPrice` keeps the clicked value.
                String price = GlobalFunctions.getMarketHideData(DragOrderInfo.price);
                String orginPrice = price;
                // A failed check ends the click with nothing sent.
                if (!checkOrder(buySale, price)) return;

                string vol = textBox_orderQuantity.Text.Replace(",", "");
                string priceType = "1";

                // `info` is built with price type "1" before the market branches. A later change
                // to the local `priceType` does not reach `info` unless it is set again below.
                var info = new OrderInfo() { code = this.stock.code, buySale = buySale.GetValue(), priceType=priceType, orderPrice = price, orderNumber = vol };

                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Hong Kong stocks send price type "7". Only the local variable changes, and
                    // that is what `DoOrder` uses outside outer futures.
                    priceType = "7";
                }
                else if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    // For `FuturesCNOut`, a Ctrl-click or a click in the row's stop region becomes
                    // a stop order. Its type comes from the order-type combo box, and the clicked
                    // price becomes the trigger price.
                    if (ctrl || DragOrderInfo.InStopRegion(buySale))
                    {
                        priceType = cmb_order_type.SelectedValue;

                        // A market-type stop sends an empty limit price.
                        if (priceType == OrderType.Market.GetValue())
                        {
                            price = "";
                        }
                        else {
                            // Otherwise the limit is moved off the clicked price by
                            // `ClickOrderStopPriceDiff` in a signed amount: +n for a buy and −n
                            // for a sell. With a setting of 3, a buy passes 3 and a sell passes
                            // −3.
                            price = GlobalFunctions.AddMinPriceChange(stock, price.Decimal(), (buySale == BuySellDirection.Buy ? 1 : (-1)) * GlobalValues.ParameterConfig.Common.ClickOrderStopPriceDiff).ToString();
                            // The adjusted price is formatted to the stock's number of decimal
                            // places.
                            price = GlobalFunctions.getFormatMoney(price, stock.getDotLen(decimal.Zero));
                        }
                        
                        

                        info.priceType= priceType;
                        info.orderPrice = price;
                        info.triggerPrice = orginPrice;
                        info.validDate = cmbValidDate.SelectedValue;

                        // The futures trade handler checks the filled-in order, and a failure
                        // stops the click before sending.
                        if(!TradeHandlerManager.Futures.Check(info)) return;
                    }
                }
                

                // For outer futures `DoOrder` sends `info`'s price and trigger price. For other
                // markets it sends `price` and the local `priceType`.
                DoOrder(buySale, price, vol, priceType, info);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a limit order without an `OrderInfo`. Outer futures must pass `DoOrderFilter`,
        /// `checkData` and `YingSunSetMsg`, and take their validity from the combo box. Other
        /// markets send validity "1". No trigger price is sent. Exceptions are logged.
        /// </summary>
        public void doOrder(BuySellDirection buySale, string price, string vol, string priceType)
        {
            try
            {
                // The order type is derived from the price-type code and is passed twice, each
                // time after the price type.
                string orderType = GlobalFunctions.getOrderTypeByCd(priceType);
              
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut )
                {
                    if (!GlobalFunctions.DoOrderFilter(stock)) return;
                    if (checkData(buySale) && GlobalFunctions.YingSunSetMsg(stock.code, buySale, vol.Replace(",", "")))
                    {
                        // `logic.DoOrder` returns the local number of the new order, which is then
                        // used to find that order in `WeiTuoDataList`.
                        string localSystemCd = logic.DoOrder(buySale, price, vol.Replace(",", ""), "0", cmbValidDate.SelectedValue, "", "", "", priceType, orderType, priceType, orderType, false, true);
                       
                        if (stock.TradeType == TradeType.FuturesCNOut)
                        {
                            // The lookup gives null when no entry has that local number, and that
                            // value is passed on unchanged.
                            var tmpWeituoInfo = GlobalValues.WeiTuoDataList.FirstOrDefault(a => a.localNo == localSystemCd);
                            UpdateWeituoByYinSun(tmpWeituoInfo);
                        }
                    }
                     
                }
                else
                {
                    // Outside outer futures there is no filter or profit/loss prompt step here,
                    // and validity is fixed at "1".
                    logic.DoOrder(buySale, price, vol.Replace(",", ""), "0", "1", "", "", "", priceType, orderType, priceType, orderType, false, true);
                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Sends the order built by `DoClickOrder`. For outer futures it uses `orderInfo`'s order
        /// price and trigger price rather than the `price` argument, so a stop click sends the
        /// adjusted limit with the clicked price as trigger. For other markets it uses `price` with
        /// no trigger.
        /// </summary>
        public void DoOrder(BuySellDirection buySale, string price, string vol, string priceType, OrderInfo orderInfo)
        {
            try
            {
                string orderType = GlobalFunctions.getOrderTypeByCd(priceType);

                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (!GlobalFunctions.DoOrderFilter(stock)) return;
                    // `YingSunSetMsg` must return true for the outer-futures order to be sent. If
                    // it returns false, the method returns quietly.
                    if (GlobalFunctions.YingSunSetMsg(stock.code, buySale, vol.Replace(",", "")))
                    {
                        string localSystemCd = logic.DoOrder(buySale, orderInfo.orderPrice, vol.Replace(",", ""), "0", cmbValidDate.SelectedValue, orderInfo.triggerPrice, "", "", priceType, orderType, priceType, orderType, false, true);
                        if (stock.TradeType == TradeType.FuturesCNOut)
                        {
                            // As in `doOrder`, the new order is found by local number for
                            // `UpdateWeituoByYinSun`, and a failed lookup passes null.
                            var tmpWeituoInfo = GlobalValues.WeiTuoDataList.FirstOrDefault(a => a.localNo == localSystemCd);
                            UpdateWeituoByYinSun(tmpWeituoInfo);
                        }
                    }
                }
                else
                {
                    logic.DoOrder(buySale, price, vol.Replace(",", ""), "0", "1", "", "", "", priceType, orderType, priceType,
                        orderType, false, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends a market order for `vol` on the given side, with an empty price.
        /// </summary>
        public void DoOrder(BuySellDirection buySale, string vol)
        {
            try
            {
                // The price type is always Market, and the order type is derived from it.
                string priceType = OrderType.Market.GetValue();
                string orderType = GlobalFunctions.getOrderTypeByCd(priceType);
                
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (!GlobalFunctions.DoOrderFilter(stock)) return;
                    if (GlobalFunctions.YingSunSetMsg(stock.code, buySale, vol.Replace(",", "")))
                    {
                        // Outer-futures market orders are sent as IOC, whatever the validity combo
                        // box shows.
                        string localSystemCd = logic.DoOrder(buySale, "", vol.Replace(",", ""), "0", ValidDateType.IOC.GetValue(), "", "", "", priceType, orderType, priceType, orderType, false, true);
                        if (stock.TradeType == TradeType.FuturesCNOut)
                        {
                            var tmpWeituoInfo = GlobalValues.WeiTuoDataList.FirstOrDefault(a => a.localNo == localSystemCd);
                            UpdateWeituoByYinSun(tmpWeituoInfo);
                        }
                    }
                }
                else
                {
                    // Other markets send the market order with validity "1" and no filter or
                    // profit/loss prompt.
                    logic.DoOrder(buySale, "", vol.Replace(",", ""), "0", "1", "", "", "", priceType, orderType, priceType, orderType, false, true);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
