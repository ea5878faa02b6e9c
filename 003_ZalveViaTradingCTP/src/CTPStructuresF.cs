/*
 * Defines plain value-type records for bank-to-futures and futures-to-bank transfers, bank balance
 * queries, transfer detail queries, transfer serial entries, user rights and customer
 * verification, all marked with MarshalAs so the interop marshaler can copy them to and from
 * native memory. None has methods; each type is only a fixed field layout. Structs default to
 * sequential layout, so declaration order, field types and SizeConst values together decide every
 * native offset and must stay matched to the native side. ByValTStr strings are inline character
 * buffers whose SizeConst counts the terminating null.
 */
using System;
using System.Runtime.InteropServices; //for Marshal classes etc
using System.ComponentModel;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 银期转账银行转期货请求
    /// </summary>
    public struct CThostFtdcTransferBankToFutureReqField
    {

        /// <summary>
        /// Thirteen slots include the terminator, so at most 12 characters survive; a longer
        /// managed string is truncated when marshaled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("期货资金账户")]
        public string FutureAccount;
        /// <summary>
        /// Sits between two strings, so its native width comes from the enum's underlying type;
        /// changing that type moves every later field's offset.
        /// </summary>
        [Description("密码标志")]
        public CTPFuturePwdFlagType FuturePwdFlag;
        /// <summary>
        /// Seventeen slots hold up to 16 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("密码")]
        public string FutureAccPwd;
        /// <summary>
        /// Plain 8-byte double; the struct does no range or sign check, so a zero or negative
        /// amount reaches native code unchanged.
        /// </summary>
        [Description("转账金额")]
        public double TradeAmt;
        /// <summary>
        /// Also an 8-byte double, laid directly after TradeAmt; swapping the two would silently
        /// exchange amount and fee on the native side.
        /// </summary>
        [Description("客户手续费")]
        public double CustFee;
        /// <summary>
        /// Four slots fit exactly a three-letter code such as RMB, USD or HKD plus the terminator;
        /// a fourth letter would be cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种：RMB-人民币 USD-美圆 HKD-港元")]
        public string CurrencyCode;
    }
    #region 银期转账结构体
    /// <summary>
    /// 银期转账银行转期货响应
    /// </summary>
    public struct CThostFtdcTransferBankToFutureRspField
    {

        /// 响应代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("响应代码")]
        public String RetCode;
        /// 响应信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("响应信息")]
        public String RetInfo;
        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("资金账户")]
        public String FutureAccount;
        /// 转帐金额
        [Description("转帐金额")]
        public double TradeAmt;
        /// 应收客户手续费
        [Description("应收客户手续费")]
        public double CustFee;
        /// 币种
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种")]
        public String CurrencyCode;
    }
    /// <summary>
    /// 银期转账期货发起转银行请求
    /// </summary>
    public struct CThostFtdcTransferFutureToBankReqField
    {

        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("期货资金账户")]
        public String FutureAccount;
        /// 密码标志
        [Description("密码标志")]
        public CTPFuturePwdFlagType FuturePwdFlag;
        /// 密码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("密码")]
        public String FutureAccPwd;
        /// 转账金额
        [Description("转账金额")]
        public double TradeAmt;
        /// 客户手续费
        [Description("客户手续费")]
        public double CustFee;
        /// 币种：RMB-人民币 USD-美圆 HKD-港元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种：RMB-人民币 USD-美圆 HKD-港元")]
        public String CurrencyCode;
    }
    /// <summary>
    /// 银期转账期货发起转银行响应
    /// </summary>
    public struct CThostFtdcTransferFutureToBankRspField
    {

        /// 响应代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("响应代码")]
        public String RetCode;
        /// 响应信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("响应信息")]
        public String RetInfo;
        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("资金账户")]
        public String FutureAccount;
        /// 转帐金额
        [Description("转帐金额")]
        public double TradeAmt;
        /// 应收客户手续费
        [Description("应收客户手续费")]
        public double CustFee;
        /// 币种
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种")]
        public String CurrencyCode;
    }

    /// <summary>
    /// 银期转账查询余额请求
    /// </summary>
    public struct CThostFtdcTransferQryBankReqField
    {

        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("期货资金账户")]
        public String FutureAccount;
        /// 密码标志
        [Description("密码标志")]
        public CTPFuturePwdFlagType FuturePwdFlag;
        /// 密码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("密码")]
        public String FutureAccPwd;
        /// 币种：RMB-人民币 USD-美圆 HKD-港元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种：RMB-人民币 USD-美圆 HKD-港元")]
        public String CurrencyCode;
    }

    /// <summary>
    /// 银期转账查询余额响应
    /// </summary>
    public struct CThostFtdcTransferQryBankRspField
    {

        /// 响应代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("响应代码")]
        public String RetCode;
        /// 响应信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("响应信息")]
        public String RetInfo;
        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("资金账户")]
        public String FutureAccount;
        /// 银行余额
        [Description("银行余额")]
        public double TradeAmt;
        /// 银行可用余额
        [Description("银行可用余额")]
        public double UseAmt;
        /// 银行可取余额
        [Description("银行可取余额")]
        public double FetchAmt;
        /// 币种
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种")]
        public String CurrencyCode;
    }

    /// <summary>
    /// 银期转账查询交易明细
    /// </summary>
    public struct CThostFtdcTransferQryDetailReqField
    {

        /// 资金账户
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("期货资金账户")]
        public String FutureAccount;
    }

    /// <summary>
    /// 银期转账流水明细
    /// </summary>
    public struct CThostFtdcTransferSerialField
    {

        /// <summary>
        /// First field of the serial record; inserting or reordering fields anywhere above a field
        /// shifts its native offset and corrupts the values read back.
        /// </summary>
        [Description("平台流水号")]
        public int PlateSerial;
        /// <summary>
        /// Nine slots give room for eight characters of date text plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易发起方日期")]
        public String TradeDate;
        /// <summary>
        /// Same 9-slot size as TradeDate but a separate value, so the two can differ.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日期")]
        public String TradingDay;
        /// <summary>
        /// Nine slots, so at most eight characters of time text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易时间")]
        public String TradeTime;
        /// <summary>
        /// Seven slots hold up to six characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        [Description("交易代码")]
        public String TradeCode;
        /// <summary>
        /// Four-byte integer, unlike the string serials around it.
        /// </summary>
        [Description("会话编号")]
        public int SessionID;
        /// <summary>
        /// Four slots, so a bank code of at most three characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行编码")]
        public String BankID;
        /// <summary>
        /// Five slots hold up to four characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("银行分支机构编码")]
        public String BankBranchID;
        /// <summary>
        /// Enum width follows its underlying type, which sets the offset of BankAccount.
        /// </summary>
        [Description("银行帐号类型")]
        public CTPBankAccType BankAccType;
        /// <summary>
        /// Forty-one slots allow a 40-character account; BankNewAccount uses the same size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行帐号")]
        public String BankAccount;
        /// <summary>
        /// The bank serial is text of up to 12 characters, while PlateSerial and FutureSerial are
        /// integers.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("银行流水号")]
        public String BankSerial;
        /// <summary>
        /// Eleven slots, so up to 10 characters, the same size BrokerID has in the user-rights
        /// structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("期货公司编码")]
        public String BrokerID;
        /// <summary>
        /// Thirty-one slots hold up to 30 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("期商分支机构代码")]
        public String BrokerBranchID;
        /// <summary>
        /// Enum field; its underlying type decides how many bytes it occupies.
        /// </summary>
        [Description("期货公司帐号类型")]
        public CTPFutureAccType FutureAccType;
        /// <summary>
        /// Thirteen slots, matching the FutureAccount buffers in the request structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public String AccountID;
        /// <summary>
        /// Same 13-slot size as AccountID, but a separate value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public String InvestorID;
        /// <summary>
        /// Integer serial, kept apart from the integer PlateSerial and the string BankSerial.
        /// </summary>
        [Description("期货公司流水号")]
        public int FutureSerial;
        /// <summary>
        /// Enum field placed before the 51-slot card number.
        /// </summary>
        [Description("证件类型")]
        public CTPIdCardType IdCardType;
        /// <summary>
        /// Fifty-one slots, the same size used for IdentifiedCardNo in the verification structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("证件号码")]
        public String IdentifiedCardNo;
        /// <summary>
        /// Same 4-slot size as CurrencyCode elsewhere, though the field name differs here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种代码")]
        public String CurrencyID;
        /// <summary>
        /// Eight-byte double; the fee fields follow it in a fixed order.
        /// </summary>
        [Description("交易金额")]
        public double TradeAmount;
        /// <summary>
        /// Fee charged to the customer, separate from BrokerFee below.
        /// </summary>
        [Description("应收客户费用")]
        public double CustFee;
        /// <summary>
        /// Last double before the availability flag.
        /// </summary>
        [Description("应收期货公司费用")]
        public double BrokerFee;

        /// <summary>
        /// Enum field; its width decides where OperatorCode starts.
        /// </summary>
        [Description("有效标志")]
        public CTPAvailabilityFlagType AvailabilityFlag;
        /// <summary>
        /// Seventeen slots hold up to 16 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("操作员")]
        public String OperatorCode;
        /// <summary>
        /// Same 41-slot size as BankAccount, so any value that fits one fits the other.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("新银行帐号")]
        public String BankNewAccount;
        /// <summary>
        /// Numeric error code that goes with ErrorMsg.
        /// </summary>
        [Description("错误代码")]
        public int ErrorID;
        /// <summary>
        /// Marshaled as 81 raw bytes rather than a string, so turning it into text, choosing an
        /// encoding and stopping at the first zero byte are left to whoever reads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        [Description("错误信息")]
        public byte[] ErrorMsg;
    }
    #endregion

    /// <summary>
    /// 用户权限
    /// </summary>
   public struct CThostFtdcUserRightField {
    
     ///经纪公司代码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] 
	 [Description("经纪公司代码")]
	public String BrokerID;
    ///用户代码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] 
	 [Description("用户代码")]
	public String UserID;
    ///客户权限类型
	    [Description("客户权限类型")]
	public CTPUserRightType UserRightType;
    ///是否禁止
	    [Description("是否禁止")]
	public Boolean IsForbidden;

    };

    //用户权限分配
  public  struct CThostFtdcUserRightsAssignField {
    
     ///应用单元代码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] 
	 [Description("应用单元代码")]
	public String BrokerID;
    ///用户代码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] 
	 [Description("用户代码")]
	public String UserID;
    ///交易中心代码
	 [Description("交易中心代码")]
	public int DRIdentityID;
  }

    // 客户信息校验
 public  struct CThostFtdcVerifyCustInfoField {
    
     ///客户姓名
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)] 
	 [Description("客户姓名")]
	public String CustomerName;
    ///证件类型
	    [Description("证件类型")]
	public CTPIdCardType IdCardType;
    ///证件号码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)] 
	 [Description("证件号码")]
	public String IdentifiedCardNo;
    ///客户类型
	    [Description("客户类型")]
	public CTPCustType CustType;
  }

 //期货密码和客户信息
 public  struct CThostFtdcVerifyFuturePasswordAndCustInfoField
 {
     ///客户姓名
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
     [Description("客户姓名")]
     public String CustomerName;
     ///证件类型
     [Description("证件类型")]
     public CTPIdCardType IdCardType;
     ///证件号码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
     [Description("证件号码")]
     public String IdentifiedCardNo;
     ///客户类型
     [Description("客户类型")]
     public CTPCustType CustType;
     ///投资者帐号
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
     [Description("投资者帐号")]
     public String AccountID;
     ///期货密码
     [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
     [Description("期货密码")]
     public String Password;

 }




}
