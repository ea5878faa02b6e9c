/*
 * Plain data holder pairing a row's quote object with its name, previous close and currency text.
 */
namespace BaseLib
{
    /// <summary>
    /// 行情显示行：backInfo 为其合约行情
    /// </summary>
    public class MarketInfoDisplay
    {
        public StockInfo backInfo;
        public string name;
        public string oldClose;
        public string currencyName;
    }
}
