using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 行情推送序列
	/// </summary>
	public struct CThostFtdcExchangeSequenceField
	{
		/// <summary>
		/// 交易所代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易所代码")]
		public string ExchangeID;
	
		/// <summary>
		/// 序号
		/// </summary>
		[Description("序号")]
		public int SequenceNo;
	
		/// <summary>
		/// 合约交易状态
		/// </summary>
		[Description("合约交易状态")]
		public CTPInstrumentStatusType MarketStatus;
	
	}
}
