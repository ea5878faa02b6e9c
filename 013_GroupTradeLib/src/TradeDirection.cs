namespace GroupTradeLib
{
    /// <summary>
    /// 买卖方向
    /// </summary>
    public enum TradeDirection
    {
        /// <summary>
        /// 买入
        /// </summary>
        Buy = 0,
        /// <summary>
        /// 卖出
        /// </summary>
        Sell = 1,
    }
}
