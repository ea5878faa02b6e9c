namespace IxviVel
{
    /// <summary>
    /// The market kinds the main window's key handling compares GlobalValues.currType with. currType
    /// holds the layout mode (1 classic to 8), and no mode sets it to these: their branches never run.
    /// </summary>
    public enum StockTypes
    {
        HK7180 = 101,
        StockCN,
        FuturesCN,
        NewFuturesHk,
        FuturesHk,
    }
}
