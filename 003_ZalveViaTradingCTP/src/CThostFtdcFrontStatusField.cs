using System.ComponentModel;

namespace ZalveVia.Trading.CTP
{
	/// <summary>
	/// 前置连接状态
	/// </summary>
	public struct CThostFtdcFrontStatusField
	{
		/// <summary>
		/// 前置编号
		/// </summary>
		[Description("前置编号")]
		public int FrontID;
	
		/// <summary>
		/// 上次报告日期
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("上次报告日期")]
		public string LastReportDate;
	
		/// <summary>
		/// 上次报告时间
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("上次报告时间")]
		public string LastReportTime;
	
		/// <summary>
		/// 是否活跃
		/// </summary>
		[Description("是否活跃")]
		public bool IsActive;
	
	}
}
