/*
 * Wraps a native instrument record in a managed class and declares the sequential, ANSI-marshalled
 * structs exchanged with the native API for instruments and login requests. CTPInstrument keeps
 * the whole record it was built from and exposes three of its strings as read-only properties, and
 * only this assembly can construct one. The struct layouts must match the native ones field for
 * field, because marshalling copies by position and size, not by name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
    /// <summary>合约: an instrument the trader was told of, keyed by its ID.</summary>
    public class CTPInstrument
    {
        /// <summary>
        /// Internal, so only code in this assembly can create an instrument.
        /// </summary>
        internal CTPInstrument(CThostFtdcInstrumentField field)
        {
            nativeValue = field;
        }

        /// <summary>
        /// A public struct field rather than a property, so callers can read or overwrite the
        /// record or its members in place, and ID, Name and ExchangeID always reflect its current
        /// contents.
        /// </summary>
        public CThostFtdcInstrumentField nativeValue;
        public string ID { get { return nativeValue.InstrumentID; } }
        public string Name { get { return nativeValue.InstrumentName; } }
        public string ExchangeID { get { return nativeValue.ExchangeID; } }
    }

    /// <summary>交易所. No query of the client asks for exchanges.</summary>
    public class CTPExchange
    {
    }

    /// <summary>结算单: the settlement statement, its pieces joined.</summary>
    public class CTPSettlementInfo
    {
        public string Context { get; set; }
    }

    /// <summary>合约 (the native record)</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentField
    {
        /// <summary>
        /// A ByValTStr buffer of SizeConst 31 includes the terminating null, so at most 30
        /// characters fit, and longer text is cut off when marshalled; the same rule holds for
        /// every string field here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31), Description("合约代码")] public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("交易所代码")] public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21), Description("合约名称")] public string InstrumentName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31), Description("合约在交易所的代码")] public string ExchangeInstID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31), Description("产品代码")] public string ProductID;
        /// <summary>
        /// An enum field is marshalled as its underlying integer type, so each CTP enum's
        /// underlying type must match the native field's size, or every later field is read from
        /// the wrong offset.
        /// </summary>
        [Description("产品类型")] public CTPProductClassType ProductClass;
        [Description("交割年份")] public int DeliveryYear;
        [Description("交割月")] public int DeliveryMonth;
        [Description("市价单最大下单量")] public int MaxMarketOrderVolume;
        [Description("市价单最小下单量")] public int MinMarketOrderVolume;
        [Description("限价单最大下单量")] public int MaxLimitOrderVolume;
        [Description("限价单最小下单量")] public int MinLimitOrderVolume;
        [Description("合约数量乘数")] public int VolumeMultiple;
        [Description("最小变动价位")] public double PriceTick;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("创建日")] public string CreateDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("上市日")] public string OpenDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("到期日")] public string ExpireDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("开始交割日")] public string StartDelivDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9), Description("结束交割日")] public string EndDelivDate;
        [Description("合约生命周期状态")] public CTPInstLifePhaseType InstLifePhase;
        /// <summary>
        /// In a sequential struct a bool marshals by default as a 4-byte BOOL, so the offsets of
        /// PositionType and everything after it assume it takes 4 bytes.
        /// </summary>
        [Description("当前是否交易")] public bool IsTrading;
        [Description("持仓类型")] public CTPPositionType PositionType;
        [Description("持仓日期类型")] public CTPPositionDateType PositionDateType;
        [Description("多头保证金率")] public double LongMarginRatio;
        [Description("空头保证金率")] public double ShortMarginRatio;
    }

    /// <summary>用户登录请求</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqUserLoginField
    {
        /// <summary>
        /// A login request is filled field by field. A value longer than SizeConst minus 1
        /// characters, for example 15 for UserID or 40 for Password, is truncated when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11), Description("经纪公司代码")] public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16), Description("用户代码")] public string UserID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41), Description("密码")] public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11), Description("用户端产品信息")] public string UserProductInfo;
    }
}
