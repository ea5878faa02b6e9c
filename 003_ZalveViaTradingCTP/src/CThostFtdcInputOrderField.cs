using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 输入报单
	/// </summary>
	public struct CThostFtdcInputOrderField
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
		/// 合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约代码")]
		public string InstrumentID;
	
		/// <summary>
		/// 报单引用
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("报单引用")]
		public string OrderRef;
	
		/// <summary>
		/// 用户代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户代码")]
		public string UserID;
	
		/// <summary>
		/// 报单价格条件
		/// </summary>
		[Description("报单价格条件")]
		public CTPOrderPriceType OrderPriceType;
	
		/// <summary>
		/// 买卖方向
		/// </summary>
		[Description("买卖方向")]
		public CTPDirectionType Direction;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志")]
		public CTPOffsetFlagType OffsetFlag;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志2")]
		public CTPOffsetFlagType OffsetFlag2;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志3")]
		public CTPOffsetFlagType OffsetFlag3;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志4")]
		public CTPOffsetFlagType OffsetFlag4;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志5")]
		public CTPOffsetFlagType OffsetFlag5;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志")]
		public CTPHedgeFlagType HedgeFlag;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志2")]
		public CTPHedgeFlagType HedgeFlag2;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志3")]
		public CTPHedgeFlagType HedgeFlag3;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志4")]
		public CTPHedgeFlagType HedgeFlag4;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志5")]
		public CTPHedgeFlagType HedgeFlag5;
	
		/// <summary>
		/// 价格
		/// </summary>
		[Description("价格")]
		public double LimitPrice;
	
		/// <summary>
		/// 数量
		/// </summary>
		[Description("数量")]
		public int VolumeTotalOriginal;
	
		/// <summary>
		/// 有效期类型
		/// </summary>
		[Description("有效期类型")]
		public CTPTimeConditionType TimeCondition;
	
		/// <summary>
		/// GTD日期
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("GTD日期")]
		public string GTDDate;
	
		/// <summary>
		/// 成交量类型
		/// </summary>
		[Description("成交量类型")]
		public CTPVolumeConditionType VolumeCondition;
	
		/// <summary>
		/// 最小成交量
		/// </summary>
		[Description("最小成交量")]
		public int MinVolume;
	
		/// <summary>
		/// 触发条件
		/// </summary>
		[Description("触发条件")]
		public CTPContingentConditionType ContingentCondition;
	
		/// <summary>
		/// 止损价
		/// </summary>
		[Description("止损价")]
		public double StopPrice;
	
		/// <summary>
		/// 强平原因
		/// </summary>
		[Description("强平原因")]
		public CTPForceCloseReasonType ForceCloseReason;
	
		/// <summary>
		/// 自动挂起标志
		/// </summary>
		[Description("自动挂起标志")]
		public bool IsAutoSuspend;
	
		/// <summary>
		/// 业务单元
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("业务单元")]
		public string BusinessUnit;
	
		/// <summary>
		/// 请求编号
		/// </summary>
		[Description("请求编号")]
		public int RequestID;
	
		/// <summary>
		/// 用户强评标志
		/// </summary>
		[Description("用户强评标志")]
		public bool UserForceClose;
	
		/// <summary>
		/// 互换单标志
		/// </summary>
		[Description("互换单标志")]
		public bool IsSwapOrder;
	
	}
}
