using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 交易所成交
	/// </summary>
	public struct CThostFtdcExchangeTradeField
	{
		/// <summary>
		/// 交易所代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易所代码")]
		public string ExchangeID;
	
		/// <summary>
		/// 成交编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("成交编号")]
		public string TradeID;
	
		/// <summary>
		/// 买卖方向
		/// </summary>
		[Description("买卖方向")]
		public CTPDirectionType Direction;
	
		/// <summary>
		/// 报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("报单编号")]
		public string OrderSysID;
	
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
		/// 交易角色
		/// </summary>
		[Description("交易角色")]
		public CTPTradingRoleType TradingRole;
	
		/// <summary>
		/// 合约在交易所的代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约在交易所的代码")]
		public string ExchangeInstID;
	
		/// <summary>
		/// 开平标志
		/// </summary>
		[Description("开平标志")]
		public CTPOffsetFlagType OffsetFlag;
	
		/// <summary>
		/// 投机套保标志
		/// </summary>
		[Description("投机套保标志")]
		public CTPHedgeFlagType HedgeFlag;
	
		/// <summary>
		/// 价格
		/// </summary>
		[Description("价格")]
		public double Price;
	
		/// <summary>
		/// 数量
		/// </summary>
		[Description("数量")]
		public int Volume;
	
		/// <summary>
		/// 成交时期
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("成交时期")]
		public string TradeDate;
	
		/// <summary>
		/// 成交时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("成交时间")]
		public string TradeTime;
	
		/// <summary>
		/// 成交类型
		/// </summary>
		[Description("成交类型")]
		public CTPTradeType TradeType;
	
		/// <summary>
		/// 成交价来源
		/// </summary>
		[Description("成交价来源")]
		public CTPPriceSourceType PriceSource;
	
		/// <summary>
		/// 交易所交易员代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("交易所交易员代码")]
		public string TraderID;
	
		/// <summary>
		/// 本地报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("本地报单编号")]
		public string OrderLocalID;
	
		/// <summary>
		/// 结算会员编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("结算会员编号")]
		public string ClearingPartID;
	
		/// <summary>
		/// 业务单元
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("业务单元")]
		public string BusinessUnit;
	
		/// <summary>
		/// 序号
		/// </summary>
		[Description("序号")]
		public int SequenceNo;
	
		/// <summary>
		/// 成交来源
		/// </summary>
		[Description("成交来源")]
		public CTPTradeSourceType TradeSource;
	
	}
}
