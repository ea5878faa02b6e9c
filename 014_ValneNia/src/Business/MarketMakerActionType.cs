/*
 * Integer codes for market-maker actions: placing, modifying and cancelling futures and stock
 * orders, plus start, stop and failure signals.
 */
namespace ValneNia.Business
{
    public class MarketMakerActionType
    {
        /// <summary>
        /// Codes run from 1 to 13, and each value is distinct.
        /// </summary>
        public static int PlaceOrderFutureBuy = 1;   // 下期指买单
        public static int PlaceOrderFutureSale = 2;  // 下期指卖单
        public static int PlaceOrderStockBuy = 3;    // 下股票买单
        public static int PlaceOrderStockSale = 4;   // 下股票卖单
        /// <summary>
        /// Modify codes exist only for futures orders, not for stock orders.
        /// </summary>
        public static int ModifyOrderFutureBuy = 5;  // 修改期指买单
        public static int ModifyOrderFutureSale = 6; // 修改期指卖单
        public static int CancelOrderFutureBuy = 7;  // 撤期指买单
        public static int CancelOrderFutureSale = 8; // 撤期指卖单
        public static int CancelOrderStockBuy = 9;   // 撤股票买单
        public static int CancelOrderStockSale = 10; // 撤股票卖单
        public static int Start = 11;                 // 开始生成盘面
        public static int Stop = 12;                  // 停止生成盘面
        public static int Fail = 13;                  // 失败
    }
}
