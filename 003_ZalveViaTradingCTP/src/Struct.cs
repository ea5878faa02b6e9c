using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 结算账户
    /// </summary>
    public struct CThostFtdcAccountregisterField
    {
        /// <summary>
        /// 交易日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日期")]
        public string TradeDay;

        /// <summary>
        /// 银行编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行编码")]
        public string BankID;

        /// <summary>
        /// 银行分支机构编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        [Description("银行分支机构编码")]
        public string BankBranchID;

        /// <summary>
        /// 银行账户
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        [Description("银行帐号")]
        public string BankAccount;

        /// <summary>
        /// 期货公司编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("期货公司编码")]
        public string BrokerID;

        /// <summary>
        /// 期货公司分支机构编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("期货公司分支机构编码")]
        public string BrokerBranchID;

        /// <summary>
        /// 账户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        /// <summary>
        /// IdCardType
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
        /// 客户姓名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
        [Description("客户姓名")]
        public string CustomerName;

        /// <summary>
        /// 币种代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("币种代码")]
        public string CurrencyID;

        /// <summary>
        /// CTPOpenOrDestroyType
        /// </summary>
        [Description("开销户类别")]
        public CTPOpenOrDestroyType OpenOrDestroy;

        /// <summary>
        /// 签约日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("签约日期")]
        public string RegDate;

        /// <summary>
        /// 解约日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("解约日期")]
        public string OutDate;

        /// <summary>
        /// TID
        /// </summary>
        [Description("交易ID")]
        public int TID;

        /// <summary>
        /// CTPCustType
        /// </summary>
        [Description("客户类型")]
        public CTPCustType CustType;

        /// <summary>
        /// CTPBankAccType
        /// </summary>
        [Description("银行帐号类型")]
        public CTPBankAccType BankAccType;
    }

    /// <summary>
    /// 客户端认证信息
    /// </summary>
    public struct CThostFtdcAuthenticationInfoField
    {
         /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 用户端产品信息
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("用户端产品信息")]
        public string UserProductInfo;

        /// <summary>
        /// 认证信息
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        [Description("认证信息")]
        public string AuthInfo;

        /// <summary>
        /// 是否为认证结果
        /// </summary>
        [Description("是否为认证结果")]
        public bool IsResult;
    }

    /// <summary>
    /// 经纪公司资金
    /// </summary>
    public struct CThostFtdcBrokerDepositField
    {
        /// <summary>
        /// 交易日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日期")]
        public string TradingDay;

        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 会员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("会员代码")]
        public string ParticipantID;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 上次结算准备金
        /// </summary>
        [Description("上次结算准备金")]
        public Double PreBalance;

        /// <summary>
        /// 当前保证金总额
        /// </summary>
        [Description("当前保证金总额")]
        public Double CurrMargin;

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        [Description("平仓盈亏")]
        public Double CloseProfit;

        /// <summary>
        /// 期货结算准备金
        /// </summary>
        [Description("期货结算准备金")]
        public Double Balance;

        /// <summary>
        /// 入金金额
        /// </summary>
        [Description("入金金额")]
        public Double Deposit;

        /// <summary>
        /// 出金金额
        /// </summary>
        [Description("出金金额")]
        public Double Withdraw;

        /// <summary>
        /// 可提资金
        /// </summary>
        [Description("可提资金")]
        public Double Available;

        /// <summary>
        /// 基本准备金
        /// </summary>
        [Description("基本准备金")]
        public Double Reserve;

        /// <summary>
        /// 冻结的保证金
        /// </summary>
        [Description("冻结的保证金")]
        public Double FrozenMargin;
    }

    /// <summary>
    /// 经纪公司同步
    /// </summary>
    public struct CThostFtdcBrokerSyncField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;
    }

    /// <summary>
    /// 经纪公司交易算法
    /// </summary>
    public struct CThostFtdcBrokerTradingAlgosField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        /// <summary>
        /// 持仓处理算法编号
        /// </summary>
        [Description("持仓处理算法编号")]
        public CTPHandlePositionAlgoIDType HandlePositionAlgoID;

        /// <summary>
        /// 寻找保证金率算法编号
        /// </summary>
        [Description("寻找保证金率算法编号")]
        public CTPFindMarginRateAlgoIDType FindMarginRateAlgoID;

        /// <summary>
        /// 资金处理算法编号
        /// </summary>
        [Description("资金处理算法编号")]
        public CTPHandleTradingAccountAlgoIDType HandleTradingAccountAlgoID;
    }

    /// <summary>
    /// 经纪公司交易参数
    /// </summary>
    public struct CThostFtdcBrokerTradingParamsField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 投资者代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        /// <summary>
        /// 保证金价格类型
        /// </summary>
        [Description("保证金价格类型")]
        public CTPMarginPriceType MarginPriceType;

        /// <summary>
        /// 盈亏算法
        /// </summary>
        [Description("盈亏算法")]
        public CTPAlgorithmType Algorithm;

        /// <summary>
        /// 可用是否包含平仓盈利
        /// </summary>
        [Description("可用是否包含平仓盈利")]
        public CTPIncludeCloseProfitType AvailIncludeCloseProfit;
    }

    /// <summary>
    /// 经纪公司用户
    /// </summary>
    public struct CThostFtdcBrokerUserField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 用户名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        [Description("用户名称")]
        public string UserName;

        /// <summary>
        /// 用户类型
        /// </summary>
        [Description("用户类型")]
        public CTPUserType UserType;

        /// <summary>
        /// 是否活跃
        /// </summary>
        [Description("是否活跃")]
        public bool IsActive;

        /// <summary>
        /// 是否使用令牌
        /// </summary>
        [Description("是否使用令牌")]
        public bool IsUsingOTP;
    }

    /// <summary>
    /// 经纪公司用户功能权限
    /// </summary>
    public struct CThostFtdcBrokerUserFunctionField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 经纪公司功能代码
        /// </summary>
        [Description("经纪公司功能代码")]
        public CTPBrokerFunctionCodeType BrokerFunctionCode;
    }

    /// <summary>
    /// 经纪公司用户权限分配
    /// </summary>
    public struct CThostFtdcBrokerUserRightAssignField
    {
        /// <summary>
        /// 应用单元代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("应用单元代码")]
        public string BrokerID;

        /// <summary>
        /// 交易中心代码
        /// </summary>
        [Description("交易中心代码")]
        public int DRIdentityID;

        /// <summary>
        /// 能否交易
        /// </summary>
        [Description("能否交易")]
        public bool Tradeable;
    }

    /// <summary>
    /// 经纪公司可提资金算法表
    /// </summary>
    public struct CThostFtdcBrokerWithdrawAlgorithmField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 可提资金算法
        /// </summary>
        [Description("可提资金算法")]
        public CTPAlgorithmType WithdrawAlgorithm;

        /// <summary>
        /// 资金使用率
        /// </summary>
        [Description("资金使用率")]
        public Double UsingRatio;

        /// <summary>
        /// 可提是否包含平仓盈利
        /// </summary>
        [Description("可提是否包含平仓盈利")]
        public CTPIncludeCloseProfitType IncludeCloseProfit;

        /// <summary>
        /// 本日无仓且无成交客户是否受可提比例限制
        /// </summary>
        [Description("本日无仓且无成交客户是否受可提比例限制")]
        public CTPAllWithoutTradeType AllWithoutTrade;

        /// <summary>
        /// 可用是否包含平仓盈利
        /// </summary>
        [Description("可用是否包含平仓盈利")]
        public CTPIncludeCloseProfitType AvailIncludeCloseProfit;

        /// <summary>
        /// 是否启用用户事件
        /// </summary>
        [Description("是否启用用户事件")]
        public bool IsBrokerUserEvent;
    }

    /// <summary>
    /// 保证金监管系统经纪公司资金账户密钥
    /// </summary>
    public struct CThostFtdcCFMMCTradingAccountKeyField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 经纪公司统一编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司统一编码")]
        public string ParticipantID;

        /// <summary>
        /// 投资者帐号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        /// <summary>
        /// 密钥编号
        /// </summary>
        [Description("密钥编号")]
        public int KeyID;

        /// <summary>
        /// 动态密钥
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("动态密钥")]
        public string CurrentKey;
    }
}
