/*
 * Declares a fixed-layout value type for a bank-to-futures transfer request, which is marshalled
 * field by field, in declaration order, to and from unmanaged memory. Text fields become fixed
 * inline ANSI buffers, while numbers and enums are copied by value. Each field's Description
 * attribute carries a readable label that System.ComponentModel can retrieve at run time. The
 * struct has no methods; callers fill or read its fields directly.
 */
namespace ZalveVia.Trading.CTP
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    /// <summary>
    /// Sequential layout with no Pack setting places each field after the previous one with default
    /// alignment padding, so reordering, adding or resizing any field shifts every later offset and
    /// breaks the match with the unmanaged structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcReqTransferField
    {
        #region Fields

        /// <summary>
        /// ByValTStr with SizeConst N reserves N characters inline and keeps one for the
        /// terminating null, so TradeCode carries at most 6 characters; a longer string is
        /// truncated when marshalled.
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

		/// <summary>
		/// SizeConst 9 leaves room for 8 characters plus the terminator; TradeTime and TradingDay
		/// use the same size.
		/// </summary>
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

		[Description("银期平台消息流水号")]
		public Int32 PlateSerial;

		/// <summary>
		/// Enum fields are copied as their enum's underlying integer type, so changing that type in
		/// the enum declaration also moves every offset after this field.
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

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("银行密码")]
		public string BankPassWord;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("投资者帐号")]
		public string AccountID;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("期货密码")]
		public string Password;

		[Description("安装编号")]
		public Int32 InstallID;

		[Description("期货公司流水号")]
		public Int32 FutureSerial;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户标识")]
		public string UserID;

		[Description("验证客户证件号码标志")]
		public CTPYesNoIndicatorType VerifyCertNoFlag;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		[Description("币种代码")]
		public string CurrencyID;

		/// <summary>
		/// The amounts are 8-byte doubles, and the marshaller does not scale or convert them;
		/// default alignment may insert padding before the first one.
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
		/// Message has the largest buffer in the struct at 129, so up to 128 characters survive
		/// marshalling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
		[Description("发送方给接收方的消息")]
		public string Message;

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

		/// <summary>
		/// TransferStatus is the last field, so it sets where the marshalled size of the struct
		/// ends; Marshal.SizeOf on this type has to equal the unmanaged size for pointer-based
		/// copies to read the right bytes.
		/// </summary>
		[Description("转账交易状态")]
		public CTPTransferStatusType TransferStatus;

        #endregion
    }
}
