using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 开户信息
    /// </summary>
    public struct CThostFtdcOpenAccountField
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
        public byte[] ErrorMsg;
    }

    /// <summary>
    /// 报单操作
    /// </summary>
    public struct CThostFtdcOrderActionField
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
        /// 报单操作引用
        /// </summary>
        [Description("报单操作引用")]
        public int OrderActionRef;

        /// <summary>
        /// 报单引用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("报单引用")]
        public string OrderRef;

        /// <summary>
        /// 请求编号
        /// </summary>
        [Description("请求编号")]
        public int RequestID;

        /// <summary>
        /// 前置编号
        /// </summary>
        [Description("前置编号")]
        public int FrontID;

        /// <summary>
        /// 会话编号
        /// </summary>
        [Description("会话编号")]
        public int SessionID;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 报单编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("报单编号")]
        public string OrderSysID;

        /// <summary>
        /// 操作标志
        /// </summary>
        [Description("操作标志")]
        public CTPActionFlagType ActionFlag;

        /// <summary>
        /// 价格
        /// </summary>
        [Description("价格")]
        public Double LimitPrice;

        /// <summary>
        /// 数量变化
        /// </summary>
        [Description("数量变化")]
        public int VolumeChange;

        /// <summary>
        /// 操作日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("操作日期")]
        public string ActionDate;

        /// <summary>
        /// 操作时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("操作时间")]
        public string ActionTime;

        /// <summary>
        /// 交易所交易员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("交易所交易员代码")]
        public string TraderID;

        /// <summary>
        /// 安装编号
        /// </summary>
        [Description("安装编号")]
        public int InstallID;

        /// <summary>
        /// 本地报单编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("本地报单编号")]
        public string OrderLocalID;

        /// <summary>
        /// 操作本地编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("操作本地编号")]
        public string ActionLocalID;

        /// <summary>
        /// 会员代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("会员代码")]
        public string ParticipantID;

        /// <summary>
        /// 客户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("客户代码")]
        public string ClientID;

        /// <summary>
        /// 业务单元
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("业务单元")]
        public string BusinessUnit;

        /// <summary>
        /// 报单操作状态
        /// </summary>
        [Description("报单操作状态")]
        public CTPOrderActionStatusType OrderActionStatus;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 状态信息
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        [Description("状态信息")]
        public byte[] StatusMsg;

        /// <summary>
        /// 合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;
    }

    /// <summary>
    /// 输入预埋撤单单
    /// </summary>
    public struct CThostFtdcParkedOrderActionField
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
        /// 报单操作引用
        /// </summary>
        [Description("报单操作引用")]
        public int OrderActionRef;

        /// <summary>
        /// 报单引用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("报单引用")]
        public string OrderRef;

        /// <summary>
        /// 请求编号
        /// </summary>
        [Description("请求编号")]
        public int RequestID;

        /// <summary>
        /// 前置编号
        /// </summary>
        [Description("前置编号")]
        public int FrontID;

        /// <summary>
        /// 会话编号
        /// </summary>
        [Description("会话编号")]
        public int SessionID;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 报单编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("报单编号")]
        public string OrderSysID;

        /// <summary>
        /// 操作标志
        /// </summary>
        [Description("操作标志")]
        public CTPActionFlagType ActionFlag;

        /// <summary>
        /// 价格
        /// </summary>
        [Description("价格")]
        public Double LimitPrice;

        /// <summary>
        /// 数量变化
        /// </summary>
        [Description("数量变化")]
        public int VolumeChange;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        /// <summary>
        /// 预埋撤单单编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("预埋撤单单编号")]
        public string ParkedOrderActionID;

        /// <summary>
        /// 用户类型
        /// </summary>
        [Description("用户类型")]
        public CTPUserType UserType;

        /// <summary>
        /// 预埋撤单状态
        /// </summary>
        [Description("预埋撤单状态")]
        public CTPParkedOrderStatusType Status;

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
        public byte[] ErrorMsg;
    }

    /// <summary>
    /// 输入预埋单
    /// </summary>
    public struct CThostFtdcParkedOrderField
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
        /// 合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        /// <summary>
        /// 报单引用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("报单引用")]
        public string OrderRef;

        /// <summary>
        /// 用户代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        /// <summary>
        /// 报单价格条件
        /// </summary>
        [Description("报单价格条件")]
        public CTPOrderPriceType OrderPriceType;

        /// <summary>
        /// 买卖方向
        /// </summary>
        [Description("买卖方向")]
        public CTPDirectionType Direction;

        /// <summary>
        /// 开平标志
        /// </summary>
        [Description("开平标志")]
        public CTPOffsetFlagType OffsetFlag;

        /// <summary>
        /// 开平标志2
        /// </summary>
        [Description("开平标志2")]
        public CTPOffsetFlagType OffsetFlag2;

        /// <summary>
        /// 开平标志3
        /// </summary>
        [Description("开平标志3")]
        public CTPOffsetFlagType OffsetFlag3;

        /// <summary>
        /// 开平标志4
        /// </summary>
        [Description("开平标志4")]
        public CTPOffsetFlagType OffsetFlag4;

        /// <summary>
        /// 开平标志5
        /// </summary>
        [Description("开平标志5")]
        public CTPOffsetFlagType OffsetFlag5;

        /// <summary>
        /// 投机套保标志
        /// </summary>
        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        /// <summary>
        /// 投机套保标志2
        /// </summary>
        [Description("投机套保标志2")]
        public CTPHedgeFlagType HedgeFlag2;

        /// <summary>
        /// 投机套保标志3
        /// </summary>
        [Description("投机套保标志3")]
        public CTPHedgeFlagType HedgeFlag3;

        /// <summary>
        /// 投机套保标志4
        /// </summary>
        [Description("投机套保标志4")]
        public CTPHedgeFlagType HedgeFlag4;

        /// <summary>
        /// 投机套保标志5
        /// </summary>
        [Description("投机套保标志5")]
        public CTPHedgeFlagType HedgeFlag5;

        /// <summary>
        /// 价格
        /// </summary>
        [Description("价格")]
        public Double LimitPrice;

        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        public int VolumeTotalOriginal;

        /// <summary>
        /// 有效期类型
        /// </summary>
        [Description("有效期类型")]
        public CTPTimeConditionType TimeCondition;

        /// <summary>
        /// GTD日期
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("GTD日期")]
        public string GTDDate;

        /// <summary>
        /// 成交量类型
        /// </summary>
        [Description("成交量类型")]
        public CTPVolumeConditionType VolumeCondition;

        /// <summary>
        /// 最小成交量
        /// </summary>
        [Description("最小成交量")]
        public int MinVolume;

        /// <summary>
        /// 触发条件
        /// </summary>
        [Description("触发条件")]
        public CTPContingentConditionType ContingentCondition;

        /// <summary>
        /// 止损价
        /// </summary>
        [Description("止损价")]
        public Double StopPrice;

        /// <summary>
        /// 强平原因
        /// </summary>
        [Description("强平原因")]
        public CTPForceCloseReasonType ForceCloseReason;

        /// <summary>
        /// 自动挂起标志
        /// </summary>
        [Description("自动挂起标志")]
        public Boolean IsAutoSuspend;

        /// <summary>
        /// 业务单元
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("业务单元")]
        public string BusinessUnit;

        /// <summary>
        /// 请求编号
        /// </summary>
        [Description("请求编号")]
        public int RequestID;

        /// <summary>
        /// 用户强评标志
        /// </summary>
        [Description("用户强评标志")]
        public Boolean UserForceClose;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 预埋报单编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("预埋报单编号")]
        public string ParkedOrderID;

        /// <summary>
        /// 用户类型
        /// </summary>
        [Description("用户类型")]
        public CTPUserType UserType;

        /// <summary>
        /// 预埋单状态
        /// </summary>
        [Description("预埋单状态")]
        public CTPParkedOrderStatusType Status;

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
        public byte[] ErrorMsg;

        /// <summary>
        /// 互换单标志
        /// </summary>
        [Description("互换单标志")]
        public Boolean IsSwapOrder;
    }

    /// <summary>
    /// 投资者持仓盈亏算法
    /// </summary>
    public struct CThostFtdcPositionProfitAlgorithmField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 投资者帐号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        /// <summary>
        /// 盈亏算法
        /// </summary>
        [Description("盈亏算法")]
        public CTPAlgorithmType Algorithm;

        /// <summary>
        /// 备注
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 161)]
        [Description("备注")]
        public string Memo;
    }

    /// <summary>
    /// 产品
    /// </summary>
    public struct CThostFtdcProductField
    {
        /// <summary>
        /// 产品代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("产品代码")]
        public string ProductID;

        /// <summary>
        /// 产品名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        [Description("产品名称")]
        public string ProductName;

        /// <summary>
        /// 交易所代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;

        /// <summary>
        /// 产品类型
        /// </summary>
        [Description("产品类型")]
        public CTPProductClassType ProductClass;

        /// <summary>
        /// 合约数量乘数
        /// </summary>
        [Description("合约数量乘数")]
        public int VolumeMultiple;

        /// <summary>
        /// 最小变动价位
        /// </summary>
        [Description("最小变动价位")]
        public Double PriceTick;

        /// <summary>
        /// 市价单最大下单量
        /// </summary>
        [Description("市价单最大下单量")]
        public int MaxMarketOrderVolume;

        /// <summary>
        /// 市价单最小下单量
        /// </summary>
        [Description("市价单最小下单量")]
        public int MinMarketOrderVolume;

        /// <summary>
        /// 限价单最大下单量
        /// </summary>
        [Description("限价单最大下单量")]
        public int MaxLimitOrderVolume;

        /// <summary>
        /// 限价单最小下单量
        /// </summary>
        [Description("限价单最小下单量")]
        public int MinLimitOrderVolume;

        /// <summary>
        /// 持仓类型
        /// </summary>
        [Description("持仓类型")]
        public CTPPositionType PositionType;

        /// <summary>
        /// 持仓日期类型
        /// </summary>
        [Description("持仓日期类型")]
        public CTPPositionDateType PositionDateType;

        /// <summary>
        /// 平仓处理类型
        /// </summary>
        [Description("平仓处理类型")]
        public CTPCloseDealType CloseDealType;
    }

    /// <summary>
    /// 查询银行账户
    /// </summary>
    public struct CThostFtdcQryAccountregisterField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        /// <summary>
        /// 投资者帐号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者帐号")]
        public string AccountID;

        /// <summary>
        /// 银行编码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        [Description("银行编码")]
        public string BankID;
    }

    /// <summary>
    /// 查询经纪公司
    /// </summary>
    public struct CThostFtdcQryBrokerField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;
    }

    /// <summary>
    /// 用户事件查询
    /// </summary>
    public struct CThostFtdcQryBrokerUserEventField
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
        /// 用户事件类型
        /// </summary>
        [Description("用户事件类型")]
        public CTPUserEventType UserEventType;
    }

    /// <summary>
    /// 查询CFMMC经纪公司密钥
    /// </summary>
    public struct CThostFtdcQryCFMMCBrokerKeyField
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;
    }

    /// <summary>
    /// 查询组合合约分腿
    /// </summary>
    public struct CThostFtdcQryCombinationLegField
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
    }

    /// <summary>
    /// 查询行情
    /// </summary>
    public struct CThostFtdcQryDepthMarketDataField
    {
        /// <summary>
        /// 合约代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;
    }
}
