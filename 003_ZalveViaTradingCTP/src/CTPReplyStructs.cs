/*
 * Declares the managed views of the native reply records. Each struct is marshalled sequentially
 * with ANSI strings, so a field's offset is the sum of the sizes before it plus alignment padding.
 * Adding, removing or resizing a field moves every later one. CTPRequestAction names the kinds of
 * request that requests are tagged with.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
    // Records of the native futures API that the trader's replies carry. Each holds the native
    // record's leading fields in their native order, up to the last field the client reads, so it
    // reads correctly from the start of the longer native record.

    /// <summary>
    /// 成交
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradeField
    {
        /// <summary>
        /// Each SizeConst is the native char buffer length including its terminating null, so
        /// BrokerID holds up to 10 characters. CharSet.Ansi makes every character one byte in the
        /// native record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("报单引用")]
        public string OrderRef;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("成交编号")]
        public string TradeID;

        /// <summary>
        /// Direction is an enum between two strings. Its managed underlying type must have the
        /// native field's size, or OrderSysID and everything after it is read from the wrong
        /// offset.
        /// </summary>
        [Description("买卖方向")]
        public CTPDirectionType Direction;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("报单编号")]
        public string OrderSysID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("会员代码")]
        public string ParticipantID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("客户代码")]
        public string ClientID;

        [Description("交易角色")]
        public CTPTradingRoleType TradingRole;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约在交易所的代码")]
        public string ExchangeInstID;

        [Description("开平标志")]
        public CTPOffsetFlagType OffsetFlag;

        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        /// <summary>
        /// Price is the first double after the strings and enums. Default packing aligns it to an
        /// 8-byte boundary, so no explicit offsets are needed as long as every earlier field has
        /// its native size.
        /// </summary>
        [Description("价格")]
        public double Price;

        [Description("数量")]
        public int Volume;

        /// <summary>
        /// TradeDate and TradeTime are 9-byte buffers of at most 8 characters each, and TradeTime
        /// is the last field declared.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("成交时期")]
        public string TradeDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("成交时间")]
        public string TradeTime;
    }

    /// <summary>
    /// 投资者持仓
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorPositionField
    {
        /// <summary>
        /// The position record starts with InstrumentID, not BrokerID as the trade record does,
        /// because each struct follows its own native record's order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        [Description("持仓多空方向")]
        public CTPPositionDirectionType PosiDirection;

        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        [Description("持仓日期")]
        public CTPPositionDateType PositionDate;

        [Description("上日持仓")]
        public int YdPosition;

        /// <summary>
        /// Position and TodayPosition carry the same Description, 今日持仓, but they are distinct
        /// fields at different offsets and must not be merged.
        /// </summary>
        [Description("今日持仓")]
        public int Position;

        [Description("多头冻结")]
        public int LongFrozen;

        [Description("空头冻结")]
        public int ShortFrozen;

        /// <summary>
        /// LongFrozenAmount and ShortFrozenAmount share the Description 开仓冻结金额; only their names
        /// tell long from short.
        /// </summary>
        [Description("开仓冻结金额")]
        public double LongFrozenAmount;

        [Description("开仓冻结金额")]
        public double ShortFrozenAmount;

        [Description("开仓量")]
        public int OpenVolume;

        [Description("平仓量")]
        public int CloseVolume;

        [Description("开仓金额")]
        public double OpenAmount;

        [Description("平仓金额")]
        public double CloseAmount;

        [Description("持仓成本")]
        public double PositionCost;

        [Description("上次占用的保证金")]
        public double PreMargin;

        [Description("占用的保证金")]
        public double UseMargin;

        [Description("冻结的保证金")]
        public double FrozenMargin;

        [Description("冻结的资金")]
        public double FrozenCash;

        [Description("冻结的手续费")]
        public double FrozenCommission;

        [Description("资金差额")]
        public double CashIn;

        [Description("手续费")]
        public double Commission;

        [Description("平仓盈亏")]
        public double CloseProfit;

        [Description("持仓盈亏")]
        public double PositionProfit;

        [Description("上次结算价")]
        public double PreSettlementPrice;

        [Description("本次结算价")]
        public double SettlementPrice;

        /// <summary>
        /// TradingDay is a 9-byte string between doubles, so SettlementID after it is padded to the
        /// next 4-byte boundary and OpenCost to the next 8-byte one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public string TradingDay;

        [Description("结算编号")]
        public int SettlementID;

        [Description("开仓成本")]
        public double OpenCost;

        [Description("交易所保证金")]
        public double ExchangeMargin;

        [Description("组合成交形成的持仓")]
        public int CombPosition;

        [Description("组合多头冻结")]
        public int CombLongFrozen;

        [Description("组合空头冻结")]
        public int CombShortFrozen;

        [Description("逐日盯市平仓盈亏")]
        public double CloseProfitByDate;

        [Description("逐笔对冲平仓盈亏")]
        public double CloseProfitByTrade;

        [Description("今日持仓")]
        public int TodayPosition;

        /// <summary>
        /// The margin rates are the last fields declared, so nothing after MarginRateByVolume is
        /// read from a position reply.
        /// </summary>
        [Description("保证金率")]
        public double MarginRateByMoney;

        [Description("保证金率(按手数)")]
        public double MarginRateByVolume;
    }

    /// <summary>
    /// 投资者持仓明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorPositionDetailField
    {
        /// <summary>
        /// Only InstrumentID is declared, so a position detail reply gives the client the
        /// instrument and nothing more.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;
    }

    /// <summary>
    /// 资金账户
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingAccountField
    {
        /// <summary>
        /// BrokerID and AccountID take 11 + 13 = 24 bytes, already a multiple of 8, so the doubles
        /// that follow need no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        [Description("上次质押金额")]
        public double PreMortgage;

        [Description("上次信用额度")]
        public double PreCredit;

        [Description("上次存款额")]
        public double PreDeposit;

        [Description("上次结算准备金")]
        public double PreBalance;

        [Description("上次占用的保证金")]
        public double PreMargin;

        [Description("利息基数")]
        public double InterestBase;

        [Description("利息收入")]
        public double Interest;

        [Description("入金金额")]
        public double Deposit;

        [Description("出金金额")]
        public double Withdraw;

        [Description("冻结的保证金")]
        public double FrozenMargin;

        [Description("冻结的资金")]
        public double FrozenCash;

        [Description("冻结的手续费")]
        public double FrozenCommission;

        [Description("当前保证金总额")]
        public double CurrMargin;

        [Description("资金差额")]
        public double CashIn;

        [Description("手续费")]
        public double Commission;

        [Description("平仓盈亏")]
        public double CloseProfit;

        [Description("持仓盈亏")]
        public double PositionProfit;

        [Description("期货结算准备金")]
        public double Balance;

        /// <summary>
        /// Traced from offset 24: PreMortgage sits at 24, and Available, the 19th double, sits at
        /// 24 + 18 × 8 = 168.
        /// </summary>
        [Description("可用资金")]
        public double Available;

        [Description("可取资金")]
        public double WithdrawQuota;

        [Description("基本准备金")]
        public double Reserve;

        /// <summary>
        /// After 21 doubles, TradingDay starts at 24 + 21 × 8 = 192 and ends at 201. SettlementID
        /// is then padded to 204, and Credit starts at 208, an 8-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public string TradingDay;

        [Description("结算编号")]
        public int SettlementID;

        [Description("信用额度")]
        public double Credit;

        [Description("质押金额")]
        public double Mortgage;

        [Description("交易所保证金")]
        public double ExchangeMargin;

        [Description("投资者交割保证金")]
        public double DeliveryMargin;

        [Description("交易所交割保证金")]
        public double ExchangeDeliveryMargin;
    }

    /// <summary>
    /// 投资者. The client reads none of its fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInvestorField
    {
    }

    /// <summary>
    /// 用户登录应答
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcRspUserLoginField
    {
        /// <summary>
        /// The login reply starts with two date and time strings before BrokerID, in the native
        /// record's own order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public string TradingDay;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("登录成功时间")]
        public string LoginTime;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("交易系统名称")]
        public string SystemName;

        /// <summary>
        /// The five strings before it take 9 + 9 + 11 + 16 + 41 = 86 bytes, so FrontID is padded to
        /// offset 88 and SessionID sits at 92.
        /// </summary>
        [Description("前置编号")]
        public int FrontID;

        [Description("会话编号")]
        public int SessionID;

        /// <summary>
        /// MaxOrderRef is text of up to 12 characters, not a number, so a caller that needs its
        /// value must parse it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("最大报单引用")]
        public string MaxOrderRef;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("上期所时间")]
        public string SHFETime;
    }

    /// <summary>
    /// 投资者结算结果确认信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcSettlementInfoConfirmField
    {
        /// <summary>
        /// The confirmation record holds three strings only, so its size is 11 + 13 + 9 = 33 bytes
        /// with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("确认日期")]
        public string ConfirmDate;
    }

    /// <summary>
    /// 合约状态
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcInstrumentStatusField
    {
        /// <summary>
        /// The instrument is named twice, by ExchangeInstID and by InstrumentID. The strings take 9
        /// + 31 + 9 + 31 = 80 bytes, a multiple of 4, so InstrumentStatus follows with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约在交易所的代码")]
        public string ExchangeInstID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("结算组代码")]
        public string SettlementGroupID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        [Description("合约交易状态")]
        public CTPInstrumentStatusType InstrumentStatus;
    }

    /// <summary>
    /// 查询签约银行响应
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcContractBankField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// BankID and BankBrchID are buffers of 4 and 5, so they hold at most 3 and 4 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行代码")]
        public string BankID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("银行分中心代码")]
        public string BankBrchID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
        [Description("银行名称")]
        public string BankName;
    }

    /// <summary>
    /// 用户口令变更
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcUserPasswordUpdateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// Each password field has SizeConst 41, so at most 40 characters of OldPassword or
        /// NewPassword survive marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("原来的口令")]
        public string OldPassword;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("新的口令")]
        public string NewPassword;
    }

    /// <summary>
    /// 资金账户口令变更. The client reads none of its fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcTradingAccountPasswordUpdateField
    {
    }

    /// <summary>
    /// The kind of request a trader request ID was issued for; a reply is matched to its request
    /// by it. SearchYHZJ is the bank balance query (查询银行资金).
    /// </summary>
    public enum CTPRequestAction
    {
        /// <summary>
        /// SearchYHZJ is the enum's only member and, as its first member, has the value 0.
        /// </summary>
        SearchYHZJ
    }
}
