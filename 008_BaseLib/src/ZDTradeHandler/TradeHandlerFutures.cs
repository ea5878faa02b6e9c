/*
 * Handles futures orders. The constructor registers the order-type check first and the
 * trigger-price check second, so the base Check rejects an unsupported order type before any price
 * dialog can appear. The trigger-price check validates stop-limit and stop-market orders against
 * the contract tick size and against reference prices taken from the live quote. The
 * ReCalCanTradeVol overloads recompute the closable volume of the position totals in
 * TradeDataManager.Futures from the position details and the pending orders, and write the result
 * back into each total.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;

namespace BaseLib.ZDTradeHandler
{
    //期货交易处理
    public partial class TradeHandlerFutures : TradeHandlerBase
    {
        public TradeHandlerFutures()
        {
            OrderCheckHandle += new Func<OrderInfo, bool>(CheckOrderType);
            OrderCheckHandle += new Func<OrderInfo, bool>(CheckTriggerPrice);
        }

       public override StockInfo GetStockInfo(string code)
        {
            return GlobalFunctions.GetStockInfo(code, TradeType.Futures);
        }

       #region 根据条件 检查操作
       /// <summary>
       /// 选用条件单 触发价格 验证
       /// </summary>
       /// <returns></returns>
       public override bool CheckTriggerPrice(OrderInfo info)
        {
            try
            {
                // Returns true when the order passes, and also for any order that is not StopLimit
                // or StopMarket. A null order, a zero tick size, any rejection or an exception
                // gives false.
                if (info == null)
                {
                    return false;
                }

                // The quote comes from getStockInfoFutures; a null quote throws on the next use,
                // and the catch then turns it into false.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(info.code);

                decimal orderPrice = ZDExtensionMethods.Decimal(info.orderPrice);
                decimal triggerPrice = 0;
                decimal marketPrice;
                string priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                BuySellDirection buySell = (BuySellDirection)(info.buySale.Int());
                // Replaces marketPrice and priceName2 with the fallback-chosen reference price and
                // its label, which the ten-times prompt below uses.
                TradeHandlerBase.SetPriceNameByDirectAndStockInfo(stockInfo, buySell, ref marketPrice, ref priceName2);

                // The tick size is derived from the reference price and the quote. A zero tick is
                // rejected here, before the modulo below, where decimal % 0 would throw.
                decimal minPriceChange = ZDExtensionMethods.Decimal(GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true));
                if (minPriceChange == 0)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + stockInfo.code);
                    return false;
                }

                // A missing trigger price is an error only for stop orders; for other order types
                // every trigger check is skipped.
                if (info.triggerPrice.IsNull())
                {
                    if (info.priceType == OrderType.StopLimit.GetValue() || info.priceType == OrderType.StopMarket.GetValue())
                    {
                        ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100170");
                        return false;
                    }
                }
                else
                {
                    if (info.priceType == OrderType.StopLimit.GetValue() || info.priceType == OrderType.StopMarket.GetValue())
                    {
                        if (!(decimal.TryParse(info.triggerPrice, out triggerPrice)))
                        {
                            ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100165");
                            return false;
                        }
                        // The trigger must be a whole number of ticks. With a tick of 0.25, 100.25
                        // passes, but 100.3 leaves a remainder of 0.05 and is rejected.
                        if (triggerPrice % minPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍." +
                                                           "触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                            ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100164");
                            return false;
                        }

                        // The positive-price rule applies only when the quote's TradeType is not
                        // Futures and its productType is neither S nor D; otherwise a zero or
                        // negative trigger goes on to the later checks.
                        if (stockInfo.TradeType != TradeType.Futures && stockInfo.productType != "S" && stockInfo.productType != "D")
                        {
                            if (triggerPrice <= 0)
                            {
                                ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100162");
                                return false;
                            }
                        }  

                        decimal currentPrice;
                        currentPrice = 0;
                        // currentPrice is a second reference used for the direction checks: the
                        // last price, else salePrice for a buy or buyPrice for a sell, with no
                        // further fallback. While it stays zero, every trigger-versus-current
                        // check below is skipped.
                        currentPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.currPrice));
                        string priceName;
                        priceName = GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1");

                        if (currentPrice == 0)
                        {
                            if (buySell == BuySellDirection.Buy)
                            {
                                priceName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                                currentPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                            }
                            else
                            {
                                priceName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                                currentPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                            }
                        }

                        // This is a prompt, not a hard rule: a trigger at least ten times the
                        // reference price asks OK/Cancel. For example, a reference of 50 prompts
                        // at a trigger of 500 but not at 499. A zero reference price skips the
                        // prompt.
                        if (Math.Abs(triggerPrice) >= (Math.Abs(marketPrice) * 10) && marketPrice != 0)
                        {
                            if (!ZDExtensionMethods.ShowMessageBoxOKCancel(GlobalFunctions.getTxtByKey("Msg_Content_100168", priceName2)))
                            {
                                return false;
                            }
                        }

                        // For a stop-limit buy, the trigger must be above currentPrice and the
                        // limit price at or above the trigger; a sell mirrors both rules. The
                        // limit check is an else-if, so it runs only after the trigger check
                        // passes. Example: a buy with current 100 and trigger 101 passes with
                        // limit 101.5 and is rejected with limit 100.5.
                        if (info.priceType == OrderType.StopLimit.GetValue())
                        {
                            if (buySell == BuySellDirection.Buy)
                            {
                                if (triggerPrice <= currentPrice && currentPrice != 0)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName));
                                    return false;
                                }

                                else if (orderPrice < triggerPrice)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                    return false;
                                }
                            }
                            else
                            {
                                if (triggerPrice >= currentPrice && currentPrice != 0)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName));
                                    return false;
                                }
                                else if (orderPrice > triggerPrice)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                    return false;
                                }
                            }
                        }

                        // Stop-market orders have no limit price, so only the trigger's side
                        // relative to currentPrice is checked.
                        if (info.priceType == OrderType.StopMarket.GetValue())
                        {
                            if (buySell == BuySellDirection.Buy)
                            {
                                if (triggerPrice <= currentPrice && currentPrice != 0)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100163", priceName));
                                    return false;
                                }
                            }
                            else
                            {
                                if (triggerPrice >= currentPrice && currentPrice != 0)
                                {
                                    ZDExtensionMethods.ShowMessageBox(GlobalFunctions.getTxtByKey("Msg_Content_100166", priceName));
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // The exception is logged, and the return after the catch rejects the order.
                GlobalFunctions.logException(e);
            }

            return false;
        }

        public bool CheckOrderType(OrderInfo info)
        {
            try
            {
                // The quote is looked up through the GetStockInfo override; if there is no quote,
                // the order is rejected without a message. A null order throws here and is caught,
                // which also returns false.
                StockInfo stock = GetStockInfo(info.code);
                if (stock == null)
                {
                    return false;
                }

                // Support depends on jiaoyisuo, commodityNo, the price type and the validity; a
                // combination that is not supported shows message 100062.
                if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, info.priceType, info.validDate))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }
       #endregion
        /// <summary>
        /// 平仓页面的可用余额 换算成手数
        /// </summary>
        public void ReCalCanTradeVol()
        {
            try
            {
                // Each total is recalculated separately; the single-total overload catches its own
                // exceptions, so a failure on one total does not stop the loop.
                foreach (HoldInfoTotalBase item in TradeDataManager.Futures.HoldTotalList)
                {
                    ReCalCanTradeVol(item);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// 平仓页面的可用余额 换算成手数
        /// </summary>
        public void ReCalCanTradeVol(BaseLib.Bean.HoldInfoTotalBase hold)
        {
            try
            {
                if (hold == null)
                {
                    return;
                }
                // Held volume is the sum of the detail rows with the same code and direction. For
                // exchange LME only rows of the today hold type count; for other exchanges every
                // row counts.
                int totalHoldVol = TradeDataManager.Futures.HoldDetailList.Where(x =>
                    x.Code == hold.Code &&
                    x.Direction == hold.Direction &&
                    (x.ExchangeCode != "LME" || x.HoldType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY))
                  .Sum(x => x.HoldVol.Int());

                // Subtracts the remaining quantity of every pending order for this code whose
                // direction differs from the position's direction.
                int totalFilled = TradeDataManager.Futures.GuaDanDataList.Where(x => x.code == hold.Code &&
                    x.Direction != hold.Direction
                )
                 .Sum(x => x.restNumber.Int());

                // The result is clamped at zero and stored as text: 8 held with 3 pending gives
                // "5", and 8 held with 10 pending gives "0".
                hold.CanTradeVol = Math.Max(totalHoldVol - totalFilled, 0).ToString();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void ReCalCanTradeVol(string code, BuySellDirection direction)
        {
            try
            {
                // If no total matches, hold is null, and the overload returns without doing
                // anything.
                var hold = TradeDataManager.Futures.HoldTotalList.FirstOrDefault(x => x.Code == code && x.Direction == direction);
                this.ReCalCanTradeVol(hold);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void ReCalCanTradeVol(StockInfo stock)
        {
             
            try
            {
                if (stock == null)
                {
                    return;
                }

                // Recalculates every total for the contract, which covers both directions.
                foreach (var item in TradeDataManager.Futures.HoldTotalList.Where(x=>x.Code == stock.code))
                {

                    this.ReCalCanTradeVol(item);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

    }
}
