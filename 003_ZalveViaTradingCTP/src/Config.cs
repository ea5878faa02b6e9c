/*
 * Gives names to CTP's single-character codes. Every enum here except the trade-code one is backed
 * by byte. Each member's value is the ASCII code of the character in its trailing comment, so
 * casting a member to char gives that character: (char)CTPTimeConditionType.GFD is '3', which is
 * 0x33 or 51. The types have no state and no methods and are read only as values, such as the
 * UserType field of the broker user struct, where a byte-backed enum takes one byte. A zero-filled
 * field holds 0, and only CTPTradingRoleType has a member with that value.
 */
using System;

#region ZalveVia.Trading.CTP.Config

namespace ZalveVia.Trading.CTP
{
    #region CTPTimeConditionType CTP的类型转换, TimeCondition

    /// <summary>
    /// 结算管理组类型
    /// </summary>
    public enum CTPSettleManagerGroupType : byte
    {
        Exhcange = 0x31,	// '1'
        ASP = 0x32,	// '2'
        CSRC = 0x33	// '3'
    }

    /// <summary>
    /// 结算管理级别类型
    /// </summary>
    public enum CTPSettleManagerLevelType : byte
    {
        Must = 0x31,	// '1'
        Alarm = 0x32,	// '2'
        Prompt = 0x33,	// '3'
        Ignore = 0x34	// '4'
    }

    /// <summary>
    /// 结算管理类型
    /// </summary>
    public enum CTPSettleManagerType : byte
    {
        Before = 0x31,	// '1'
        Settlement = 0x32,	// '2'
        After = 0x33,	// '3'
        /// <summary>
        /// Settlemented is 0x34 here but 0x32 in CTPSettlementStatusType and CTPSyncDataStatusType.
        /// A cast between these enums keeps the byte and not the name. This member cast to
        /// CTPSettlementStatusType gives 0x34, which names no member there, while
        /// CTPSettlementStatusType.Settlemented cast to this type reads as Settlement.
        /// </summary>
        Settlemented = 0x34	// '4'
    }

    /// <summary>
    /// 结算单类型
    /// </summary>
    public enum CTPSettlementBillType : byte
    {
        Day = 0x30,	// '0'
        Month = 0x31	// '1'
    }

    /// <summary>
    /// 结算状态类型
    /// </summary>
    public enum CTPSettlementStatusType : byte
    {
        /// <summary>
        /// Initialize is '0' (0x30) here but '3' in CTPSystemStatusType, so members with the same
        /// name in different enums here do not share a byte value.
        /// </summary>
        Initialize = 0x30,	// '0'
        Settlementing = 0x31,	// '1'
        Settlemented = 0x32,	// '2'
        Finished = 0x33	// '3'
    }

    /// <summary>
    /// 结算方式类型
    /// </summary>
    public enum CTPSettlementStyleType : byte
    {
        Day = 0x31,	// '1'
        Volume = 0x32	// '2'
    }

    /// <summary>
    /// 性别类型
    /// </summary>
    public enum CTPSexType : byte
    {
        /// <summary>
        /// None is the character '0' (0x30), not numeric zero, so default(CTPSexType) holds 0 and
        /// does not equal None.
        /// </summary>
        None = 0x30,	// '0'
        Man = 0x31,	// '1'
        Woman = 0x32	// '2'
    }

    /// <summary>
    /// 特殊创建规则类型
    /// </summary>
    public enum CTPSpecialCreateRuleType : byte
    {
        NoSpecialRule = 0x30,	// '0'
        NoSpringFestival = 0x31	// '1'
    }

    /// <summary>
    /// 发起方类型
    /// </summary>
    public enum CTPSponsorType : byte
    {
        Broker = 0x30,	// '0'
        Bank = 0x31	// '1'
    }

    /// <summary>
    /// 规范状态类型
    /// </summary>
    public enum CTPStandardStatusType : byte
    {
        Standard = 0x30,	// '0'
        NonStandard = 0x31	// '1'
    }

    /// <summary>
    /// 启动模式类型
    /// </summary>
    public enum CTPStartModeType : byte
    {
        Normal = 0x31,	// '1'
        Emerge = 0x32,	// '2'
        Restore = 0x33	// '3'
    }

    /// <summary>
    /// 统计方式类型
    /// </summary>
    public enum CTPStatModeType : byte
    {
        Non = 0x30,	// '0'
        Instrument = 0x31,	// '1'
        Product = 0x32,	// '2'
        Investor = 0x33	// '3'
    }

    /// <summary>
    /// 同步数据状态类型
    /// </summary>
    public enum CTPSyncDataStatusType : byte
    {
        Initialize = 0x30,	// '0'
        Settlementing = 0x31,	// '1'
        Settlemented = 0x32	// '2'
    }

    /// <summary>
    /// 同步标志类型
    /// </summary>
    public enum CTPSyncFlagType : byte
    {
        /// <summary>
        /// Yes is '0' (0x30) and No is '1' (0x31), so neither equals a plain numeric 0 or 1. A bool
        /// converted to a byte gives 0 or 1, which matches neither member.
        /// </summary>
        Yes = 0x30,	// '0'
        No = 0x31	// '1'
    }

    /// <summary>
    /// 同步模式类型
    /// </summary>
    public enum CTPSyncModeType : byte
    {
        ASync = 0x30,	// '0'
        Sync = 0x31	// '1'
    }

    /// <summary>
    /// 同步类型
    /// </summary>
    public enum CTPSyncType : byte
    {
        OneOffSync = 0x30,	// '0'
        TimerSync = 0x31,	// '1'
        TimerFullSync = 0x32	// '2'
    }

    /// <summary>
    /// 系统操作模式类型
    /// </summary>
    public enum CTPSysOperModeType : byte
    {
        Add = 0x31,	// '1'
        Update = 0x32,	// '2'
        Delete = 0x33,	// '3'
        Copy = 0x34,	// '4'
        AcTive = 0x35,	// '5'
        CanCel = 0x36,	// '6'
        ReSet = 0x37	// '7'
    }

    /// <summary>
    /// 系统操作类型
    /// </summary>
    public enum CTPSysOperType : byte
    {
        UpdatePassword = 0x30,	// '0'
        UserDepartment = 0x31,	// '1'
        RoleManager = 0x32,	// '2'
        RoleFunction = 0x33,	// '3'
        BaseParam = 0x34,	// '4'
        SetUserID = 0x35,	// '5'
        SetUserRole = 0x36,	// '6'
        UserIpRestriction = 0x37,	// '7'
        DepartmentManager = 0x38,	// '8'
        DepartmentCopy = 0x39,	// '9'
        /// <summary>
        /// After '9' (0x39) the codes go on at 'A' (0x41), and the seven codes 0x3A to 0x40 belong
        /// to no member. A range test from UpdatePassword to InvestorPersonalityInfo therefore
        /// accepts bytes that are not defined here.
        /// </summary>
        Tradingcode = 0x41,	// 'A'
        InvestorStatus = 0x42,	// 'B'
        InvestorAuthority = 0x43,	// 'C'
        PropertySet = 0x44,	// 'D'
        ReSetInvestorPasswd = 0x45,	// 'E'
        InvestorPersonalityInfo = 0x46	// 'F'
    }

    /// <summary>
    /// 系统结算状态类型
    /// </summary>
    public enum CTPSysSettlementStatusType : byte
    {
        NonActive = 0x31,	// '1'
        Startup = 0x32,	// '2'
        Operating = 0x33,	// '3'
        Settlement = 0x34,	// '4'
        SettlementFinished = 0x35	// '5'
    }

    /// <summary>
    /// 系统参数代码类型
    /// </summary>
    public enum CTPSystemParamIDType : byte
    {
        InvestorIDMinLength = 0x31,	// '1'
        AccountIDMinLength = 0x32,	// '2'
        UserRightLogon = 0x33,	// '3'
        SettlementBillTrade = 0x34,	// '4'
        TradingCode = 0x35,	// '5'
        CheckFund = 0x36,	// '6'
        CommModelRight = 0x37,	// '7'
        /// <summary>
        /// Values are explicit, so declaration order sets nothing: MarginModelRight is '9' while
        /// the next member is '8', and sorting by value puts IsStandardActive first.
        /// </summary>
        MarginModelRight = 0x39,	// '9'
        IsStandardActive = 0x38,	// '8'
        UploadSettlementFile = 0x55,	// 'U'
        DownloadCSRCFile = 0x44,	// 'D'
        SettlementBillFile = 0x53,	// 'S'
        CSRCOthersFile = 0x43,	// 'C'
        InvestorPhoto = 0x50,	// 'P'
        CSRCData = 0x52,	// 'R'
        InvestorPwdModel = 0x49,	// 'I'
        CFFEXInvestorSettleFile = 0x46,	// 'F'
        /// <summary>
        /// Character codes are case-sensitive. InvestorIDType is lowercase 'a' (0x61), 32 above
        /// IsSync's uppercase 'A' (0x41), and FreezeMaxReMain's 'r' is 0x72, so a comparison that
        /// ignores case would merge 'a' with 'A'.
        /// </summary>
        InvestorIDType = 0x61,	// 'a'
        FreezeMaxReMain = 0x72,	// 'r'
        IsSync = 0x41	// 'A'
    }

    /// <summary>
    /// 系统状态类型
    /// </summary>
    public enum CTPSystemStatusType : byte
    {
        NonActive = 0x31,	// '1'
        Startup = 0x32,	// '2'
        Initialize = 0x33,	// '3'
        Initialized = 0x34,	// '4'
        Close = 0x35,	// '5'
        Closed = 0x36,	// '6'
        /// <summary>
        /// NonActive and Startup match CTPSysSettlementStatusType's '1' and '2', but Settlement is
        /// '7' here and '4' there. CTPSysSettlementStatusType.Settlement (0x34) cast to this type
        /// therefore reads as Initialized.
        /// </summary>
        Settlement = 0x37	// '7'
    }

    /// <summary>
    /// 系统类型
    /// </summary>
    public enum CTPSystemType : byte
    {
        FutureBankTransfer = 0x30,	// '0'
        StockBankTransfer = 0x31,	// '1'
        TheThirdPartStore = 0x32	// '2'
    }

    /// <summary>
    /// 有效期类型类型
    /// </summary>
	/// <remarks>
	/// 映射为char类型
	/// </remarks>
    public enum CTPTimeConditionType : byte
    {
        /// <summary>
        /// 立即完成，否则撤销
        /// </summary>
        IOC = 0x31,	// '1'

		/// <summary>
		/// 本节有效
		/// </summary>
		GFS = 0x32,	// '2'

		/// <summary>
		/// 当日有效
		/// </summary>
		GFD = 0x33,	// '3'

		/// <summary>
		/// 指定日期前有效
		/// </summary>
		GTD = 0x34,	// '4'

		/// <summary>
		/// 撤销前有效
		/// </summary>
		GTC = 0x35,	// '5'

		/// <summary>
		/// 集合竞价有效
		/// </summary>
		GFA = 0x36	// '6'
    }

    /// <summary>
    /// 交易参数代码类型
    /// </summary>
    public enum CTPTradeParamIDType : byte
    {
        EncryptionStandard = 0x45,	// 'E'
        RiskMode = 0x52,	// 'R'
        RiskModeGlobal = 0x47	// 'G'
    }

    /// <summary>
    /// 成交来源类型
    /// </summary>
    public enum CTPTradeSourceType : byte
    {
        NORMAL = 0x30,	// '0'
        QUERY = 0x31	// '1'
    }

    /// <summary>
    /// 成交汇总统计方式类型
    /// </summary>
    public enum CTPTradeSumStatModeType : byte
    {
        Instrument = 0x31,	// '1'
        Product = 0x32,	// '2'
        Exchange = 0x33	// '3'
    }

    /// <summary>
    /// 成交类型
    /// </summary>
    public enum CTPTradeType : byte
    {
        Common = 0x30,	// '0'
        OptionsExecution = 0x31,	// '1'
        OTC = 0x32,	// '2'
        EFPDerived = 0x33,	// '3'
        CombinationDerived = 0x34	// '4'
    }

    /// <summary>
    /// 交易所交易员连接状态类型
    /// </summary>
    public enum CTPTraderConnectStatusType : byte
    {
        NotConnected = 0x31,	// '1'
        Connected = 0x32,	// '2'
        QryInstrumentSent = 0x33,	// '3'
        SubPrivateFlow = 0x34	// '4'
    }

    /// <summary>
    /// 交易权限类型
    /// </summary>
    public enum CTPTradingRightType : byte
    {
        Allow = 0x30,	// '0'
        CloseOnly = 0x31,	// '1'
        Forbidden = 0x32	// '2'
    }

    /// <summary>
    /// 交易角色类型
    /// </summary>
    public enum CTPTradingRoleType : byte
    {
        /// <summary>
        /// Default is the only member in these enums whose value is 0x00 rather than a character.
        /// It is what default(CTPTradingRoleType) and a zero-filled byte read as, so an unset role
        /// shows as Default and not as an undefined value.
        /// </summary>
        Default = 0x00,
        Broker = 0x31,	// '1'
        Host = 0x32,	// '2'
        Maker = 0x33	// '3'
    }

    /// <summary>
    /// 转账方向类型
    /// </summary>
    public enum CTPTransferDirectionType : byte
    {
        Out = 0x30,	// '0'
        In = 0x31	// '1'
    }

    /// <summary>
    /// 转账状态类型
    /// </summary>
    public enum CTPTransferStatusType : byte
    {
        Normal = 0x30,	// '0'
        Repealed = 0x31	// '1'
    }

    /// <summary>
    /// 转账类型
    /// </summary>
    public enum CTPTransferType : byte
    {
        BankToFuture = 0x30,	// '0'
        FutureToBank = 0x31	// '1'
    }

    /// <summary>
    /// 转账有效标志类型
    /// </summary>
    public enum CTPTransferValidFlagType : byte
    {
        Invalid = 0x30,	// '0'
        Valid = 0x31,	// '1'
        Reverse = 0x32	// '2'
    }

    /// <summary>
    /// 交易结束标志类型
    /// </summary>
    public enum CTPTxnEndFlagType : byte
    {
        NormalProcessing = 0x30,	// '0'
        Success = 0x31,	// '1'
        Failed = 0x32,	// '2'
        Abnormal = 0x33,	// '3'
        ManualProcessedForException = 0x34,	// '4'
        CommuFailedNeedManualProcess = 0x35,	// '5'
        SysErrorNeedManualProcess = 0x36	// '6'
    }

    /// <summary>
    /// 统一开户自动发送类型
    /// </summary>
    public enum CTPUOAAutoSendType : byte
    {
        ASR = 0x31,	// '1'
        ASNR = 0x32,	// '2'
        NSAR = 0x33,	// '3'
        NSR = 0x34	// '4'
    }

    /// <summary>
    /// 更新标志类型
    /// </summary>
    public enum CTPUpdateFlagType : byte
    {
        NoUpdate = 0x30,	// '0'
        Success = 0x31,	// '1'
        Fail = 0x32,	// '2'
        TCSuccess = 0x33,	// '3'
        TCFail = 0x34,	// '4'
        Cancel = 0x35	// '5'
    }

    /// <summary>
    /// 使用状态类型
    /// </summary>
    public enum CTPUsedStatusType : byte
    {
        Unused = 0x30,	// '0'
        Used = 0x31,	// '1'
        Fail = 0x32	// '2'
    }

    /// <summary>
    /// 用户事件类型
    /// </summary>
    public enum CTPUserEventType : byte
    {
        Login = 0x31,	// '1'
        Logout = 0x32,	// '2'
        Trading = 0x33,	// '3'
        TradingError = 0x34,	// '4'
        UpdatePassword = 0x35,	// '5'
        Authenticate = 0x36,	// '6'
        /// <summary>
        /// Other is '9', which leaves '7' and '8' without members. Casting 0x37 or 0x38 to this
        /// type gives a value that Enum.IsDefined reports as false.
        /// </summary>
        Other = 0x39	// '9'
    }

    /// <summary>
    /// 用户范围类型
    /// </summary>
    public enum CTPUserRangeType : byte
    {
        All = 0x30,	// '0'
        Single = 0x31	// '1'
    }

    /// <summary>
    /// 用户权限类型
    /// </summary>
    public enum CTPUserRightType : byte
    {
        Logon = 0x31,	// '1'
        Transfer = 0x32,	// '2'
        EMail = 0x33,	// '3'
        Fax = 0x34,	// '4'
        ConditionOrder = 0x35	// '5'
    }

    /// <summary>
    /// 用户类型
    /// </summary>
    public enum CTPUserType : byte
    {
        /// <summary>
        /// CThostFtdcBrokerUserField carries this type in its UserType field, where it takes one
        /// byte holding 0x30, 0x31 or 0x32.
        /// </summary>
        Investor = 0x30,	// '0'
        Operator = 0x31,	// '1'
        SuperUser = 0x32	// '2'
    }

    /// <summary>
    /// 银行帐号类型
    /// </summary>
    public enum CTPVirBankAccType : byte
    {
        BankBook = 0x31,	// '1'
        BankCard = 0x32,	// '2'
        CreditCard = 0x33	// '3'
    }

    /// <summary>
    /// 处理状态类型
    /// </summary>
    public enum CTPVirDealStatusType : byte
    {
        Dealing = 0x31,	// '1'
        DeaclSucceed = 0x32	// '2'
    }

    /// <summary>
    /// 交易状态类型
    /// </summary>
    public enum CTPVirTradeStatusType : byte
    {
        NaturalDeal = 0x30,	// '0'
        SucceedEnd = 0x31,	// '1'
        FailedEND = 0x32,	// '2'
        /// <summary>
        /// The member name Exception matches System.Exception, which the using directive above
        /// imports. The member is reached only through its enum, as
        /// CTPVirTradeStatusType.Exception, so the two names never clash.
        /// </summary>
        Exception = 0x33,	// '3'
        ManualDeal = 0x34,	// '4'
        MesException = 0x35,	// '5'
        SysException = 0x36	// '6'
    }

    /// <summary>
    /// 转账有效性类型
    /// </summary>
    public enum CTPVirementAvailAbilityType : byte
    {
        NoAvailAbility = 0x30,	// '0'
        AvailAbility = 0x31,	// '1'
        Repeal = 0x32	// '2'
    }

    /// <summary>
    /// 转账状态类型
    /// </summary>
    public enum CTPVirementStatusType : byte
    {
        Natural = 0x30,	// '0'
        /// <summary>
        /// Canceled is 0x39, nine above Natural's 0x30, and the characters '1' to '8' name no
        /// member here.
        /// </summary>
        Canceled = 0x39	// '9'
    }

    /// <summary>
    /// 转账交易代码类型
    /// </summary>
    public enum CTPVirementTradeCodeType : int
    {
        /// <summary>
        /// This is the only enum here backed by int, so each member takes four bytes, and values
        /// such as 102001 are larger than a byte and are not character codes. A cast to byte keeps
        /// only the low eight bits: in an unchecked context, (byte)102001 is 113.
        /// </summary>
        BankBankToFuture = 102001,
        BankFutureToBank = 102002,
        FutureBankToFuture = 202001,
        FutureFutureToBank = 202002
    }

    /// <summary>
    /// 成交量类型类型
    /// </summary>
    /// <remarks>
    /// 映射为char类型
    /// </remarks>
    public enum CTPVolumeConditionType : byte
    {
        /// <summary>
        /// 任何数量
        /// </summary>
        AV = 0x31,	// '1'

        /// <summary>
        /// 最小数量
        /// </summary>
        MV = 0x32,	// '2'

        /// <summary>
        /// 全部数量
        /// </summary>
        CV = 0x33	// '3'
    }

    /// <summary>
    /// 是或否
    /// </summary>
    public enum CTPYesNoIndicatorType : byte
    {
		/// <summary>
		/// 是
		/// </summary>
		Yes = 0x30,	// '0'

		/// <summary>
		/// 否
		/// </summary>
		No = 0x31	// '1'
	}

    #endregion
}

#endregion ZalveVia.Trading.CTP.Config
