using System;

namespace ZalveVia.Trading.CTP
{
    // The one-character field types of the native futures API that the records in this assembly
    // use. Each member is the code of its character, one byte wide, as in Config.cs.

    /// <summary>
    /// 触发条件类型
    /// </summary>
    public enum CTPContingentConditionType : byte
    {
        Immediately = 0x31,	// '1'
        Touch = 0x32,	// '2'
        TouchProfit = 0x33,	// '3'
        ParkedOrder = 0x34,	// '4'
        LastPriceGreaterThanStopPrice = 0x35,	// '5'
        LastPriceGreaterEqualStopPrice = 0x36,	// '6'
        LastPriceLesserThanStopPrice = 0x37,	// '7'
        LastPriceLesserEqualStopPrice = 0x38,	// '8'
        AskPriceGreaterThanStopPrice = 0x39,	// '9'
        AskPriceGreaterEqualStopPrice = 0x41,	// 'A'
        AskPriceLesserThanStopPrice = 0x42,	// 'B'
        AskPriceLesserEqualStopPrice = 0x43,	// 'C'
        BidPriceGreaterThanStopPrice = 0x44,	// 'D'
        BidPriceGreaterEqualStopPrice = 0x45,	// 'E'
        BidPriceLesserThanStopPrice = 0x46,	// 'F'
        BidPriceLesserEqualStopPrice = 0x48	// 'H'
    }

    /// <summary>
    /// 客户类型
    /// </summary>
    public enum CTPCustType : byte
    {
        Person = 0x30,	// '0'
        Institution = 0x31	// '1'
    }

    /// <summary>
    /// 数据同步状态类型
    /// </summary>
    public enum CTPDataSyncStatusType : byte
    {
        Asynchronous = 0x31,	// '1'
        Synchronizing = 0x32,	// '2'
        Synchronized = 0x33	// '3'
    }

    /// <summary>
    /// 买卖方向类型
    /// </summary>
    public enum CTPDirectionType : byte
    {
        Buy = 0x30,	// '0'
        Sell = 0x31	// '1'
    }

    /// <summary>
    /// 交易所属性类型
    /// </summary>
    public enum CTPExchangePropertyType : byte
    {
        Normal = 0x30,	// '0'
        GenOrderByTrade = 0x31	// '1'
    }

    /// <summary>
    /// 费用支付标志类型
    /// </summary>
    public enum CTPFeePayFlagType : byte
    {
        BEN = 0x30,	// '0'
        OUR = 0x31,	// '1'
        SHA = 0x32	// '2'
    }

    /// <summary>
    /// 寻找保证金率算法编号类型
    /// </summary>
    public enum CTPFindMarginRateAlgoIDType : byte
    {
        Base = 0x31,	// '1'
        LowPrice = 0x32,	// '2'
        Social = 0x33	// '3'
    }

    /// <summary>
    /// 强平原因类型
    /// </summary>
    public enum CTPForceCloseReasonType : byte
    {
        NotForceClose = 0x30,	// '0'
        LackDeposit = 0x31,	// '1'
        ClientOverPositionLimit = 0x32,	// '2'
        MemberOverPositionLimit = 0x33,	// '3'
        NotMultiple = 0x34,	// '4'
        Violation = 0x35,	// '5'
        Other = 0x36,	// '6'
        PersonDeliv = 0x37	// '7'
    }

    /// <summary>
    /// 功能代码类型
    /// </summary>
    public enum CTPFunctionCodeType : byte
    {
        DataAsync = 0x31,	// '1'
        ForceUserLogout = 0x32,	// '2'
        UserPasswordUpdate = 0x33,	// '3'
        BrokerPasswordUpdate = 0x34,	// '4'
        InvestorPasswordUpdate = 0x35,	// '5'
        OrderInsert = 0x36,	// '6'
        OrderAction = 0x37,	// '7'
        SyncSystemData = 0x38,	// '8'
        SyncBrokerData = 0x39,	// '9'
        BachSyncBrokerData = 0x41,	// 'A'
        SuperQuery = 0x42,	// 'B'
        ParkedOrderInsert = 0x43,	// 'C'
        ParkedOrderAction = 0x44,	// 'D'
        SyncOTP = 0x45	// 'E'
    }

    /// <summary>
    /// 期货公司帐号类型
    /// </summary>
    public enum CTPFutureAccType : byte
    {
        BankBook = 0x31,	// '1'
        SavingCard = 0x32,	// '2'
        CreditCard = 0x33	// '3'
    }

    /// <summary>
    /// 期货资金密码核对标志类型
    /// </summary>
    public enum CTPFuturePwdFlagType : byte
    {
        UnCheck = 0x30,	// '0'
        Check = 0x31	// '1'
    }

    /// <summary>
    /// 性别类型
    /// </summary>
    public enum CTPGenderType : byte
    {
        Unknown = 0x30,	// '0'
        Male = 0x31,	// '1'
        Female = 0x32	// '2'
    }

    /// <summary>
    /// 持仓处理算法编号类型
    /// </summary>
    public enum CTPHandlePositionAlgoIDType : byte
    {
        Base = 0x31,	// '1'
        DCE = 0x32,	// '2'
        CZCE = 0x33	// '3'
    }

    /// <summary>
    /// 资金处理算法编号类型
    /// </summary>
    public enum CTPHandleTradingAccountAlgoIDType : byte
    {
        Base = 0x31,	// '1'
        DCE = 0x32,	// '2'
        CZCE = 0x33	// '3'
    }

    /// <summary>
    /// 投机套保标志类型
    /// </summary>
    public enum CTPHedgeFlagType : byte
    {
        Speculation = 0x31,	// '1'
        Arbitrage = 0x32,	// '2'
        Hedge = 0x33	// '3'
    }

    /// <summary>
    /// 证件类型
    /// </summary>
    public enum CTPIdCardType : byte
    {
        EID = 0x30,	// '0'
        IDCard = 0x31,	// '1'
        OfficerIDCard = 0x32,	// '2'
        PoliceIDCard = 0x33,	// '3'
        SoldierIDCard = 0x34,	// '4'
        HouseholdRegister = 0x35,	// '5'
        Passport = 0x36,	// '6'
        TaiwanCompatriotIDCard = 0x37,	// '7'
        HomeComingCard = 0x38,	// '8'
        LicenseNo = 0x39,	// '9'
        TaxNo = 0x41,	// 'A'
        OtherCard = 0x78	// 'x'
    }

    /// <summary>
    /// 是否包含平仓盈利类型
    /// </summary>
    public enum CTPIncludeCloseProfitType : byte
    {
        Include = 0x30,	// '0'
        NotInclude = 0x32	// '2'
    }

    /// <summary>
    /// 合约交易状态类型
    /// </summary>
    public enum CTPInstrumentStatusType : byte
    {
        BeforeTrading = 0x30,	// '0'
        NoTrading = 0x31,	// '1'
        Continous = 0x32,	// '2'
        AuctionOrdering = 0x33,	// '3'
        AuctionBalance = 0x34,	// '4'
        AuctionMatch = 0x35,	// '5'
        Closed = 0x36	// '6'
    }

    /// <summary>
    /// 合约生命周期状态类型
    /// </summary>
    public enum CTPInstLifePhaseType : byte
    {
        NotStart = 0x30,	// '0'
        Started = 0x31,	// '1'
        Pause = 0x32,	// '2'
        Expired = 0x33	// '3'
    }

    /// <summary>
    /// 投资者范围类型
    /// </summary>
    public enum CTPInvestorRangeType : byte
    {
        All = 0x31,	// '1'
        Group = 0x32,	// '2'
        Single = 0x33	// '3'
    }

    /// <summary>
    /// 最后分片标志类型
    /// </summary>
    public enum CTPLastFragmentType : byte
    {
        Yes = 0x30,	// '0'
        No = 0x31	// '1'
    }

    /// <summary>
    /// 保证金价格类型
    /// </summary>
    public enum CTPMarginPriceType : byte
    {
        PreSettlementPrice = 0x31,	// '1'
        SettlementPrice = 0x32,	// '2'
        AveragePrice = 0x33,	// '3'
        OpenPrice = 0x34	// '4'
    }

    /// <summary>
    /// 资金账户状态类型
    /// </summary>
    public enum CTPMoneyAccountStatusType : byte
    {
        Normal = 0x30,	// '0'
        Cancel = 0x31	// '1'
    }

    /// <summary>
    /// 开平标志类型
    /// </summary>
    public enum CTPOffsetFlagType : byte
    {
        Open = 0x30,	// '0'
        Close = 0x31,	// '1'
        ForceClose = 0x32,	// '2'
        CloseToday = 0x33,	// '3'
        CloseYesterday = 0x34,	// '4'
        ForceOff = 0x35,	// '5'
        LocalForceClose = 0x36	// '6'
    }

    /// <summary>
    /// 开销户类别类型
    /// </summary>
    public enum CTPOpenOrDestroyType : byte
    {
        Destroy = 0x30,	// '0'
        Open = 0x31	// '1'
    }

    /// <summary>
    /// 报单操作状态类型
    /// </summary>
    public enum CTPOrderActionStatusType : byte
    {
        Submitted = 0x61,	// 'a'
        Accepted = 0x62,	// 'b'
        Rejected = 0x63	// 'c'
    }

    /// <summary>
    /// 报单价格条件类型
    /// </summary>
    public enum CTPOrderPriceType : byte
    {
        AnyPrice = 0x31,	// '1'
        LimitPrice = 0x32,	// '2'
        BestPrice = 0x33,	// '3'
        LastPrice = 0x34	// '4'
    }

    /// <summary>
    /// 报单来源类型
    /// </summary>
    public enum CTPOrderSourceType : byte
    {
        Participant = 0x30,	// '0'
        Administrator = 0x31	// '1'
    }

    /// <summary>
    /// 报单状态类型
    /// </summary>
    public enum CTPOrderStatusType : byte
    {
        AllTraded = 0x30,	// '0'
        PartTradedQueueing = 0x31,	// '1'
        PartTradedNotQueueing = 0x32,	// '2'
        NoTradeQueueing = 0x33,	// '3'
        NoTradeNotQueueing = 0x34,	// '4'
        Canceled = 0x35,	// '5'
        Unknown = 0x61,	// 'a'
        NotTouched = 0x62,	// 'b'
        Touched = 0x63	// 'c'
    }

    /// <summary>
    /// 报单提交状态类型
    /// </summary>
    public enum CTPOrderSubmitStatusType : byte
    {
        InsertSubmitted = 0x30,	// '0'
        CancelSubmitted = 0x31,	// '1'
        ModifySubmitted = 0x32,	// '2'
        Accepted = 0x33,	// '3'
        InsertRejected = 0x34,	// '4'
        CancelRejected = 0x35,	// '5'
        ModifyRejected = 0x36	// '6'
    }

    /// <summary>
    /// 报单类型类型
    /// </summary>
    public enum CTPOrderType : byte
    {
        Normal = 0x30,	// '0'
        DeriveFromQuote = 0x31,	// '1'
        DeriveFromCombination = 0x32,	// '2'
        Combination = 0x33,	// '3'
        ConditionalOrder = 0x34,	// '4'
        Swap = 0x35	// '5'
    }

    /// <summary>
    /// 预埋单状态类型
    /// </summary>
    public enum CTPParkedOrderStatusType : byte
    {
        NotSend = 0x31,	// '1'
        Send = 0x32,	// '2'
        Deleted = 0x33	// '3'
    }

    /// <summary>
    /// 持仓日期类型. The records use it both for a position's date (Today, History) and for an
    /// instrument's position date type (UseHistory, NoUseHistory), which share the codes '1' and
    /// '2'.
    /// </summary>
    public enum CTPPositionDateType : byte
    {
        Today = 0x31,	// '1'
        History = 0x32,	// '2'
        UseHistory = 0x31,	// '1'
        NoUseHistory = 0x32	// '2'
    }

    /// <summary>
    /// 持仓多空方向类型
    /// </summary>
    public enum CTPPositionDirectionType : byte
    {
        Net = 0x31,	// '1'
        Long = 0x32,	// '2'
        Short = 0x33	// '3'
    }

    /// <summary>
    /// 持仓类型
    /// </summary>
    public enum CTPPositionType : byte
    {
        Net = 0x31,	// '1'
        Gross = 0x32	// '2'
    }

    /// <summary>
    /// 价格来源类型
    /// </summary>
    public enum CTPPriceSourceType : byte
    {
        LastPrice = 0x30,	// '0'
        Buy = 0x31,	// '1'
        Sell = 0x32	// '2'
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public enum CTPProductClassType : byte
    {
        Futures = 0x31,	// '1'
        Options = 0x32,	// '2'
        Combination = 0x33,	// '3'
        Spot = 0x34,	// '4'
        EFP = 0x35	// '5'
    }

    /// <summary>
    /// 密码核对标志类型
    /// </summary>
    public enum CTPPwdFlagType : byte
    {
        NoCheck = 0x30,	// '0'
        BlankCheck = 0x31,	// '1'
        EncryptCheck = 0x32	// '2'
    }
}
