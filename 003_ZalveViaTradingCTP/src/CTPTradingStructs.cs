using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZalveVia.Trading.CTP
{
    /// <summary> 查询交易所 </summary>
    public struct CThostFtdcQryExchangeField
    {
        /// <summary>交易所代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;
    };

    /// <summary> CThostFtdcQryExchangeSequenceField </summary>
    public struct CThostFtdcQryExchangeSequenceField
    {
        /// <summary>交易所代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;
    };

    /// <summary> CThostFtdcQryFrontStatusField </summary>
    public struct CThostFtdcQryFrontStatusField
    {
        /// <summary>前置编号</summary>
        [Description("前置编号")]
        public int FrontID;
    };

    /// <summary> CThostFtdcQryInvestorGroupField </summary>
    public struct CThostFtdcQryInvestorGroupField
    {
        /// <summary>经纪公司代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;
    };

    /// <summary> CThostFtdcQryNoticeField </summary>
    public struct CThostFtdcQryNoticeField
    {
        /// <summary>经纪公司代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;
    };

    /// <summary> CThostFtdcQryProductField </summary>
    public struct CThostFtdcQryProductField
    {
        /// <summary>产品代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("产品代码")]
        public string ProductID;
    };

    /// <summary> CThostFtdcQrySuperUserField </summary>
    public struct CThostFtdcQrySuperUserField
    {
        /// <summary>用户代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;
    };

    /// <summary> CThostFtdcQrySuperUserFunctionField </summary>
    public struct CThostFtdcQrySuperUserFunctionField
    {
        /// <summary>用户代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;
    };

    /// <summary> CThostFtdcQrySyncStatusField </summary>
    public struct CThostFtdcQrySyncStatusField
    {
        /// <summary>交易日</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public string TradingDay;
    };

    /// <summary> CThostFtdcQryTransferSerialField </summary>
    public struct CThostFtdcQryTransferSerialField
    {
        /// <summary>经纪公司代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>投资者帐号</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        /// <summary>银行编码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行编码")]
        public string BankID;
    };

    /// <summary> CThostFtdcQryUserSessionField </summary>
    public struct CThostFtdcQryUserSessionField
    {
        /// <summary>前置编号</summary>
        [Description("前置编号")]
        public int FrontID;

        /// <summary>会话编号</summary>
        [Description("会话编号")]
        public int SessionID;

        /// <summary>经纪公司代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>用户代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;
    };

    /// <summary> CThostFtdcQueryMaxOrderVolumeField </summary>
    public struct CThostFtdcQueryMaxOrderVolumeField
    {
        /// <summary>经纪公司代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>投资者代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        /// <summary>合约代码</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        /// <summary>买卖方向</summary>
        [Description("买卖方向")]
        public CTPDirectionType Direction;

        /// <summary>开平标志</summary>
        [Description("开平标志")]
        public CTPOffsetFlagType OffsetFlag;

        /// <summary>投机套保标志</summary>
        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        /// <summary>最大允许报单数量</summary>
        [Description("最大允许报单数量")]
        public int MaxVolume;
    };
}
