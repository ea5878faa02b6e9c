/*
 * Holds string action codes in three numbered groups: 0xx for the hangqing views, 1xx for trade
 * and 2xx for search. They are static fields, not const, so any code can reassign them at run
 * time.
 */
namespace BaseLib
{
    public partial class ActionCodeInfo
    {
        public static string hangqing_Stock = "001";
        public static string hangqing_Futures = "002";
        public static string hangqing_FuturesInner = "003";
        public static string hangqing_Spot = "004";
        public static string hangqing_StockCN = "005";
        public static string hangqing_SelfMarket = "006";
        public static string hangqing_PicKLine = "007";
        public static string hangqing_PicMinute = "008";
        public static string hangqing_PicTick = "009";

        /// <summary>
        /// Trade codes follow the hangqing market order: 101 Stock to 105 StockCN match 001 to 005,
        /// and 106 is Strategy.
        /// </summary>
        public static string trade_Stock = "101";
        public static string trade_Futures = "102";
        public static string trade_FuturesInner = "103";
        public static string trade_Spot = "104";
        public static string trade_StockCN = "105";
        public static string trade_Strategy = "106";

        public static string search_Order = "201";
        public static string search_GuaDan = "202";
        public static string search_Fill = "203";
        public static string search_Hold = "204";
        public static string search_Account = "205";


    }
}
