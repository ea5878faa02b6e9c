using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZalveVia.Trading.CTP
{
	#region CThostFtdcCancelAccountField
	/// <summary>
	/// The layout is sequential by default, so field order and each SizeConst must match the native
	/// record byte for byte. Reordering, inserting or resizing a field shifts every later offset
	/// and garbles the marshaled data without raising any error. Each ByValTStr size includes the
	/// terminating null, so SizeConst = 41 holds at most 40 characters. A longer value is truncated
	/// when marshaled. No CharSet is set, so strings go out as ANSI bytes. Non-ASCII text such as
	/// CustomerName or Address can use more than one byte per character and reach the limit sooner.
	/// ErrorMsg is a raw 81-byte array rather than a string. Callers must decode it themselves and
	/// stop at the first zero byte, and on the way back it must be exactly 81 bytes long or
	/// marshaling fails. The enum fields take the size of each enum's underlying type, so changing
	/// that type also moves every later offset.
	/// </summary>
	public  struct CThostFtdcCancelAccountField
	{
		/// <summary>
		/// 业务功能码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
		[Description("业务功能码")]
		public string TradeCode;
		/// <summary>
		/// 银行代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		[Description("银行代码")]
		public string BankID;
		/// <summary>
		/// 银行分支机构代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
		[Description("银行分支机构代码")]
		public string BankBranchID;
		/// <summary>
		/// 期商代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("期商代码")]
		public string BrokerID;
		/// <summary>
		/// 期商分支机构代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("期商分支机构代码")]
		public string BrokerBranchID;
		/// <summary>
		/// 交易日期
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易日期")]
		public string TradeDate;
		/// <summary>
		/// 交易时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易时间")]
		public string TradeTime;
		/// <summary>
		/// 银行流水号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("银行流水号")]
		public string BankSerial;
		/// <summary>
		/// 交易系统日期 
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易系统日期 ")]
		public string TradingDay;
		/// <summary>
		/// 银期平台消息流水号
		/// </summary>
		[Description("银期平台消息流水号")]
		public int PlateSerial;
		/// <summary>
		/// 最后分片标志
		/// </summary>
		[Description("最后分片标志")]
		public CTPLastFragmentType LastFragment;
		/// <summary>
		/// 会话号
		/// </summary>
		[Description("会话号")]
		public int SessionID;
		/// <summary>
		/// 客户姓名
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
		[Description("客户姓名")]
		public string CustomerName;
		/// <summary>
		/// 证件类型
		/// </summary>
		[Description("证件类型")]
		public CTPIdCardType IdCardType;
		/// <summary>
		/// 证件号码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
		[Description("证件号码")]
		public string IdentifiedCardNo;
		/// <summary>
		/// 性别
		/// </summary>
		[Description("性别")]
		public CTPGenderType Gender;
		/// <summary>
		/// 国家代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("国家代码")]
		public string CountryCode;
		/// <summary>
		/// 客户类型
		/// </summary>
		[Description("客户类型")]
		public CTPCustType CustType;
		/// <summary>
		/// 地址
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
		[Description("地址")]
		public string Address;
		/// <summary>
		/// 邮编
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
		[Description("邮编")]
		public string ZipCode;
		/// <summary>
		/// 电话号码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("电话号码")]
		public string Telephone;
		/// <summary>
		/// 手机
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
		[Description("手机")]
		public string MobilePhone;
		/// <summary>
		/// 传真
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("传真")]
		public string Fax;
		/// <summary>
		/// 电子邮件
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("电子邮件")]
		public string EMail;
		/// <summary>
		/// 资金账户状态
		/// </summary>
		[Description("资金账户状态")]
		public CTPMoneyAccountStatusType MoneyAccountStatus;
		/// <summary>
		/// 银行帐号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("银行帐号")]
		public string BankAccount;
		/// <summary>
		/// 银行密码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("银行密码")]
		public string BankPassWord;
		/// <summary>
		/// 投资者帐号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("投资者帐号")]
		public string AccountID;
		/// <summary>
		/// 期货密码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("期货密码")]
		public string Password;
		/// <summary>
		/// 安装编号
		/// </summary>
		[Description("安装编号")]
		public int InstallID;
		/// <summary>
		/// 验证客户证件号码标志
		/// </summary>
		[Description("验证客户证件号码标志")]
		public CTPYesNoIndicatorType VerifyCertNoFlag;
		/// <summary>
		/// 币种代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		[Description("币种代码")]
		public string CurrencyID;
		/// <summary>
		/// 汇钞标志
		/// </summary>
		[Description("汇钞标志")]
		public CTPCashExchangeCodeType CashExchangeCode;
		/// <summary>
		/// 摘要
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
		[Description("摘要")]
		public string Digest;
		/// <summary>
		/// 银行帐号类型
		/// </summary>
		[Description("银行帐号类型")]
		public CTPBankAccType BankAccType;
		/// <summary>
		/// 渠道标志
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
		[Description("渠道标志")]
		public string DeviceID;
		/// <summary>
		/// 期货单位帐号类型
		/// </summary>
		[Description("期货单位帐号类型")]
		public CTPBankAccType BankSecuAccType;
		/// <summary>
		/// 期货公司银行编码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
		[Description("期货公司银行编码")]
		public string BrokerIDByBank;
		/// <summary>
		/// 期货单位帐号
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
		[Description("期货单位帐号")]
		public string BankSecuAcc;
		/// <summary>
		/// 银行密码标志
		/// </summary>
		[Description("银行密码标志")]
		public CTPPwdFlagType BankPwdFlag;
		/// <summary>
		/// 期货资金密码核对标志
		/// </summary>
		[Description("期货资金密码核对标志")]
		public CTPPwdFlagType SecuPwdFlag;
		/// <summary>
		/// 交易柜员
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
		[Description("交易柜员")]
		public string OperNo;
		/// <summary>
		/// 交易ID
		/// </summary>
		[Description("交易ID")]
		public int TID;
		/// <summary>
		/// 用户标识
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		[Description("用户标识")]
		public string UserID;
		/// <summary>
		/// 错误代码
		/// </summary>
		[Description("错误代码")]
		public int ErrorID;
		/// <summary>
		/// 错误信息
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
		[Description("错误信息")]
		public byte[] ErrorMsg;	}
	#endregion

	#region CThostFtdcCombinationLegField
	/// <summary>
	/// LegMultiple and ImplyLevel are plain ints with no range check on this side. Any validation
	/// of a leg's values is up to the caller. LegID identifies a leg only in combination with
	/// CombInstrumentID.
	/// </summary>
	public  struct CThostFtdcCombinationLegField
	{
		/// <summary>
		/// 组合合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("组合合约代码")]
		public string CombInstrumentID;
		/// <summary>
		/// 单腿编号
		/// </summary>
		[Description("单腿编号")]
		public int LegID;
		/// <summary>
		/// 单腿合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("单腿合约代码")]
		public string LegInstrumentID;
		/// <summary>
		/// 买卖方向
		/// </summary>
		[Description("买卖方向")]
		public CTPDirectionType Direction;
		/// <summary>
		/// 单腿乘数
		/// </summary>
		[Description("单腿乘数")]
		public int LegMultiple;
		/// <summary>
		/// 派生层数
		/// </summary>
		[Description("派生层数")]
		public int ImplyLevel;	}
	#endregion

	#region CThostFtdcCommPhaseField
	/// <summary>
	/// CommPhaseNo is a 16-bit short. The marshaler does not widen it to an int, and values above
	/// 32767 cannot be represented.
	/// </summary>
	public  struct CThostFtdcCommPhaseField
	{
		/// <summary>
		/// 交易日
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易日")]
		public string TradingDay;
		/// <summary>
		/// 通讯时段编号
		/// </summary>
		[Description("通讯时段编号")]
		public short CommPhaseNo;	}
	#endregion

	#region CThostFtdcCommRateModelField
	/// <summary>
	/// CommModelName at SizeConst = 161 holds at most 160 ANSI bytes, so a multi-byte name of fewer
	/// characters can still be truncated. BrokerID keeps the same 11-byte width used in the other
	/// records here, and the sizes have to stay consistent or matching by ID across records can
	/// break.
	/// </summary>
	public  struct CThostFtdcCommRateModelField
	{
		/// <summary>
		/// 经纪公司代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("经纪公司代码")]
		public string BrokerID;
		/// <summary>
		/// 手续费率模板代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("手续费率模板代码")]
		public string CommModelID;
		/// <summary>
		/// 模板名称
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 161)]
		[Description("模板名称")]
		public string CommModelName;	}
	#endregion

	#region CThostFtdcCurrentTimeField
	/// <summary>
	/// CurrDate and CurrTime each hold 8 characters plus the terminator. Milliseconds come
	/// separately in CurrMillisec, so a full timestamp needs all three fields.
	/// </summary>
	public  struct CThostFtdcCurrentTimeField
	{
		/// <summary>
		/// 当前日期
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("当前日期")]
		public string CurrDate;
		/// <summary>
		/// 当前时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("当前时间")]
		public string CurrTime;
		/// <summary>
		/// 当前时间（毫秒）
		/// </summary>
		[Description("当前时间（毫秒）")]
		public int CurrMillisec;	}
	#endregion

	#region CThostFtdcDRTransferField
	/// <summary>
	/// The two int identity fields come first and the two 11-byte broker strings follow. Keep that
	/// order, since the native side reads the ints at fixed offsets from the start.
	/// </summary>
	public  struct CThostFtdcDRTransferField
	{
		/// <summary>
		/// 原交易中心代码
		/// </summary>
		[Description("原交易中心代码")]
		public int OrigDRIdentityID;
		/// <summary>
		/// 目标交易中心代码
		/// </summary>
		[Description("目标交易中心代码")]
		public int DestDRIdentityID;
		/// <summary>
		/// 原应用单元代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("原应用单元代码")]
		public string OrigBrokerID;
		/// <summary>
		/// 目标易用单元代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("目标易用单元代码")]
		public string DestBrokerID;	}
	#endregion

	#region CThostFtdcDepthMarketDataField
	/// <summary>
	/// Field order must follow the native record exactly. Doubles and ints are interleaved, so each
	/// int followed by a double leaves alignment padding, and swapping a price with its volume
	/// changes both the size and the offsets. UpdateTime holds at most 8 characters, and sub-second
	/// precision is carried only in UpdateMillisec. Join the two to order ticks that share the same
	/// second. The five bid/ask levels are separate fields, not an array, so code that walks the
	/// depth has to name each level explicitly.
	/// </summary>
	public  struct CThostFtdcDepthMarketDataField
	{
		/// <summary>
		/// 交易日
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易日")]
		public string TradingDay;
		/// <summary>
		/// 合约代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约代码")]
		public string InstrumentID;
		/// <summary>
		/// 交易所代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("交易所代码")]
		public string ExchangeID;
		/// <summary>
		/// 合约在交易所的代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
		[Description("合约在交易所的代码")]
		public string ExchangeInstID;
		/// <summary>
		/// 最新价
		/// </summary>
		[Description("最新价")]
		public double LastPrice;
		/// <summary>
		/// 上次结算价
		/// </summary>
		[Description("上次结算价")]
		public double PreSettlementPrice;
		/// <summary>
		/// 昨收盘
		/// </summary>
		[Description("昨收盘")]
		public double PreClosePrice;
		/// <summary>
		/// 昨持仓量
		/// </summary>
		[Description("昨持仓量")]
		public double PreOpenInterest;
		/// <summary>
		/// 今开盘
		/// </summary>
		[Description("今开盘")]
		public double OpenPrice;
		/// <summary>
		/// 最高价
		/// </summary>
		[Description("最高价")]
		public double HighestPrice;
		/// <summary>
		/// 最低价
		/// </summary>
		[Description("最低价")]
		public double LowestPrice;
		/// <summary>
		/// 数量
		/// </summary>
		[Description("数量")]
		public int Volume;
		/// <summary>
		/// 成交金额
		/// </summary>
		[Description("成交金额")]
		public double Turnover;
		/// <summary>
		/// 持仓量
		/// </summary>
		[Description("持仓量")]
		public double OpenInterest;
		/// <summary>
		/// 今收盘
		/// </summary>
		[Description("今收盘")]
		public double ClosePrice;
		/// <summary>
		/// 本次结算价
		/// </summary>
		[Description("本次结算价")]
		public double SettlementPrice;
		/// <summary>
		/// 涨停板价
		/// </summary>
		[Description("涨停板价")]
		public double UpperLimitPrice;
		/// <summary>
		/// 跌停板价
		/// </summary>
		[Description("跌停板价")]
		public double LowerLimitPrice;
		/// <summary>
		/// 昨虚实度
		/// </summary>
		[Description("昨虚实度")]
		public double PreDelta;
		/// <summary>
		/// 今虚实度
		/// </summary>
		[Description("今虚实度")]
		public double CurrDelta;
		/// <summary>
		/// 最后修改时间
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		[Description("最后修改时间")]
		public string UpdateTime;
		/// <summary>
		/// 最后修改毫秒
		/// </summary>
		[Description("最后修改毫秒")]
		public int UpdateMillisec;
		/// <summary>
		/// 申买价一
		/// </summary>
		[Description("申买价一")]
		public double BidPrice1;
		/// <summary>
		/// 申买量一
		/// </summary>
		[Description("申买量一")]
		public int BidVolume1;
		/// <summary>
		/// 申卖价一
		/// </summary>
		[Description("申卖价一")]
		public double AskPrice1;
		/// <summary>
		/// 申卖量一
		/// </summary>
		[Description("申卖量一")]
		public int AskVolume1;
		/// <summary>
		/// 申买价二
		/// </summary>
		[Description("申买价二")]
		public double BidPrice2;
		/// <summary>
		/// 申买量二
		/// </summary>
		[Description("申买量二")]
		public int BidVolume2;
		/// <summary>
		/// 申卖价二
		/// </summary>
		[Description("申卖价二")]
		public double AskPrice2;
		/// <summary>
		/// 申卖量二
		/// </summary>
		[Description("申卖量二")]
		public int AskVolume2;
		/// <summary>
		/// 申买价三
		/// </summary>
		[Description("申买价三")]
		public double BidPrice3;
		/// <summary>
		/// 申买量三
		/// </summary>
		[Description("申买量三")]
		public int BidVolume3;
		/// <summary>
		/// 申卖价三
		/// </summary>
		[Description("申卖价三")]
		public double AskPrice3;
		/// <summary>
		/// 申卖量三
		/// </summary>
		[Description("申卖量三")]
		public int AskVolume3;
		/// <summary>
		/// 申买价四
		/// </summary>
		[Description("申买价四")]
		public double BidPrice4;
		/// <summary>
		/// 申买量四
		/// </summary>
		[Description("申买量四")]
		public int BidVolume4;
		/// <summary>
		/// 申卖价四
		/// </summary>
		[Description("申卖价四")]
		public double AskPrice4;
		/// <summary>
		/// 申卖量四
		/// </summary>
		[Description("申卖量四")]
		public int AskVolume4;
		/// <summary>
		/// 申买价五
		/// </summary>
		[Description("申买价五")]
		public double BidPrice5;
		/// <summary>
		/// 申买量五
		/// </summary>
		[Description("申买量五")]
		public int BidVolume5;
		/// <summary>
		/// 申卖价五
		/// </summary>
		[Description("申卖价五")]
		public double AskPrice5;
		/// <summary>
		/// 申卖量五
		/// </summary>
		[Description("申卖量五")]
		public int AskVolume5;
		/// <summary>
		/// 当日均价
		/// </summary>
		[Description("当日均价")]
		public double AveragePrice;	}
	#endregion

	#region CThostFtdcDiscountField
	/// <summary>
	/// Discount is a double and InvestorRange is an enum. The padding before the double depends on
	/// the enum's size, so the enum's underlying type must stay fixed for this record to line up.
	/// </summary>
	public  struct CThostFtdcDiscountField
	{
		/// <summary>
		/// 经纪公司代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
		[Description("经纪公司代码")]
		public string BrokerID;
		/// <summary>
		/// 投资者范围
		/// </summary>
		[Description("投资者范围")]
		public CTPInvestorRangeType InvestorRange;
		/// <summary>
		/// 投资者代码
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
		[Description("投资者代码")]
		public string InvestorID;
		/// <summary>
		/// 资金折扣比例
		/// </summary>
		[Description("资金折扣比例")]
		public double Discount;	}
	#endregion

	#region CThostFtdcDisseminationField
	/// <summary>
	/// SequenceSeries is a short followed by an int. Natural alignment inserts two padding bytes
	/// between them, so the record is 8 bytes, not 6.
	/// </summary>
	public  struct CThostFtdcDisseminationField
	{
		/// <summary>
		/// 序列系列号
		/// </summary>
		[Description("序列系列号")]
		public short SequenceSeries;
		/// <summary>
		/// 序列号
		/// </summary>
		[Description("序列号")]
		public int SequenceNo;	}
	#endregion

}
