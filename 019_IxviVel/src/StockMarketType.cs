namespace IxviVel
{
    /// <summary>
    /// The search windows' tab types, as getSearchTabType numbers them and the market lists'
    /// ExistedStockTypeByTab read them (1 HK, 2 foreign futures, 3 A-shares, 4 domestic futures,
    /// 5 US, 6 strategy, 7 spot gold, 8 Korean stocks of the HK/US list, 9 foreign futures on NY-INE;
    /// 0 the whole HK/US list).
    /// </summary>
    public enum StockMarketType
    {
        StockHA = 0,
        StockHK = 1,
        FuturesAll = 2,
        StockCN = 3,
        FuturesCN = 4,
        StockAM = 5,
        Strategy = 6,
        SpotGold = 7,
        StockHAConstituent = 8,
        FuturesMain = 9,
    }
}
