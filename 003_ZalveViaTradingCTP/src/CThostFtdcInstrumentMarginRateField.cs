using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 合约保证金率
	/// </summary>
	public struct CThostFtdcInstrumentMarginRateField
	{
		/// <summary>
		/// 合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约代码")]
		public string InstrumentID;
	
		/// <summary>
		/// 投资者范围
		/// </summary>
		[Description("投资者范围")]
		public CTPInvestorRangeType InvestorRange;
	
		/// <summary>
		/// 经纪公司代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("经纪公司代码")]
		public string BrokerID;
	
		/// <summary>
		/// 投资者代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("投资者代码")]
		public string InvestorID;
	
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
	
		/// <summary>
		/// 是否相对交易所收取
		/// </summary>
		[Description("是否相对交易所收取")]
		public bool IsRelative;
	
	}
}
