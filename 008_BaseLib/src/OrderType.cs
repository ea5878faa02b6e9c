namespace BaseLib
{
    /// <summary>
    /// 请求挂单类型
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 限价
        /// </summary>
        Limit = 1,
        /// <summary>
        /// 市价
        /// </summary>
        Market = 2,
        /// <summary>
        /// 止损限价
        /// </summary>
        StopLimit = 3,
        /// <summary>
        /// 止损市价
        /// </summary>
        StopMarket = 4,
        //以下只有港股才有
        /// <summary>
        /// 竞价限价
        /// </summary>
        AuctionLimit = 5,
        /// <summary>
        /// 竞价
        /// </summary>
        Auction = 6,
        /// <summary>
        /// 增强限价
        /// </summary>
        EnhancedLimit = 7,
        /// <summary>
        /// 黑池
        /// </summary>
        SpecialLimit = 8
    }
}
