namespace BaseLib
{
    /// <summary>
    /// 服务器 类型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// 前台
        /// </summary>
        FrontServer = 0,

        /// <summary>
        /// 股票行情
        /// </summary>
        MarketServerStock = 1,

        /// <summary>
        /// 期货行情
        /// </summary>
        MarketServerFutures = 2,

        /// <summary>
        /// 期权行情
        /// </summary>
        MarketServerOption = 3,

        /// <summary>
        /// 股票历史行情
        /// </summary>
        HistoryServerStock = 4,

        /// <summary>
        /// 期货历史行情
        /// </summary>
        HistoryServerFutures = 5,

        /// <summary>
        /// 推送消息服务器
        /// </summary>
        MessageServer = 6,

        /// <summary>
        /// 结算服务器
        /// </summary>
        BalanceServer = 7,
    }
}
