using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 交易所报单插入失败
	/// </summary>
	public struct CThostFtdcExchangeOrderInsertErrorField
	{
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
		/// 本地报单编号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("本地报单编号")]
		public string OrderLocalID;
	
		/// <summary>
		/// 错误代码
		/// </summary>
		[Description("错误代码")]
		public int ErrorID;
	
		/// <summary>
		/// 错误信息
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 81)]
		[Description("错误信息")]
		public byte[] ErrorMsg;
	
	}
}
