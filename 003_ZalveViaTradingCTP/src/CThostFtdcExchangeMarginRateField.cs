using System.Runtime.InteropServices;
using System.ComponentModel;

///交易所保证金率
namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// Exchange margin rate for one instrument and hedge flag. Long and short sides each carry a
    /// by-money ratio and a separate by-volume amount. The four doubles must keep their declared
    /// order, since sequential layout gives no error when two are swapped.
    /// </summary>
    public struct CThostFtdcExchangeMarginRateField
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
        /// 多头保证金率
        /// </summary>
		[Description("多头保证金率")]
		public double LongMarginRatioByMoney;
        /// <summary>
        /// 多头保证金费
        /// </summary>
		[Description("多头保证金费")]
		public double LongMarginRatioByVolume;
        /// <summary>
        /// 空头保证金率
        /// </summary>
		[Description("空头保证金率")]
		public double ShortMarginRatioByMoney;
        /// <summary>
        /// 空头保证金费
        /// </summary>
		[Description("空头保证金费")]
		public double ShortMarginRatioByVolume;
    }
}
