namespace ZalveVia.Trading.CTP
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // CThostFtdcQueryMaxOrderVolumeWithPriceField

    public struct CThostFtdcQueryMaxOrderVolumeWithPriceField
    {
        #region 字段

        // 经纪公司代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        // 投资者代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        // 合约代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;

        // 买卖方向
        [Description("买卖方向")]
        public CTPDirectionType Direction;

        // 开平标志
        [Description("开平标志")]
        public CTPOffsetFlagType OffsetFlag;

        // 投机套保标志
        [Description("投机套保标志")]
        public CTPHedgeFlagType HedgeFlag;

        // 最大允许报单数量
        [Description("最大允许报单数量")]
        public int MaxVolume;

        // 报单价格
        [Description("报单价格")]
        public double Price;
        #endregion
    }

    // CThostFtdcRemoveParkedOrderActionField

    public struct CThostFtdcRemoveParkedOrderActionField
    {
        #region 字段

        // 经纪公司代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        // 投资者代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        // 预埋撤单编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("预埋撤单编号")]
        public string ParkedOrderActionID;
        #endregion
    }

    // CThostFtdcRemoveParkedOrderField

    public struct CThostFtdcRemoveParkedOrderField
    {
        #region 字段

        // 经纪公司代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        // 投资者代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("投资者代码")]
        public string InvestorID;

        // 预埋报单编号

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        [Description("预埋报单编号")]
        public string ParkedOrderID;
        #endregion
    }

    // CThostFtdcReqAuthenticateField

    public struct CThostFtdcReqAuthenticateField
    {
        #region 字段

        // 经纪公司代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("经纪公司代码")]
        public string BrokerID;

        // 用户代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [Description("用户代码")]
        public string UserID;

        // 用户端产品信息

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        [Description("用户端产品信息")]
        public string UserProductInfo;

        // 认证码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        [Description("认证码")]
        public string AuthCode;

        // App代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        [Description("App代码")]
        public string AppID;
        #endregion
    }
}
