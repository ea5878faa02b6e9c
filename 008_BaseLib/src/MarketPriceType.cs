namespace BaseLib
{
    /// <summary>
    /// 报价判断类型
    /// </summary>
    public enum MarketPriceType
    {
        /// <summary>
        /// 最新
        /// </summary>
        LatestPrice = 2,
        /// <summary>
        /// 买一
        /// </summary>
        BuyPrice = 4,
        /// <summary>
        /// 卖一
        /// </summary>
        SalePrice = 8,
        /// <summary>
        /// 涨跌停
        /// </summary>
        OldTradePrice = 16,
        /// <summary>
        /// 昨收
        /// </summary>
        OldClose = MarketPriceType.OldTradePrice,
    }
}
