/*
 * Declares a request record that is marshalled field by field to native memory. Sequential layout
 * with ANSI strings makes the marshaller write each member in declaration order: strings as
 * fixed-size inline character arrays, and Int32 values as 4-byte integers. Moving, adding or
 * resizing a member shifts every later offset, so the order and the SizeConst values must stay as
 * the native side expects.
 */
namespace ZalveVia.Trading.CTP
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    /// <summary>
    /// 查询账户信息请求: the bank balance query sent through the futures side. It holds the
    /// fields of CThostFtdcRspQueryAccountField up to TID, without the two amounts of the reply.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqQueryAccountField
    {
        #region Fields

        /// <summary>
        /// Each SizeConst counts the terminating null, so TradeCode carries at most 6 single-byte
        /// characters; the marshaller truncates longer text rather than failing.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
		[Description("业务功能码")]
		public string TradeCode;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		[Description("银行代码")]
		public string BankID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
		[Description("银行分支机构代码")]
		public string BankBranchID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("期商代码")]
		public string BrokerID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("期商分支机构代码")]
		public string BrokerBranchID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易日期")]
		public string TradeDate;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易时间")]
		public string TradeTime;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("银行流水号")]
		public string BankSerial;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易系统日期 ")]
		public string TradingDay;

		/// <summary>
		/// The nine strings before this field take 7+4+5+11+31+9+9+13+9 = 98 bytes, so default
		/// packing places this 4-byte integer at offset 100, after 2 bytes of padding.
		/// </summary>
		[Description("银期平台消息流水号")]
		public Int32 PlateSerial;

		/// <summary>
		/// An enum member is marshalled as its underlying type, so the width of this slot is
		/// whatever CTPLastFragmentType is declared as, and that width must match the native field.
		/// </summary>
		[Description("最后分片标志")]
		public CTPLastFragmentType LastFragment;

		[Description("会话号")]
		public Int32 SessionID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
		[Description("客户姓名")]
		public string CustomerName;

		[Description("证件类型")]
		public CTPIdCardType IdCardType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
		[Description("证件号码")]
		public string IdentifiedCardNo;

		[Description("客户类型")]
		public CTPCustType CustType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("银行帐号")]
		public string BankAccount;

		/// <summary>
		/// Both this and Password travel in the struct as plain text, each capped at 40 characters
		/// plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("银行密码")]
		public string BankPassWord;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("投资者帐号")]
		public string AccountID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("期货密码")]
		public string Password;

		[Description("期货公司流水号")]
		public Int32 FutureSerial;

		[Description("安装编号")]
		public Int32 InstallID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户标识")]
		public string UserID;

		[Description("验证客户证件号码标志")]
		public CTPYesNoIndicatorType VerifyCertNoFlag;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		[Description("币种代码")]
		public string CurrencyID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
		[Description("摘要")]
		public string Digest;

		[Description("银行帐号类型")]
		public CTPBankAccType BankAccType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
		[Description("渠道标志")]
		public string DeviceID;

		[Description("期货单位帐号类型")]
		public CTPBankAccType BankSecuAccType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		[Description("期货公司银行编码")]
		public string BrokerIDByBank;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("期货单位帐号")]
		public string BankSecuAcc;

		[Description("银行密码标志")]
		public CTPPwdFlagType BankPwdFlag;

		[Description("期货资金密码核对标志")]
		public CTPPwdFlagType SecuPwdFlag;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
		[Description("交易柜员")]
		public string OperNo;

		[Description("请求编号")]
		public Int32 RequestID;

		[Description("交易ID")]
		public Int32 TID;

        #endregion
    }
}
