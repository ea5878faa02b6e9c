/*
 * Declares the fixed-layout error reply: a 4-byte error code followed by an 81-byte message
 * buffer.
 */
namespace ZalveVia.Trading.CTP
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
	
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspInfoField
    {
        #region Fields

        [Description("错误代码")]
        public Int32 ErrorID;

		/// <summary>
		/// ByValArray copies the 81 bytes unchanged, unlike the ByValTStr fields, so readers must
		/// pick the text encoding and stop at the first null themselves.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
		[Description("错误信息")]
		public byte[] ErrorMsg;

        #endregion
    }
}
