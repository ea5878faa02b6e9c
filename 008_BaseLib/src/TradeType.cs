using System.ComponentModel;

namespace BaseLib
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum TradeType
    {
        /// <summary>
        /// None is the empty set. The other single values are distinct powers of two, so they
        /// combine with | and are tested with &amp;. For example, FuturesOut = Futures |
        /// FuturesCNOut = 2 | 4096 = 4098, and Stock joins the seven stock markets into 61184 but
        /// leaves out FuturesCNOut. All covers only Futures, FuturesInner and Spot (14), not
        /// stocks. Enum.HasFlag(None) is true for any value. The Description strings are separate
        /// codes that differ from the numeric values: for example, Futures is 2 but is described as
        /// "0".
        /// </summary>
        None = 0,

        /// <summary>
        /// 外盘期货
        /// </summary>
        [Description("0")]
        [TradeTypeConfig(TradeType.Futures, "ZD_Futures_DEFAULT", "Common_MarketType_FuturesOut")]
        Futures = 2,

        /// <summary>
        /// 内盘期货
        /// </summary>        
        [Description("4")]
        [TradeTypeConfig(TradeType.FuturesInner, "ZD_FuturesCN_DEFAULT")]
        FuturesInner = 4,

        /// <summary>
        /// 现货外汇
        /// </summary>
        [Description("5")]
        Spot = 8,

        /// <summary>
        /// 策略
        /// </summary>
        Strategy = 16,

        /// <summary>
        /// 港股
        /// </summary>
        [Description("1")]
        StockHA = 32,

        /// <summary>
        /// 沪深港通
        /// </summary>        
        [Description("2")]
        StockCN = 64,

        /// <summary>
        /// 做市
        /// </summary>
        Maker = 128,

        /// <summary>
        /// 港股
        /// </summary>        
        [TradeTypeConfig(TradeType.StockHK, "HKEX")]
        StockHK = 256,

        /// <summary>
        /// 美股
        /// </summary>        
        [TradeTypeConfig(TradeType.StockAM, "NASD")]
        StockAM = 512,

        /// <summary>
        /// 韩股
        /// </summary>
        [TradeTypeConfig(TradeType.StockKR, "KRX", "Common_MarketType_KRX")]
        StockKR = 1024,

        /// <summary>
        /// 新加坡股票
        /// </summary>
        [TradeTypeConfig(TradeType.StockSGQ, "SGXQ", "Common_MarketType_SGQ")]
        StockSGQ = 2048,

        /// <summary>
        /// 行情外盘期货
        /// </summary>
        [TradeTypeConfig(TradeType.FuturesCNOut, "ZD_FuturesCNOut_DEFAULT", "Common_MarketType_FuturesOut")]
        FuturesCNOut = 4096,

        /// <summary>
        /// 澳洲
        /// </summary>
        [TradeTypeConfig(TradeType.StockASX, "ASX")]
        StockASX = 8192,

        /// <summary>
        /// 上海
        /// </summary>
        [TradeTypeConfig(TradeType.StockChinaSH, "XSSC")]
        StockChinaSH = 0x4000,

        /// <summary>
        /// 深圳
        /// </summary>
        [TradeTypeConfig(TradeType.StockChinaSZ, "XSEC")]
        StockChinaSZ = 0x8000,

        // Kinds the trading windows test for (options, warehouse receipts, group trading, IB); no
        // market the client loads is marked with them yet, so those branches wait for one. The
        // windows compare a contract's market with the options market's text (its config).
        [TradeTypeConfig(TradeType.Option, "ZD_Option_DEFAULT")]
        Option = 0x10000,

        Warehouse = 0x20000,

        GroupTrade = 0x40000,

        IB = 0x80000,

        /// <summary>
        /// 股票
        /// </summary>
        [TradeTypeConfig(TradeType.Stock, "ZD_Stock_DEFAULT", "MenuOption_OverView_StockHA")]
        Stock = StockHK | StockAM | StockKR | StockSGQ | StockASX | StockChinaSH | StockChinaSZ,

        /// <summary>
        /// 外盘期货
        /// </summary>        
        [TradeTypeConfig(TradeType.FuturesOut, "ZD_FuturesOut_DEFAULT", "Common_MarketType_FuturesOut")]
        FuturesOut = Futures | FuturesCNOut,

        /// <summary>options on futures and on stocks (FenneLio.FormSelectContract's product types 2 and 4)</summary>
        FuturesOption = 0x100000,
        StockOption = 0x200000,

        /// <summary>
        /// A股自贸
        /// </summary>
        StockChinaK = StockChinaSH | StockChinaSZ,

        /// <summary>
        /// 所有交易类型
        /// </summary>
        All= Futures|FuturesInner|Spot,

        /// <summary>
        /// 主体
        /// </summary>
        [TradeTypeConfig(TradeType.Default, "ZD_Default_DEFAULT")]
        Default=Stock|Futures|FuturesInner|Spot,

        /// <summary>
        /// 综合账户：外盘期货与股票
        /// </summary>
        TELNORIO = Futures | Stock,

        /// <summary>
        /// 未设置
        /// </summary>
        Null = None,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = -1,
    }
}
