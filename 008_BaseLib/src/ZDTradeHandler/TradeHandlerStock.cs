/*
 * Handles stock orders: every trigger price is accepted, and quotes are read through
 * getStockInfoStockHK.
 */
using CommonClassLib;

namespace BaseLib.ZDTradeHandler
{
    public class TradeHandlerStock : TradeHandlerBase
    {
        public override bool CheckTriggerPrice(OrderInfo info)
        {
            return true;
        }

        public override StockInfo GetStockInfo(string code)
        {
            return GlobalFunctions.getStockInfoStockHK(code);
        }
    }
}
