/*
 * Market click arguments that add the clicked price level item to the stock and group id of
 * MarketChangedEventArgs.
 */
using BaseLib.Bean;

namespace BaseLib
{
    public class ZDMarketLevelClickEventArgs : MarketChangedEventArgs
    {
        public ZDMarketLevelClickEventArgs(MarketPriceLevelInfo item,StockInfo value,int groupId) :base(value,groupId)
        {
            this.LevelItem = item;
        }

        public MarketPriceLevelInfo LevelItem { get; set; }
    }
}
