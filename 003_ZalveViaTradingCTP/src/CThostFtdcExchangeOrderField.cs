using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 交易所报单
	/// </summary>
	public struct CThostFtdcExchangeOrderField
	{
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
		/// 本地报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("本地报单编号")]
		public string OrderLocalID;
	
		/// <summary>
		/// 交易所代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易所代码")]
		public string ExchangeID;
	
		/// <summary>
		/// 会员代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("会员代码")]
		public string ParticipantID;
	
		/// <summary>
		/// 客户代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("客户代码")]
		public string ClientID;
	
		/// <summary>
		/// 合约在交易所的代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约在交易所的代码")]
		public string ExchangeInstID;
	
		/// <summary>
		/// 交易所交易员代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("交易所交易员代码")]
		public string TraderID;
	
		/// <summary>
		/// 安装编号
		/// </summary>
		[Description("安装编号")]
		public int InstallID;
	
		/// <summary>
		/// 报单提交状态
		/// </summary>
		[Description("报单提交状态")]
		public CTPOrderSubmitStatusType OrderSubmitStatus;
	
		/// <summary>
		/// 报单提示序号
		/// </summary>
		[Description("报单提示序号")]
		public int NotifySequence;
	
		/// <summary>
		/// 交易日
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易日")]
		public string TradingDay;
	
		/// <summary>
		/// 结算编号
		/// </summary>
		[Description("结算编号")]
		public int SettlementID;
	
		/// <summary>
		/// 报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("报单编号")]
		public string OrderSysID;
	
		/// <summary>
		/// 报单来源
		/// </summary>
		[Description("报单来源")]
		public CTPOrderSourceType OrderSource;
	
		/// <summary>
		/// 报单状态
		/// </summary>
		[Description("报单状态")]
		public CTPOrderStatusType OrderStatus;
	
		/// <summary>
		/// 报单类型
		/// </summary>
		[Description("报单类型")]
		public CTPOrderType OrderType;
	
		/// <summary>
		/// 今成交数量
		/// </summary>
		[Description("今成交数量")]
		public int VolumeTraded;
	
		/// <summary>
		/// 剩余数量
		/// </summary>
		[Description("剩余数量")]
		public int VolumeTotal;
	
		/// <summary>
		/// 报单日期
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("报单日期")]
		public string InsertDate;
	
		/// <summary>
		/// 委托时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("委托时间")]
		public string InsertTime;
	
		/// <summary>
		/// 激活时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("激活时间")]
		public string ActiveTime;
	
		/// <summary>
		/// 挂起时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("挂起时间")]
		public string SuspendTime;
	
		/// <summary>
		/// 最后修改时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("最后修改时间")]
		public string UpdateTime;
	
		/// <summary>
		/// 撤销时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("撤销时间")]
		public string CancelTime;
	
		/// <summary>
		/// 最后修改交易所交易员代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("最后修改交易所交易员代码")]
		public string ActiveTraderID;
	
		/// <summary>
		/// 结算会员编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("结算会员编号")]
		public string ClearingPartID;
	
		/// <summary>
		/// 序号
		/// </summary>
		[Description("序号")]
		public int SequenceNo;
	
	}
}
