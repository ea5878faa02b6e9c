namespace StockCNLib
{
    /// <summary>
    /// A股交易初始化
    /// </summary>
    public static class StockInit
    {
    }
}
