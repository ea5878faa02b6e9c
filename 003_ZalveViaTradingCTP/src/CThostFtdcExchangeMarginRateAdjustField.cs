using System.Runtime.InteropServices;
using System.ComponentModel;

///交易所保证金率调整
namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// Margin-rate adjustment record. It holds three sets of long and short rates: one for
    /// investors who follow the exchange, the exchange's own rates, and one for investors who do
    /// not follow it. Each set has a by-money ratio and a by-volume amount as separate doubles. The
    /// two are distinct values, and one is not derived from the other. All twelve doubles must stay
    /// in declared order because layout is sequential. Swapping two of them still marshals without
    /// error but silently exchanges their values.
    /// </summary>
    public struct CThostFtdcExchangeMarginRateAdjustField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
        [Description("经纪公司代码")]
		public string BrokerID;
        /// <summary>
        /// 合约代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=31)]
        [Description("合约代码")]
		public string InstrumentID;
        /// <summary>
        /// 投机套保标志
        /// </summary>
		[Description("投机套保标志")]
		public CTPHedgeFlagType HedgeFlag;
        /// <summary>
        /// 跟随交易所投资者多头保证金率
        /// </summary>
		[Description("跟随交易所投资者多头保证金率")]
		public double LongMarginRatioByMoney;
        /// <summary>
        /// 跟随交易所投资者多头保证金费
        /// </summary>
		[Description("跟随交易所投资者多头保证金费")]
		public double LongMarginRatioByVolume;
        /// <summary>
        /// 跟随交易所投资者空头保证金率
        /// </summary>
		[Description("跟随交易所投资者空头保证金率")]
		public double ShortMarginRatioByMoney;
        /// <summary>
        /// 跟随交易所投资者空头保证金费
        /// </summary>
		[Description("跟随交易所投资者空头保证金费")]
		public double ShortMarginRatioByVolume;
        /// <summary>
        /// 交易所多头保证金率
        /// </summary>
		[Description("交易所多头保证金率")]
		public double ExchLongMarginRatioByMoney;
        /// <summary>
        /// 交易所多头保证金费
        /// </summary>
		[Description("交易所多头保证金费")]
		public double ExchLongMarginRatioByVolume;
        /// <summary>
        /// 交易所空头保证金率
        /// </summary>
		[Description("交易所空头保证金率")]
		public double ExchShortMarginRatioByMoney;
        /// <summary>
        /// 交易所空头保证金费
        /// </summary>
		[Description("交易所空头保证金费")]
		public double ExchShortMarginRatioByVolume;
        /// <summary>
        /// 不跟随交易所投资者多头保证金率
        /// </summary>
		[Description("不跟随交易所投资者多头保证金率")]
		public double NoLongMarginRatioByMoney;
        /// <summary>
        /// 不跟随交易所投资者多头保证金费
        /// </summary>
		[Description("不跟随交易所投资者多头保证金费")]
		public double NoLongMarginRatioByVolume;
        /// <summary>
        /// 不跟随交易所投资者空头保证金率
        /// </summary>
		[Description("不跟随交易所投资者空头保证金率")]
		public double NoShortMarginRatioByMoney;
        /// <summary>
        /// 不跟随交易所投资者空头保证金费
        /// </summary>
		[Description("不跟随交易所投资者空头保证金费")]
		public double NoShortMarginRatioByVolume;
    }
}
