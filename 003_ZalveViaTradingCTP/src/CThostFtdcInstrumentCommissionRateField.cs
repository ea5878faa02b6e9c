using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 合约手续费率
	/// </summary>
	public struct CThostFtdcInstrumentCommissionRateField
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
		/// 开仓手续费率
		/// </summary>
		[Description("开仓手续费率")]
		public double OpenRatioByMoney;
	
		/// <summary>
		/// 开仓手续费
		/// </summary>
		[Description("开仓手续费")]
		public double OpenRatioByVolume;
	
		/// <summary>
		/// 平仓手续费率
		/// </summary>
		[Description("平仓手续费率")]
		public double CloseRatioByMoney;
	
		/// <summary>
		/// 平仓手续费
		/// </summary>
		[Description("平仓手续费")]
		public double CloseRatioByVolume;
	
		/// <summary>
		/// 平今手续费率
		/// </summary>
		[Description("平今手续费率")]
		public double CloseTodayRatioByMoney;
	
		/// <summary>
		/// 平今手续费
		/// </summary>
		[Description("平今手续费")]
		public double CloseTodayRatioByVolume;
	
	}
}
