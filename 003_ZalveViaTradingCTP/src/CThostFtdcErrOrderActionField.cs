using System.Runtime.InteropServices;
using System.ComponentModel;

///错误报单操作的报单要素
namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// Carries a cancel or modify request that was rejected, together with the error that rejected
    /// it. The struct has no StructLayout attribute, so the C# default of sequential layout
    /// applies. Fields are marshaled in the order they are declared, and that order and each size
    /// must match the native record field for field. Adding, removing or reordering a member shifts
    /// every later offset and corrupts the data read back from the native side. A ByValTStr
    /// SizeConst counts the terminating null, so BrokerID at 11 holds at most 10 characters. Longer
    /// text is cut at that limit when sent. StatusMsg and ErrorMsg are raw 81-byte arrays and are
    /// not converted to strings, so callers must decode the text themselves. When marshaling to
    /// native memory, each of those arrays must hold at least SizeConst bytes. ErrorID is the field
    /// to check when telling failures apart; the message bytes are only for display. The
    /// Description attributes carry the display labels and do not affect marshaling.
    /// </summary>
    public struct CThostFtdcErrOrderActionField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
        [Description("经纪公司代码")]
		public string BrokerID;
        /// <summary>
        /// 投资者代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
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
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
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
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
        [Description("交易所代码")]
		public string ExchangeID;
        /// <summary>
        /// 报单编号
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=21)]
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
        /// 操作日期
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
        [Description("操作日期")]
		public string ActionDate;
        /// <summary>
        /// 操作时间
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
        [Description("操作时间")]
		public string ActionTime;
        /// <summary>
        /// 交易所交易员代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=21)]
        [Description("交易所交易员代码")]
		public string TraderID;
        /// <summary>
        /// 安装编号
        /// </summary>
		[Description("安装编号")]
		public int InstallID;
        /// <summary>
        /// 本地报单编号
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
        [Description("本地报单编号")]
		public string OrderLocalID;
        /// <summary>
        /// 操作本地编号
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
        [Description("操作本地编号")]
		public string ActionLocalID;
        /// <summary>
        /// 会员代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
        [Description("会员代码")]
		public string ParticipantID;
        /// <summary>
        /// 客户代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
        [Description("客户代码")]
		public string ClientID;
        /// <summary>
        /// 业务单元
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=21)]
        [Description("业务单元")]
		public string BusinessUnit;
        /// <summary>
        /// 报单操作状态
        /// </summary>
		[Description("报单操作状态")]
		public CTPOrderActionStatusType OrderActionStatus;
        /// <summary>
        /// 用户代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=16)]
        [Description("用户代码")]
		public string UserID;
        /// <summary>
        /// 状态信息
        /// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=81)]
        [Description("状态信息")]
		public byte[] StatusMsg;
        /// <summary>
        /// 合约代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=31)]
        [Description("合约代码")]
		public string InstrumentID;
        /// <summary>
        /// 错误代码
        /// </summary>
		[Description("错误代码")]
		public int ErrorID;
        /// <summary>
        /// 错误信息
        /// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=81)]
        [Description("错误信息")]
		public byte[] ErrorMsg;
    }
}
