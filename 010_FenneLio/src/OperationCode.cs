/*
 * Gives the chart's message codes local names, each bound at compile time to an InfoType constant.
 */
using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// 分时图发出的消息代码: 下单交给主窗口 (港股、A股、外盘期货、内盘期货各一码, 与 FormPicTicks 相同),
    /// 行情更新与昨收到达交给本窗口的 SendInfoToFrom
    /// </summary>
    public static class OperationCode
    {
        /// <summary>
        /// C# copies const values into callers when they compile, so a change in InfoType reaches
        /// users only after they are recompiled.
        /// </summary>
        public const int OrderDetailSHK = InfoType.TradeStockHK_Send_OrderInfo;
        public const int OrderDetailCN = InfoType.TradeStockCN_Send_OrderInfo;
        public const int OrderDetailFU = InfoType.TradeFutures_Send_OrderInfo;
        public const int OrderDetailFuInner = InfoType.TradeFuturesInner_Send_OrderInfo;
        public const int UpdateMarketInfo = InfoType.Pic_Mess_Type_Tick_Action;
        public const int RemoveBtn_UpdateTopPrice = InfoType.Item_Mess_PreClosePrice;
    }
}
