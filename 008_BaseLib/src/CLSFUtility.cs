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
        public const string commodityType_GOODS = "F";
        /// <summary>
        /// 港股品种类型：股票、指数（代码里没有别处给出的值，取名字里的代码）
        /// </summary>
        public const string securitiesType_XG = "XG";
        public const string securitiesType_ZS = "ZS";
    }
}
