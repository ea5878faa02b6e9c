/*
 * Describes one exchange as a fixed-layout record for native marshaling, where field order and
 * each SizeConst set the byte layout, so reordering or resizing fields shifts the native data.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

///交易所
namespace ZalveVia.Trading.CTP
{
    public struct CThostFtdcExchangeField
    {
        /// <summary>
        /// 交易所代码
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
        [Description("交易所代码")]
		public string ExchangeID;
        /// <summary>
        /// 交易所名称
        /// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=31)]
        [Description("交易所名称")]
		public string ExchangeName;
        /// <summary>
        /// 交易所属性
        /// </summary>
		[Description("交易所属性")]
		public CTPExchangePropertyType ExchangeProperty;
    }
}
