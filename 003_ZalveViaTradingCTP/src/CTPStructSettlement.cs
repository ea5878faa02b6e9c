/*
 * Declares managed mirrors of native structs for bank-futures transfer and repeal responses,
 * settlement records, sync status, super users, and instrument commission, margin and
 * trading-right rows, so the interop marshaler can copy them to and from unmanaged memory. Every
 * struct uses sequential layout with Pack = 1. Fields therefore sit back to back with no padding,
 * and declaration order is byte order. Strings are fixed ANSI buffers of SizeConst bytes, and byte
 * arrays are fixed inline arrays. Enum-typed fields take the width of their enum's underlying
 * type. No methods are declared, and the Description attributes only label fields for reflection
 * without touching the layout.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
    //响应信息
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcRspRepealField
    {
        /// <summary>
        /// The order of these fields is the memory order. With Pack = 1, moving, inserting or
        /// resizing any field shifts every later offset, so a native buffer would be read into the
        /// wrong fields.
        /// </summary>
        [Description("冲正时间间隔")]
        public int RepealTimeInterval;

        [Description("已经冲正次数")]
        public int RepealedTimes;

        /// <summary>
        /// This field is enum-typed, so its marshaled width is that of CTPBankRepealFlagType's
        /// underlying type. That enum must match the native field size, or every field after it
        /// shifts.
        /// </summary>
        [Description("银行冲正标志")]
        public CTPBankRepealFlagType BankRepealFlag;

        [Description("期商冲正标志")]
        public CTPBrokerRepealFlagType BrokerRepealFlag;

        [Description("被冲正平台流水号")]
        public int PlateRepealSerial;

        /// <summary>
        /// ByValTStr keeps one byte of SizeConst for the terminating null. This 13-byte buffer
        /// therefore holds at most 12 characters, and a longer value is cut short when marshaled to
        /// native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("被冲正银行流水号")]
        public String BankRepealSerial;

        [Description("被冲正期货流水号")]
        public int FutureRepealSerial;

        /// <summary>
        /// From here to ErrorMsg the fields repeat CThostFtdcRspTransferField with the same order
        /// and sizes. This struct is that layout with the seven repeal fields placed in front.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        [Description("业务功能码")]
        public String TradeCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行代码")]
        public String BankID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("银行分支机构代码")]
        public String BankBranchID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("期商代码")]
        public String BrokerID;
       
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("期商分支机构代码")]
        public String BrokerBranchID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日期")]
        public String TradeDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易时间")]
        public String TradeTime;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("银行流水号")]
        public String BankSerial;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易系统日期 ")]
        public String TradingDay;

        [Description("银期平台消息流水号")]
        public int PlateSerial;

        [Description("最后分片标志")]
        public CTPLastFragmentType LastFragment;

        [Description("会话号")]
        public int SessionID;

        /// <summary>
        /// The 51-byte buffer leaves room for 50 ANSI bytes plus the null. With CharSet.Ansi, text
        /// goes through the system code page, so multibyte characters fit fewer per buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("客户姓名")]
        public String CustomerName;

        [Description("证件类型")]
        public CTPIdCardType IdCardType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("证件号码")]
        public String IdentifiedCardNo;

        [Description("客户类型")]
        public CTPCustType CustType;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行帐号")]
        public String BankAccount;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行密码")]
        public String BankPassWord;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public String AccountID;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("期货密码")]
        public String Password;

        [Description("安装编号")]
        public int InstallID;

        [Description("期货公司流水号")]
        public int FutureSerial;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户标识")]
        public String UserID;

        [Description("验证客户证件号码标志")]
        public CTPYesNoIndicatorType VerifyCertNoFlag;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种代码")]
        public String CurrencyID;

        /// <summary>
        /// Pack = 1 lets this double start wherever the 4-byte CurrencyID buffer ends, with no
        /// 8-byte alignment. A native struct packed differently would disagree from here onward.
        /// </summary>
        [Description("转帐金额")]
        public double TradeAmount;
        
        [Description("期货可取金额")]
        public double FutureFetchAmount;
        
        [Description("费用支付标志")]
        public CTPFeePayFlagType FeePayFlag;

        [Description("应收客户费用")]
        public double CustFee;

        [Description("应收期货公司费用")]
        public double BrokerFee;

        /// <summary>
        /// At 129 bytes, this is the largest string buffer in the struct and holds up to 128 ANSI
        /// bytes before truncation.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("发送方给接收方的消息")]
        public String Message;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        [Description("摘要")]
        public String Digest;

        [Description("银行帐号类型")]
        public CTPBankAccType BankAccType;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        [Description("渠道标志")]
        public String DeviceID;

        /// <summary>
        /// This field uses the same CTPBankAccType enum as BankAccType, so both take the same
        /// width.
        /// </summary>
        [Description("期货单位帐号类型")]
        public CTPBankAccType BankSecuAccType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        [Description("期货公司银行编码")]
        public String BrokerIDByBank;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("期货单位帐号")]
        public String BankSecuAcc;

        [Description("银行密码标志")]
        public CTPPwdFlagType BankPwdFlag;

        [Description("期货资金密码核对标志")]
        public CTPPwdFlagType SecuPwdFlag;
       
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("交易柜员")]
        public String OperNo;

        [Description("请求编号")]
        public int RequestID;

        [Description("交易ID")]
        public int TID;

        [Description("转账交易状态")]
        public CTPTransferStatusType TransferStatus;

        [Description("错误代码")]
        public int ErrorID;

        /// <summary>
        /// The error text is marshaled as 81 raw bytes, not as a string, so no code-page conversion
        /// happens here. The reader chooses the encoding and trims at the first zero byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        [Description("错误信息")]
        public Byte[] ErrorMsg;
    }

    //响应信息
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcRspTransferField
    {
        /// <summary>
        /// This struct has the same layout as the tail of CThostFtdcRspRepealField from its
        /// TradeCode onward. The two are separate declarations, so a size change in one does not
        /// carry over to the other.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        [Description("业务功能码")]
        public String TradeCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行代码")]
        public String BankID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("银行分支机构代码")]
        public String BankBranchID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("期商代码")]
        public String BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("期商分支机构代码")]
        public String BrokerBranchID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日期")]
        public String TradeDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易时间")]
        public String TradeTime;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("银行流水号")]
        public String BankSerial;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易系统日期 ")]
        public String TradingDay;

        /// <summary>
        /// This 4-byte int sits directly after the 9-byte TradingDay. Pack = 1 keeps it at that
        /// unaligned offset instead of padding it to a 4-byte boundary.
        /// </summary>
        [Description("银期平台消息流水号")]
        public int PlateSerial;

        [Description("最后分片标志")]
        public CTPLastFragmentType LastFragment;

        [Description("会话号")]
        public int SessionID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("客户姓名")]
        public String CustomerName;

        [Description("证件类型")]
        public CTPIdCardType IdCardType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("证件号码")]
        public String IdentifiedCardNo;

        [Description("客户类型")]
        public CTPCustType CustType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行帐号")]
        public String BankAccount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行密码")]
        public String BankPassWord;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public String AccountID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("期货密码")]
        public String Password;

        [Description("安装编号")]
        public int InstallID;

        [Description("期货公司流水号")]
        public int FutureSerial;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户标识")]
        public String UserID;

        [Description("验证客户证件号码标志")]
        public CTPYesNoIndicatorType VerifyCertNoFlag;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种代码")]
        public String CurrencyID;

        [Description("转帐金额")]
        public double TradeAmount;

        [Description("期货可取金额")]
        public double FutureFetchAmount;

        [Description("费用支付标志")]
        public CTPFeePayFlagType FeePayFlag;

        [Description("应收客户费用")]
        public double CustFee;

        [Description("应收期货公司费用")]
        public double BrokerFee;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("发送方给接收方的消息")]
        public String Message;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        [Description("摘要")]
        public String Digest;

        [Description("银行帐号类型")]
        public CTPBankAccType BankAccType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        [Description("渠道标志")]
        public String DeviceID;

        [Description("期货单位帐号类型")]
        public CTPBankAccType BankSecuAccType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        [Description("期货公司银行编码")]
        public String BrokerIDByBank;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("期货单位帐号")]
        public String BankSecuAcc;

        [Description("银行密码标志")]
        public CTPPwdFlagType BankPwdFlag;

        [Description("期货资金密码核对标志")]
        public CTPPwdFlagType SecuPwdFlag;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("交易柜员")]
        public String OperNo;

        [Description("请求编号")]
        public int RequestID;

        [Description("交易ID")]
        public int TID;

        [Description("转账交易状态")]
        public CTPTransferStatusType TransferStatus;

        [Description("错误代码")]
        public int ErrorID;

        /// <summary>
        /// Like the repeal response, the error text comes back as 81 raw bytes. The caller must
        /// decode the bytes and stop at the first zero itself.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        [Description("错误信息")]
        public Byte[] ErrorMsg;
    }

    //结算信息
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSettlementInfoField
    {
        /// <summary>
        /// With Pack = 1 the struct takes 9 + 4 + 11 + 13 + 4 + 501 = 542 bytes. Default packing
        /// would pad both ints to 4-byte boundaries and change that size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public String TradingDay;

        [Description("结算编号")]
        public int SettlementID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public String BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public String InvestorID;

        [Description("序号")]
        public int SequenceNo;

        /// <summary>
        /// Each record carries its text as 501 raw bytes with no string conversion. Decoding and
        /// trimming at the first zero byte are left to the caller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 501)]
        [Description("消息正文")]
        public Byte[] Content;
    }

    //同步结算信息更新
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSettlementRefField
    {
        /// <summary>
        /// The struct is only 13 bytes under Pack = 1. TradingDay takes 9 bytes, and SettlementID
        /// follows straight after at offset 9.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public String TradingDay;

        [Description("结算编号")]
        public int SettlementID;
    }

    //指定的合约
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSpecificInstrumentField
    {
        /// <summary>
        /// As the struct's only field, this 31-byte buffer makes the whole struct 31 bytes. An
        /// instrument code keeps up to 30 characters before truncation.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public String InstrumentID;
    }

    //超级用户
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSuperUserField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public String UserID;

        /// <summary>
        /// UserName's 81 bytes allow 80 ANSI bytes, which is fewer characters for multibyte text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        [Description("用户名称")]
        public String UserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("密码")]
        public String Password;

        /// <summary>
        /// A Boolean with no MarshalAs is marshaled as a 4-byte Win32 BOOL, which makes this struct
        /// 16 + 81 + 41 + 4 = 142 bytes. Any nonzero native value reads as true.
        /// </summary>
        [Description("是否活跃")]
        public Boolean IsActive;
    }

    //超级用户功能权限
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSuperUserFunctionField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public String UserID;

        /// <summary>
        /// The width of this field comes from CTPFunctionCodeType's underlying type, and the struct
        /// ends right after it with no trailing padding.
        /// </summary>
        [Description("功能代码")]
        public CTPFunctionCodeType FunctionCode;
    }

    //数据同步状态
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSyncStatusField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public String TradingDay;

        /// <summary>
        /// This field sits right after the 9-byte TradingDay, so its offset is 9. Its width is set
        /// by CTPDataSyncStatusType.
        /// </summary>
        [Description("数据同步状态")]
        public CTPDataSyncStatusType DataSyncStatus;
    }

    //期货手续费率
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSyncingInstrumentCommissionRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public String InstrumentID;

        /// <summary>
        /// InvestorRange lies between two strings. Its enum width fixes where BrokerID starts, and
        /// so where every field after it starts.
        /// </summary>
        [Description("投资者范围")]
        public CTPInvestorRangeType InvestorRange;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public String BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public String InvestorID;

        /// <summary>
        /// The six rates are consecutive 8-byte doubles after the 13-byte InvestorID. With Pack = 1
        /// they start unaligned and together fill 48 bytes at the end of the struct.
        /// </summary>
        [Description("开仓手续费率")]
        public Double OpenRatioByMoney;

        [Description("开仓手续费")]
        public Double OpenRatioByVolume;

        [Description("平仓手续费率")]
        public Double CloseRatioByMoney;

        [Description("平仓手续费")]
        public Double CloseRatioByVolume;

        [Description("平今手续费率")]
        public Double CloseTodayRatioByMoney;

        [Description("平今手续费")]
        public Double CloseTodayRatioByVolume;
    }

    //同步期货保证金率
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSyncingInstrumentMarginRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public String InstrumentID;

        [Description("投资者范围")]
        public CTPInvestorRangeType InvestorRange;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public String BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public String InvestorID;

        /// <summary>
        /// HedgeFlag's enum width decides where the four margin doubles begin. A mismatch with the
        /// native size would misread all four.
        /// </summary>
        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        [Description("多头保证金率")]
        public Double LongMarginRatioByMoney;

        [Description("多头保证金费")]
        public Double LongMarginRatioByVolume;

        [Description("空头保证金率")]
        public Double ShortMarginRatioByMoney;

        [Description("空头保证金费")]
        public Double ShortMarginRatioByVolume;

        /// <summary>
        /// This is another default Boolean, taking 4 bytes at the end of the struct, and nonzero
        /// native values read as true.
        /// </summary>
        [Description("是否相对交易所收取")]
        public Boolean IsRelative;
    }

    //同步期货交易权限
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CThostFtdcSyncingInstrumentTradingRightField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public String InstrumentID;

        [Description("投资者范围")]
        public CTPInvestorRangeType InvestorRange;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public String BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public String InvestorID;

        /// <summary>
        /// The struct ends here. Its size is 31 + 11 + 13 bytes of strings plus the widths of its
        /// two enum fields, with no trailing padding because of Pack = 1.
        /// </summary>
        [Description("交易权限")]
        public CTPTradingRightType TradingRight;
    }
}
