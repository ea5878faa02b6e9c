using System;
using CommonClassLib;
using Framework.Extensions;

namespace BaseLib.ZDTradeHandler
{
    public class TradeHandlerManager
    {
        public TradeHandlerManager()
        {
        }

        public static TradeHandlerBase Futures = new TradeHandlerFutures();
    }

    /// <summary>
    /// Base for order checks. The checks added to OrderCheckHandle run in the order they were
    /// subscribed.
    /// </summary>
    public abstract class TradeHandlerBase
    {
        public Func<OrderInfo, bool> OrderCheckHandle;

        /// <summary>
        /// 检查触发价格
        /// </summary>
        public abstract bool CheckTriggerPrice(OrderInfo info);

        public abstract StockInfo GetStockInfo(string code);
        public bool Check(OrderInfo info)
        {
            try
            {
                // With no checks registered, every order passes.
                if (OrderCheckHandle == null)
                {
                    return true;
                }


                // Each delegate is called on its own because invoking a multicast Func returns
                // only the last result. The loop stops at the first false, so later checks and
                // their message boxes never run.
                var dels = OrderCheckHandle.GetInvocationList();
                bool bResult = true;
                foreach (Func<OrderInfo, bool> del in dels)
                {
                    bResult = del(info);
                    if (!bResult)
                    {
                        break;
                    }
                }
                return bResult;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Picks a reference price and its display label. Last price comes first. If that is zero,
        /// a buy takes the sale price and a sell takes the buy price. If still zero, the other side
        /// is tried, then oldTradePrice. The result can still be zero.
        /// </summary>
        public static void SetPriceNameByDirectAndStockInfo(StockInfo stockInfo, BuySellDirection buySale,
                                                            ref decimal marketPrice, ref string priceName2)
        {
            priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1", null);
            marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
            if (marketPrice == Decimal.Zero)
            {
                if (buySale == BuySellDirection.Buy)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3", null);
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                }
                else
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2", null);
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                }

                if (marketPrice == Decimal.Zero)
                {
                    //没有对手价取对手价
                    if (buySale == BuySellDirection.Buy)
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2", null);
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                    }
                    else
                    {
                        priceName2 = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3", null);
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                    }
                }
                if (marketPrice == Decimal.Zero)
                {
                    priceName2 = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice", null);
                    marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                }
            }
        }
    }
}
