using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 输入报单操作
	/// </summary>
	public struct CThostFtdcInputOrderActionField
	{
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
		/// 报单操作引用
		/// </summary>
		[Description("报单操作引用")]
		public int OrderActionRef;
	
		/// <summary>
		/// 报单引用
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("报单引用")]
		public string OrderRef;
	
		/// <summary>
		/// 请求编号
		/// </summary>
		[Description("请求编号")]
		public int RequestID;
	
		/// <summary>
		/// 前置编号
		/// </summary>
		[Description("前置编号")]
		public int FrontID;
	
		/// <summary>
		/// 会话编号
		/// </summary>
		[Description("会话编号")]
		public int SessionID;
	
		/// <summary>
		/// 交易所代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易所代码")]
		public string ExchangeID;
	
		/// <summary>
		/// 报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("报单编号")]
		public string OrderSysID;
	
		/// <summary>
		/// 操作标志
		/// </summary>
		[Description("操作标志")]
		public CTPActionFlagType ActionFlag;
	
		/// <summary>
		/// 价格
		/// </summary>
		[Description("价格")]
		public double LimitPrice;
	
		/// <summary>
		/// 数量变化
		/// </summary>
		[Description("数量变化")]
		public int VolumeChange;
	
		/// <summary>
		/// 用户代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户代码")]
		public string UserID;
	
		/// <summary>
		/// 合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约代码")]
		public string InstrumentID;
	
	}
}
