namespace BaseLib
{
    /// <summary>
    /// 行情列表窗体的窗体编号（与各窗体的 FORM_KEY 相同）
    /// </summary>
    public static class MarketFormKey
    {
        /// <summary>
        /// 外盘期货行情列表（FormFuturesList）
        /// </summary>
        public const int FuturesList = 2000;
        /// <summary>
        /// 港股行情列表（FormStockHAList）
        /// </summary>
        public const int StockHKList = 2022;
        public const int FormMarketFuturesOut = FuturesList;
        public const int FormMarketStockHk = StockHKList;
        /// <summary>
        /// 内盘期货行情列表（FormFuturesCNList）
        /// </summary>
        public const int FormMarketFuturesInner = 2012;
    }
}
