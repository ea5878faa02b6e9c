/*
 * Carries an exchange's error report for an order action as a sequentially laid-out struct for
 * native marshaling, pairing the order and action identifiers with an error code and message.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

///交易所撤单操作错误
namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// Each ByValTStr string holds at most SizeConst minus one characters plus a terminating null,
    /// so OrderSysID fits 20, while ErrorMsg stays an 81-byte raw array, leaving text decoding to
    /// the reader.
    /// </summary>
    public struct CThostFtdcExchangeOrderActionErrorField
    {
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
