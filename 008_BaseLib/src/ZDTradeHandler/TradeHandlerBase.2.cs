using System;
using CommonClassLib;

namespace BaseLib.ZDTradeHandler
{
    public partial class TradeHandlerManager
    {
        public TradeHandlerManager()
        {
        }

    }

    /// <summary>
    /// Base for order checks. The checks added to OrderCheckHandle run in the order they were
    /// subscribed.
    /// </summary>
    public abstract partial class TradeHandlerBase
    {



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
