namespace BaseLib
{
    /// <summary>
    /// 行情列表用到的交易所、品种类型代码
    /// </summary>
    public static class CLSFUtility
    {
        /// <summary>
        /// 上海黄金交易所
        /// </summary>
        public const string exchange_SGE = "SGE";
        /// <summary>
        /// 板块没有下级时的分组名
        /// </summary>
        public const string exchange_NOSUB = "NOSUB";
        /// <summary>
        /// 商品（期货）合约的 FCommodityType
        /// </summary>
        public const string commodityType_GOODS = StockInfo.TRADE_HEYUE_TYPE_QIHUO;
        /// <summary>
        /// 港股品种类型：股票、指数，与行情列表筛选用的 StockInfo 代码相同
        /// </summary>
        public const string securitiesType_XG = StockInfo.TRADE_HEYUE_TYPE_XG;
        public const string securitiesType_ZS = StockInfo.TRADE_HEYUE_TYPE_ZS;
    }
}
