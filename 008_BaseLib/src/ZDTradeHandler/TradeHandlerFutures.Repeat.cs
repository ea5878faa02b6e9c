/*
 * Validates futures orders before they are submitted. The constructor subscribes two checks to the
 * inherited OrderCheckHandle: the order-type check first, then the trigger-price check. Each check
 * looks up the contract and, when it rejects an order, shows a localized message box or writes a
 * log entry and returns false. Any exception is logged and also yields false. Stop orders have
 * their trigger price checked against the contract's minimum tick and the current quotes. Other
 * order types pass once the tick size is non-zero.
 */
using CommonClassLib;
using Framework.Extensions;
using System;

using System.Windows.Forms;

namespace BaseLib.ZDTradeHandler
{
    public class TradeHandlerFutures : TradeHandlerBase
    {
        public TradeHandlerFutures()
        {
            this.OrderCheckHandle += CheckOrderType;
            this.OrderCheckHandle += CheckTriggerPrice;
        }

        /// <summary>
        /// Resolves the contract from the futures table. CheckOrderType calls this virtual method,
        /// so a null result here makes it reject the order.
        /// </summary>
        public override StockInfo GetStockInfo(string code)
        {
            return GlobalFunctions.GetStockInfo(code, TradeType.Futures);
        }

        public override bool CheckTriggerPrice(OrderInfo info)
        {
            try
            {
                if (info == null)
                {
                    return false;
                }
                // This uses the futures-specific lookup directly. If it returns null, the member
                // access on the next lines throws, and the catch block returns false.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                decimal orderPrice = info.orderPrice.Decimal();
                decimal triggerPrice = 0;
                //检查是否是市价
                decimal marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                // The reference price starts as the current price with the trigger-method-1 label.
                // SetPriceNameByDirectAndStockInfo may replace both, depending on direction. They
                // feed the tick lookup and the ten-times warning.
                string priceName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1", null);
                var direction = (BuySellDirection)info.buySale.Int();
                SetPriceNameByDirectAndStockInfo(stockInfo, direction, ref marketPrice, ref priceName);
                // A zero tick would make the modulo check below throw, so it is rejected first
                // with a log entry. This rejects every order type, not only stop orders.
                decimal minPriceChange = GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true).Decimal();
                if (minPriceChange == Decimal.Zero)
                {
                    GlobalFunctions.logOperation("合约最小跳点为0，无法验证价格！code=" + stockInfo.code);
                    return false;
                }

                // With no trigger price, stop-limit and stop-market orders are rejected and every
                // other type passes.
                if (info.triggerPrice.IsNull())
                {
                    if ((info.priceType == OrderType.StopLimit.GetValue() || info.priceType == OrderType.StopMarket.GetValue()))
                    {
                        "Msg_Content_100170".ShowMessageBoxKey();
                        return false;
                    }
                }
                else
                {
                    // A trigger price supplied on a non-stop order is ignored, and the order
                    // passes.
                    if ((info.priceType == OrderType.StopLimit.GetValue() || info.priceType == OrderType.StopMarket.GetValue()))
                    {
                        if (!decimal.TryParse(info.triggerPrice, out triggerPrice))
                        {
                            "Msg_Content_100165".ShowMessageBoxKey();
                            return false;
                        }
                        // The trigger must be an exact multiple of the tick. For example, with a
                        // tick of 0.25, a trigger of 100.50 gives 0 and passes, while 100.30
                        // leaves 0.05 and is rejected.
                        if (triggerPrice % minPriceChange != (decimal)0)   //触发价格必须是行情价格最小跳点的整数倍.
                        {
                            GlobalFunctions.logOperation("触发价格必须是行情价格最小跳点的整数倍.触发价格=" + triggerPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice +
                                ";合约跳点=" + stockInfo.minPriceChange);
                            "Msg_Content_100164".ShowMessageBoxKey();
                            return false;
                        }
                        // Because the contract came from the futures table, this usually does not
                        // fire. A non-positive trigger is rejected only for contracts whose
                        // TradeType is not Futures and whose productType is neither S nor D.
                        if ((stockInfo.TradeType != CommonClassLib.TradeType.Futures && stockInfo.productType != "S" && stockInfo.productType != "D" && triggerPrice <= (decimal)0)) //证券&指数&期权
                        {
                            "Msg_Content_100162".ShowMessageBoxKey();
                            return false;
                        }

                        decimal lastPrice = 0;
                        //检查是否是市价
                        lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.currPrice));
                        string priceName2 = GlobalFunctions.getTxtByKey(
                            "Common_comboBox_common_order_default_orderPrice_1", null);

                        // With no last price, a buy compares against the sale price field and a
                        // sell against the buy price field. If that value is also zero, the
                        // comparisons below are skipped.
                        if (lastPrice == Decimal.Zero)
                        {
                            if (direction == BuySellDirection.Buy)
                            {
                                priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3", null);
                                lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                            }
                            else
                            {
                                priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2", null);
                                lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                            }
                        }

                        // A trigger whose magnitude is at least ten times the reference price asks
                        // for OK/Cancel. For example, a market price of 50 and a trigger of 500
                        // prompts; Cancel rejects the order and OK continues. There is no prompt
                        // when the reference price is zero.
                        if (Math.Abs(triggerPrice) >= Math.Abs(marketPrice) * 10 && marketPrice != Decimal.Zero)
                        {
                            if (!GlobalFunctions.getTxtByKey("Msg_Content_100168", new string[] { priceName }).ShowMessageBoxOKCancel())
                            {
                                return false;
                            }
                        }

                        // For a stop-limit buy, the trigger must be above the last price and the
                        // limit price must not be below the trigger. For example, with last 100
                        // and trigger 101, a limit of 100.5 is rejected and a limit of 102 passes.
                        if (info.priceType == OrderType.StopLimit.GetValue())
                        {
                            if ((direction == BuySellDirection.Buy))
                            {
                                if (triggerPrice <= lastPrice && lastPrice != Decimal.Zero)
                                {
                                    GlobalFunctions.getTxtByKey("Msg_Content_100163", new string[] { priceName2 }).ShowMessageBox();
                                    return false;
                                }
                                else
                                {
                                    if (orderPrice < (triggerPrice))
                                    {
                                        GlobalFunctions.getTxtByKey("Msg_Content_100173", null).ShowMessageBox();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // For a stop-limit sell, the mirror rule applies: the trigger must
                                // be below the last price and the limit price must not exceed the
                                // trigger.
                                if (triggerPrice >= lastPrice && lastPrice != Decimal.Zero)
                                {
                                    GlobalFunctions.getTxtByKey("Msg_Content_100166", new string[] { priceName2 }).ShowMessageBox();
                                    return false;
                                }
                                else
                                {
                                    if (orderPrice > (triggerPrice))
                                    {
                                        GlobalFunctions.getTxtByKey("Msg_Content_100176", null).ShowMessageBox();
                                        return false;
                                    }
                                }
                            }

                        }
                        else if (info.priceType == OrderType.StopMarket.GetValue())
                        {
                            // Stop-market orders have no limit price, so only the rule relating
                            // the trigger to the last price applies.
                            if (direction == BuySellDirection.Buy)
                            {
                                if (triggerPrice <= lastPrice && lastPrice != Decimal.Zero)
                                {
                                    GlobalFunctions.getTxtByKey("Msg_Content_100163", new string[] { priceName2 }).ShowMessageBox();
                                    return false;
                                }

                            }
                            else
                            {
                                if (triggerPrice >= lastPrice && lastPrice != Decimal.Zero)
                                {
                                    GlobalFunctions.getTxtByKey("Msg_Content_100166", new string[] { priceName2 }).ShowMessageBox();
                                    return false;
                                }

                            }
                        }
                    }
                }
                // Reached by stop orders that passed every rule and by non-stop orders.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Only the exception path falls through to here.
            return false;
        }

        #region 委托类型校验

        /// <summary>
        /// Asks GlobalFunctions whether the contract's exchange and commodity support the order's
        /// price type together with its validity. An unknown contract is rejected without any
        /// message. An unsupported combination shows a message box directly through
        /// MessageBox.Show.
        /// </summary>
        public bool CheckOrderType(OrderInfo info)
        {
            try
            {
                var stockInfo = GetStockInfo(info.code);
                if (stockInfo == null)
                {
                    return false;
                }
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, info.priceType, info.validDate))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion
    }
}
