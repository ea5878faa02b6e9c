using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// Carries an order insert that was rejected, with ErrorID and ErrorMsg appended after the
    /// request fields. Layout is sequential by default, so declaration order and sizes must match
    /// the native record exactly. CombOffsetFlag and CombHedgeFlag are 5-byte arrays holding one
    /// flag per byte, unlike the named per-slot enum fields in the conditional-order record. Arrays
    /// supplied when marshaling to native memory need at least 5 bytes for these flags and 81 bytes
    /// for ErrorMsg. The bool fields use the default bool marshaling, a 4-byte value rather than
    /// one byte. Changing their type to byte would shift every field after them. ByValTStr sizes
    /// include the terminator, so InstrumentID at 31 holds 30 characters and GTDDate at 9 holds 8.
    /// </summary>
    public struct CThostFtdcErrOrderField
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
        /// 合约代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=31)]
        [Description("合约代码")]
		public string InstrumentID;
        /// <summary>
        /// 报单引用
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
        [Description("报单引用")]
		public string OrderRef;
        /// <summary>
        /// 用户代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=16)]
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
        /// 组合开平标志
        /// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]
        [Description("组合开平标志")]
		public byte[] CombOffsetFlag;
        /// <summary>
        /// 组合投机套保标志
        /// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]
        [Description("组合投机套保标志")]
		public byte[] CombHedgeFlag;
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
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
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
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=21)]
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
        /// <summary>
        /// 互换单标志
        /// </summary>
		[Description("互换单标志")]
		public bool IsSwapOrder;
    }
}
