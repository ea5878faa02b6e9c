namespace BaseLib
{
    /// <summary>
    /// 策略价格类型：1 差价，2 比价
    /// </summary>
    public enum PriceTypeReal
    {
        PriceTypeReal_Market = 1,
        PriceTypeReal_Board = 2,
    }

    /// <summary>
    /// 差价策略的价格明细类型（1：公式 p1 在前，2：p2 在前）
    /// </summary>
    public enum MarketPriceTypeDetailTypeReal
    {
        Buy1Sale5 = 1,
        MakeMarket = 2,
    }

    /// <summary>
    /// 比价策略的价格明细类型（3：公式 p1 在前，4：p2 在前）
    /// </summary>
    public enum BoardPriceTypeDetailTypeReal
    {
        YouSide = 3,
        DuiSide = 4,
    }
}
