/*
 * Collects string codes for K-line periods, data source locations, interval units, message
 * prefixes and markers, daylight saving states, window sizes and the current-price line flag. The
 * groups reuse the same values, so "1" is TICK, FILE_LOC_FILE, INETERVAL_SECOND, DST_SUMMER,
 * WIN_MIN or SHOW_HPRICE depending on context. A value alone doesn't tell which group it came
 * from.
 */
namespace CommonClassLib
{
    /// <summary>
    /// 默认K线时间周期
    /// </summary>
    public class MarketConst
    {
        /// <summary>
        /// Period codes run from 1 to 16 with no gaps, and the ANY_ entries have codes of their own
        /// apart from the fixed MIN and DAY periods.
        /// </summary>
        public static string TICK = "1";
        public static string TIME = "2";
        public static string SEC30 = "3";
        public static string MIN01 = "4";
        public static string MIN03 = "5";
        public static string MIN05 = "6";
        public static string MIN15 = "7";
        public static string MIN30 = "8";
        public static string MIN60 = "9";
        public static string DAY = "10";
        public static string WEEK = "11";
        public static string MONTH = "12";
        public static string YEAR = "13";
        public static string ANY_SECONDS = "14";
        public static string ANY_MINUTES = "15";
        public static string ANY_DAYS = "16";

        /**
        	 * 从文件读取数据到内存
        	 */
        public static string FILE_LOC_FILE = "1";
        /**
         * 从网络读取数据到内存，再写入文件
         */
        public static string FILE_LOC_MESSAGE = "2";
        /**
         * 从内存读取数据
         */
        public static string FILE_LOC_MARKET = "3";

        /**
         * 时间周期数目单位
         * 如 1秒钟，3分钟，6月，2年等
         */
        public static string INETERVAL_SECOND = "1";
        /// <summary>
        /// Unit codes run 1 to 6 from second to year, a numbering separate from the period codes,
        /// so MIN01 "4" and INETERVAL_WEEK "4" mean different things.
        /// </summary>
        public static string INETERVAL_MINUTE = "2";
        public static string INETERVAL_DAY = "3";
        public static string INETERVAL_WEEK = "4";
        public static string INETERVAL_MONTH = "5";
        public static string INETERVAL_YEAR = "6";
        public static string SEND_MESSAGE_TT = "TT:";
        public static string SEND_MESSAGE_TO = "TO:";
        public static string TRADE_DAY = "MD";
        public static string COMPRESS = "-C";

        /// <summary>
        /// DST_NONE is "0" while summer and winter are "1" and "2"; DST_INFO is a separate
        /// two-letter marker, not a state value.
        /// </summary>
        public static string DST_SUMMER = "1";
        public static string DST_WINTER = "2";
        public static string DST_NONE = "0";
        public static string DST_INFO = "SW";

        public static string TRADE_TIME_INFO = "CS";
        /// <summary>
        /// WIN_MAX is "3" and WIN_MIN is "1"; no value "2" is defined here.
        /// </summary>
        public static string WIN_MAX = "3";
        public static string WIN_MIN = "1";
        //'1',显示现价线，'0'隐藏现价线
        public static string SHOW_HPRICE = "1";
        public static string UNSHOW_HPRICE = "0";

        public static string MAIN_CONTRACT_INFO = "MainC";


        
    }




}
