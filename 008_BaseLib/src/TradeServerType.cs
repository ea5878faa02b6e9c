namespace BaseLib
{
    /// <summary>
    /// 交易服务器类型（编号与登录用户类型代码一致：0 外盘期货，1 港股，2 A股，4 内盘期货，5 现货）
    /// </summary>
    public enum TradeServerType
    {
        OutFutures = 0,
        StockHK = 1,
        StockCN = 2,
        StockAM = 3,
        InnerFutures = 4,
        SpotGold = 5,
        StockKR = 6,
        StockSG = 7,
        StockASX = 8,
    }
}
