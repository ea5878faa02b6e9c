namespace CommonClassLib
{
    /// <summary>
    /// Entry type codes are one-character strings, with digits and letters sharing one code space,
    /// so compare them as strings, not as numbers.
    /// </summary>
    public class MarketTypeConst
    {
        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public MarketTypeConst()
        {

        }
        /// <summary>
        /// 0=Bid 
        /// </summary>
        public static string BID = "0";//0=Bid 
      
        public static string OFFER = "1";//1=Offer 

        public static string TRADE = "2";//2=Trade 

        public static string OPEN_PRICE = "4";//4=Open Price 

        public static string SETTEL_PRICE = "6";//6=Settle Price 

        public static string TRADING_SESSION_HIGH_PRICE = "7";//7=Trading Session High Price

        public static string TRADING_SESSION_LOW_PRICE = "8";//8=Trading Session Low Price 

        public static string TRADE_VOLIME = "B";//B=Trade Volume 

        public static string TOPEN_INTEREST = "C";//C=Open Interest 

        public static string SIMULATED_SELL = "E";//E=Simulated Sell Price 

        public static string SIMULATED_BUY = "F";//F=Simulated Buy Price 

        public static string EMPTY_BOOK = "J";//J=Empty Book 

        public static string SESSION_HIGH_BID = "N";//N=Session High Bid 

        public static string SESSION_LOW_OFFER = "O";//O=Session Low Offer 

        public static string FIXED_PRICE = "W";//W=Fixing Price 

        public static string CASH_NOTE = "X";//X=Cash Note 

        public static string OTHER = "Z";//Z=Other 

        public static string LIMIT_PRICE = "M";//M=Limit Price

        /// <summary>
        /// This is a byte, unlike the string codes above, so it cannot be compared directly against
        /// an entry type code.
        /// </summary>
        public static byte ALL = 2;

        
    }
}
