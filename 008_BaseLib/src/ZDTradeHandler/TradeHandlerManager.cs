using BaseLib.Bean;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;

namespace BaseLib.ZDTradeHandler
{
    /// <summary>
    /// Shared handlers, one per market, created when this class is first used.
    /// </summary>
    public partial class TradeHandlerManager
    {
        // 期货
        public static TradeHandlerFutures Futures = new TradeHandlerFutures();
        // 美股
        public static TradeHandlerStockNASD StockNASD = new TradeHandlerStockNASD();
    }
}
