namespace BaseLib.DraraVio
{
    public class ZDEnumCls
    {
        /// <summary>
        /// Values are not contiguous. STOCK_HK to STOCK_AM take 1 to 3 implicitly, and 4, 7 and 10
        /// to 16 are unassigned.
        /// </summary>
        public enum DefaultOrderType
        {
            FUTURE = 0,
            STOCK_HK,
            STOCK_CN,
            STOCK_AM,
            FUTURE_CN = 5,
            SPOTGOLD = 6,
            STOCK_KR = 8,
            FUTURE_INE = 9,
            STOCK_SGQ = 17,
            STOCK_ASX = 18,
        }


        /// <summary>市场的选种类型</summary>
        public enum MarketType
        {
            /// <summary>
            /// Values jump from 5 to 12.
            /// </summary>
            MarketSelf = 0,
            /// <summary>港股期货</summary>
            Futures = 1,
            /// <summary>港股</summary>
            StockHA = 2,
            /// <summary>国内期货</summary>
            FuturesCN = 3,
            /// <summary>贵金属现货</summary>
            Spot = 4,
            /// <summary>期权窝轮</summary>
            Option = 5,
            /// <summary>牛熊证</summary>
            WarrantNXZ = 12,

        }
        public enum NewsType
        {
            Now = 0,// 最近 
            Rum = 1,// 热门 
            TA = 2,// 技术分析 
            IPO = 3,// IPO 
            Rcmd = 4,// 我的关注 
            NewStock = 5// 新闻
        }
        /// <summary>
        /// 下单的方式：
        /// 0－委托单(一般委托单、指定价盘前盘后交易单、竞价/竞价限价单、特别限价单)、 
        /// 1－一般委托单、 
        /// 2－定价止损单、 
        /// 3－IOC (立即成交, 成交的数量可以少于设定的总数量)
        /// 4－冰山单 
        /// 5－条件单
        /// </summary>
        public enum OrderMode
        {
            /// <summary>
            /// Numbers match the summary list: All is 0 through Conditions 5.
            /// </summary>
            All = 0,//"委托单",
            Normal,//"一般委托单",
            StopLoss,//"定价止损单",
            IOC,//"IOC",
            Ice,//"冰山单",
            /// <summary>
            ///条件单
            /// </summary>
            Conditions
        }
        public enum SearchType
        {
            /// <summary>
            /// Query codes start at 201, not 0.
            /// </summary>
            Weituo = 201,
            Guadan = 202,
            Filled = 203,
            Hold = 204,
            Account = 205,
            // Kinds the program names that no search window has a tab for: the windows pass them over.
            cancelOrder = 206,
            ConditionOrder = 207,
            FutureCancelSearch = 208,
            FutureFilledHistory = 209,
            MoneyFlowSearch = 210,
            RiskSearch = 211,
            已撤委托 = 212,
            可买可卖 = 213,
            股东交易代码 = 214,
            查行权 = 215
        }
        /// <summary>
        /// 交易市场类型
        /// </summary>
        public enum StockType
        {
            /// <summary>
            /// Numbers differ from DefaultOrderType for the same names, e.g. FUTURE is 2 here and 0
            /// there, and SPOTGOLD is 7 here and 6 there. Casting between the two enums therefore
            /// maps to different members.
            /// </summary>
            NONE = 0,
            STOCK_HK = 1,
            FUTURE = 2,
            FUTURE_CN = 4,
            STOCK_AM = 5,
            SPOTGOLD = 7,
            STOCK_KR = 8,
            FUTURE_INE = 9,
            FUTURE_DETAIL = 10,
            FUTURE_TIAOQI = 11,
            FUTURE_CN_DETAIL = 12,
            FUTURE_STOPLOSS = 13,
            FUTURE_CON = 14,
            STOCK_CN = 15,
            FUTURE_OPTION = 16, // 期权
            STOCK_SGQ = 17,
            STOCK_ASX = 18,
            STOCK = 19,
            STOCK_DETAIL = 20,
            ///<summary>
            ///沪港通_港股_HK
            /// </summary>
            STOCK_ChinaSHK = 21,
            ///<summary>
            ///深港通_港股_HK
            /// </summary>
            STOCK_ChinaSZK = 22,
        }
        /// <summary>
        /// 交易种类
        /// </summary>
        public enum TradeKind
        {
            /// <summary>
            /// Implicit values 0 to 5 in declaration order.
            /// </summary>
            FutureOut = 0,
            Futures = FutureOut,
            StockOut,
            StockCN,
            StockAM,
            FutureIn,
            Spot,
            /// <summary>no trade: a form that only watches quotes (FenneLio.FormAlarmSet)</summary>
            Paper
        }
    }
}
