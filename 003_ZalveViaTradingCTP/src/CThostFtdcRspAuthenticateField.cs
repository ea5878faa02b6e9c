/*
 * Declares the fixed-layout reply to an authentication request. It has three ANSI text fields,
 * marshalled in order into inline buffers of 11, 16 and 11 characters, so each field holds one
 * character fewer than its buffer size.
 */
namespace ZalveVia.Trading.CTP
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspAuthenticateField
    {
        #region Fields

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("经纪公司代码")]
		public string BrokerID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户代码")]
		public string UserID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("用户端产品信息")]
		public string UserProductInfo;

        #endregion
    }
}
