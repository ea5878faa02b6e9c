/*
 * Declares value types laid out to match native CTP market-data, notice and bank account query
 * records so the interop marshaller can copy them. None carries a StructLayout attribute, so each
 * uses C#'s default sequential layout: fields sit in declaration order with natural alignment.
 * Reordering, inserting or resizing any field shifts every later offset and breaks whatever is
 * read across the boundary. Fixed-size text uses ByValTStr, where SizeConst counts the terminating
 * null. The message body and error text stay as raw byte arrays of 501 and 81 bytes, and the
 * caller has to decode them. Each Description attribute holds a display label that reflection can
 * read and that has no effect on marshaling. The enum fields in the account query record marshal
 * at the width of each enum's underlying type.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalveVia.Trading.CTP
{
    #region 行情数据结构

    /// <summary>
    /// Top-of-book bid and ask, with one price and one volume per side. Under default packing each
    /// Int32 is followed by four padding bytes before the next double. BidPrice1 therefore sits at
    /// offset 0, BidVolume1 at 8, AskPrice1 at 16 and AskVolume1 at 24, and Marshal.SizeOf reports
    /// 32 rather than 24. The struct holds only double and Int32 fields, so it is blittable and its
    /// managed and native layouts agree.
    /// </summary>
    public struct CThostFtdcMarketDataBestPriceField
    {
        ///申买价一
        [Description("申买价一")]
        public double BidPrice1;
        ///申买量一
        [Description("申买量一")]
        public Int32 BidVolume1;
        ///申卖价一
        [Description("申卖价一")]
        public double AskPrice1;
        ///申卖量一
        [Description("申卖量一")]
        public Int32 AskVolume1;
    };

    /// <summary>
    /// Second and third bid levels, with the same shape as the best-price struct: two price/volume
    /// pairs at offsets 0, 8, 16 and 24, giving a 32-byte record. The level numbering continues
    /// from BidPrice1. A bid side deeper than one level has to be put together from this struct and
    /// the levels-four-and-five struct, because this file declares no ask levels beyond the first.
    /// </summary>
    public struct CThostFtdcMarketDataBid23Field
    {
        ///申买价二
        [Description("申买价二")]
        public double BidPrice2;
        ///申买量二
        [Description("申买量二")]
        public Int32 BidVolume2;
        ///申买价三
        [Description("申买价三")]
        public double BidPrice3;
        ///申买量三
        [Description("申买量三")]
        public Int32 BidVolume3;
    };

    /// <summary>
    /// Fourth and fifth bid levels, with the same 32-byte layout of a double followed by a padded
    /// Int32 used by the other level structs. Changing a double to an Int32 here, or adding a
    /// field, changes that size and those offsets, so the layout has to stay in step with the
    /// native record.
    /// </summary>
    public struct CThostFtdcMarketDataBid45Field
    {
        ///申买价四
        [Description("申买价四")]
        public double BidPrice4;
        ///申买量四
        [Description("申买量四")]
        public Int32 BidVolume4;
        ///申买价五
        [Description("申买价五")]
        public double BidPrice5;
        ///申买量五
        [Description("申买量五")]
        public Int32 BidVolume5;
    };

    /// <summary>
    /// Holds only the exchange code, in a 9-byte ANSI buffer that is the whole native record. At
    /// most eight characters fit before the terminating null, so a longer code does not round-trip
    /// intact.
    /// </summary>
    public struct CThostFtdcMarketDataExchangeField
    {
        ///交易所代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;
    };

    /// <summary>
    /// Full snapshot for one instrument. The four leading strings take 9 + 31 + 9 + 31 = 80 bytes,
    /// which is already a multiple of 8, so LastPrice starts at offset 80 with no padding. Volume
    /// is the only Int32 among the numbers: it sits at 136, and four padding bytes follow before
    /// Turnover at 144. CurrDelta ends at 208, UpdateTime then takes 9 bytes, and three padding
    /// bytes align UpdateMillisec to 220. The record totals 224 bytes. Inserting a field anywhere
    /// before UpdateMillisec moves all of these offsets.
    /// </summary>
    public struct CThostFtdcMarketDataField
    {
        ///交易日
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易日")]
        public string TradingDay;
        ///合约代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;
        ///交易所代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("交易所代码")]
        public string ExchangeID;
        ///合约在交易所的代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约在交易所的代码")]
        public string ExchangeInstID;
        ///最新价
        [Description("最新价")]
        public double LastPrice;
        ///上次结算价
        [Description("上次结算价")]
        public double PreSettlementPrice;
        ///昨收盘
        [Description("昨收盘")]
        public double PreClosePrice;
        ///昨持仓量
        [Description("昨持仓量")]
        public double PreOpenInterest;
        ///今开盘
        [Description("今开盘")]
        public double OpenPrice;
        ///最高价
        [Description("最高价")]
        public double HighestPrice;
        ///最低价
        [Description("最低价")]
        public double LowestPrice;
        ///数量
        [Description("数量")]
        public Int32 Volume;
        ///成交金额
        [Description("成交金额")]
        public double Turnover;
        ///持仓量
        [Description("持仓量")]
        public double OpenInterest;
        ///今收盘
        [Description("今收盘")]
        public double ClosePrice;
        ///本次结算价
        [Description("本次结算价")]
        public double SettlementPrice;
        ///涨停板价
        [Description("涨停板价")]
        public double UpperLimitPrice;
        ///跌停板价
        [Description("跌停板价")]
        public double LowerLimitPrice;
        ///昨虚实度
        [Description("昨虚实度")]
        public double PreDelta;
        ///今虚实度
        [Description("今虚实度")]
        public double CurrDelta;
        ///最后修改时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("最后修改时间")]
        public string UpdateTime;
        ///最后修改毫秒
        [Description("最后修改毫秒")]
        public Int32 UpdateMillisec;
    };

    /// <summary>
    /// Latest-trade slice with the same LastPrice, Volume, Turnover and OpenInterest types as the
    /// full snapshot, laid out on their own. Volume sits at 8, four padding bytes follow, then
    /// Turnover at 16 and OpenInterest at 24, for 32 bytes in total. These offsets differ from the
    /// ones in the full snapshot, so values must be copied between the two field by field, never as
    /// raw memory.
    /// </summary>
    public struct CThostFtdcMarketDataLastMatchField
    {
        ///最新价
        [Description("最新价")]
        public double LastPrice;
        ///数量
        [Description("数量")]
        public Int32 Volume;
        ///成交金额
        [Description("成交金额")]
        public double Turnover;
        ///持仓量
        [Description("持仓量")]
        public double OpenInterest;
    };
    
    /// <summary>
    /// Daily open, high, low, close, limit, settlement and current delta values stored as eight
    /// consecutive doubles. There are no integer or string fields, so there is no padding: the
    /// record is 64 bytes and field n, counting from zero, sits at offset 8 × n. Unlike the full
    /// snapshot, it carries no previous-day values and no timestamp.
    /// </summary>
    public struct CThostFtdcMarketDataStaticField
    {
        ///今开盘
        [Description("今开盘")]
        public double OpenPrice;
        ///最高价
        [Description("最高价")]
        public double HighestPrice;
        ///最低价
        [Description("最低价")]
        public double LowestPrice;
        ///今收盘
        [Description("今收盘")]
        public double ClosePrice;
        ///涨停板价
        [Description("涨停板价")]
        public double UpperLimitPrice;
        ///跌停板价
        [Description("跌停板价")]
        public double LowerLimitPrice;
        ///本次结算价
        [Description("本次结算价")]
        public double SettlementPrice;
        ///今虚实度
        [Description("今虚实度")]
        public double CurrDelta;
    };

    /// <summary>
    /// Pairs an instrument code with its last update time. InstrumentID and UpdateTime take 31 + 9
    /// = 40 bytes, which is already 4-aligned, so UpdateMillisec follows directly at 40 and the
    /// record is 44 bytes. The struct holds no double, so its alignment is 4 rather than 8. The
    /// ByValTStr limits still apply: up to 30 characters of instrument code and 8 characters of
    /// time text survive marshaling.
    /// </summary>
    public struct CThostFtdcMarketDataUpdateTimeField
    {
        ///合约代码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        [Description("合约代码")]
        public string InstrumentID;
        ///最后修改时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        [Description("最后修改时间")]
        public string UpdateTime;
        ///最后修改毫秒
        [Description("最后修改毫秒")]
        public Int32 UpdateMillisec;
    };
    #endregion

            /// <summary>
        /// 通知
        /// </summary>	
        public struct CThostFtdcNoticeField
        {
        
            /// <summary>
            /// 经纪公司代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
            [Description("经纪公司代码")]
            public string BrokerID;
        
            /// <summary>
            /// 消息正文
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 501)]

            [Description("消息正文")]
            public byte[] Content;
        
            /// <summary>
            /// 经纪公司通知内容序列号
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=2)]
            [Description("经纪公司通知内容序列号")]
            public string SequenceLabel;
        };
        /// <summary>
        /// 查询账户信息的通知
        /// </summary>	
        public struct CThostFtdcNotifyQueryAccountField
        {
        
            /// <summary>
            /// 业务功能码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=7)]
            [Description("业务功能码")]
            public string TradeCode;
        
            /// <summary>
            /// 银行代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=4)]
            [Description("银行代码")]
            public string BankID;
        
            /// <summary>
            /// 银行分支机构代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=5)]
            [Description("银行分支机构代码")]
            public string BankBranchID;
        
            /// <summary>
            /// 期商代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
            [Description("期商代码")]
            public string BrokerID;
        
            /// <summary>
            /// 期商分支机构代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=31)]
            [Description("期商分支机构代码")]
            public string BrokerBranchID;
        
            /// <summary>
            /// 交易日期
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
            [Description("交易日期")]
            public string TradeDate;
        
            /// <summary>
            /// 交易时间
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
            [Description("交易时间")]
            public string TradeTime;
        
            /// <summary>
            /// 银行流水号
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
            [Description("银行流水号")]
            public string BankSerial;
        
            /// <summary>
            /// 交易系统日期 
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=9)]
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
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=51)]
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
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=51)]
            [Description("证件号码")]
            public string IdentifiedCardNo;
        
            /// <summary>
            /// 客户类型
            /// </summary>	
            [Description("客户类型")]
            public CTPCustType CustType;
        
            /// <summary>
            /// 银行帐号
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=41)]
            [Description("银行帐号")]
            public string BankAccount;
        
            /// <summary>
            /// 银行密码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=41)]
            [Description("银行密码")]
            public string BankPassWord;
        
            /// <summary>
            /// 投资者帐号
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=13)]
            [Description("投资者帐号")]
            public string AccountID;
        
            /// <summary>
            /// 期货密码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=41)]
            [Description("期货密码")]
            public string Password;
        
            /// <summary>
            /// 期货公司流水号
            /// </summary>	
            [Description("期货公司流水号")]
            public int FutureSerial;
        
            /// <summary>
            /// 安装编号
            /// </summary>	
            [Description("安装编号")]
            public int InstallID;
        
            /// <summary>
            /// 用户标识
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=16)]
            [Description("用户标识")]
            public string UserID;
        
            /// <summary>
            /// 验证客户证件号码标志
            /// </summary>	
            [Description("验证客户证件号码标志")]
            public CTPYesNoIndicatorType VerifyCertNoFlag;
        
            /// <summary>
            /// 币种代码
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=4)]
            [Description("币种代码")]
            public string CurrencyID;
        
            /// <summary>
            /// 摘要
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=36)]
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
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=3)]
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
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=33)]
            [Description("期货公司银行编码")]
            public string BrokerIDByBank;
        
            /// <summary>
            /// 期货单位帐号
            /// </summary>	
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=41)]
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
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=17)]
            [Description("交易柜员")]
            public string OperNo;
        
            /// <summary>
            /// 请求编号
            /// </summary>	
            [Description("请求编号")]
            public int RequestID;
        
            /// <summary>
            /// 交易ID
            /// </summary>	
            [Description("交易ID")]
            public int TID;
        
            /// <summary>
            /// 银行可用金额
            /// </summary>	
            [Description("银行可用金额")]
            public double BankUseAmount;
        
            /// <summary>
            /// 银行可取金额
            /// </summary>	
            [Description("银行可取金额")]
            public double BankFetchAmount;
        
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
        };

}
