/*
 * Holds one exchange's trading settings: its trade type, code, permission and open flags, trading
 * limit, DotLength, and trade-time and DST lists. It also generates local order numbers.
 * GetNextLocalNumber increments a per-instance counter under a lock and prefixes it with
 * ExchangeCode. TradeTypeConfig resolves the configuration through the GetTradeTypeConfig
 * extension on TradeType. Instances are created and cached by TradeConfigDataManager, keyed by
 * ExchangeCode.
 */
using System;
using System.Windows.Forms;
namespace BaseLib
{
    /// <summary>
    /// 存放有关交易作信息
    /// </summary>
    public class TradeConfigData
    {
        /// <summary>
        /// 本地的委托单号本地化（暂时没有更好的方案，停盘重连会造成撤单异常）
        /// </summary>
        public long localCurrentNumber;
        /// <summary>
        /// GetNextLocalNumber takes this lock so that concurrent callers on the same instance each
        /// get a distinct, increasing number.
        /// </summary>
        public object lockStockLocalNo = new object();
        /// <summary>
        /// 该交易所的交易时间、夏令时
        /// </summary>
        public System.Collections.Generic.List<CommonClassLib.CommodityTradeTimeInfo> TradeTimeInfoList = new System.Collections.Generic.List<CommonClassLib.CommodityTradeTimeInfo>();
        /// <summary>
        /// Starts empty; nothing in this class adds to it or to TradeTimeInfoList.
        /// </summary>
        public System.Collections.Generic.List<CommonClassLib.DstInfo> DstInfoList = new System.Collections.Generic.List<CommonClassLib.DstInfo>();
        /// <summary>
        /// Sets only type and code; DotLength stays 0, every bool flag starts false, and
        /// OverMaxTerminalMoney starts at 0.
        /// </summary>
        public TradeConfigData(TradeType tradeType,string exchangeCode)
        {
            TradeType = tradeType;
            ExchangeCode = exchangeCode;
        }
        /// <summary>
        /// Runs the two-argument constructor first, then sets DotLength. The manager uses this
        /// constructor for stock exchanges with a non-default value (ASX 3, Shanghai and Shenzhen
        /// 2).
        /// </summary>
        public TradeConfigData(TradeType tradeType, string exchangeCode,int dotLength)
            :this(tradeType,exchangeCode)
        {
            DotLength = dotLength;
        }
        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get;
            set;
        }
        /// <summary>
        /// 交易所索引码
        /// </summary>
        public string ExchangeCode
        {
            get;
            set;
        }
        /// <summary>
        /// 交易所名称
        /// </summary>
        public string ExchangeName
        {
            get;
            set;
        }
        /// <summary>
        /// 交易所是否处于开放状态
        /// </summary>
        public bool IsOpen
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有交易权限
        /// </summary>
        public bool TradeRight
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有行情权限
        /// </summary>
        public bool MarketRight
        {
            get;
            set;
        }
        /// <summary>
        /// 是否显示与隐藏行情数据（行情要求也能屏蔽身份验证）
        /// </summary>
        public bool MarketDisplayRight
        {
            get;
            set;
        }
        /// <summary>
        /// 是否超过了最大的交易额
        /// </summary>
        public bool IsOverMaxTerminal
        {
            get;
            set;
        }
        /// <summary>
        /// 最大的交易额（超过了不允许交易）
        /// </summary>
        public decimal OverMaxTerminalMoney
        {
            get;
            set;
        }
        /// <summary>
        /// 是否自动发送邮件(与邮件设置中的属性相关,是否自动发送中的值属性)
        /// </summary>
        public bool IsAutoMailSend
        {
            get;
            set;
        }
        /// <summary>
        /// 下单数量最小为1最佳
        /// </summary>
        public int DotLength
        {
            get;
            set;
        }
        /// <summary>
        /// 获取下单的系统本地单号(本地化)
        /// </summary>
        /// <returns></returns>
        public string GetNextLocalNumber()
        {
            // The counter starts at 0 and is never reset here, so numbers are unique only per
            // instance. For example, with ExchangeCode "HKEX" the first two calls return "HKEX1"
            // and "HKEX2". A null ExchangeCode yields just the digits.
            lock (lockStockLocalNo)
            {
                localCurrentNumber++;
                return ExchangeCode + localCurrentNumber.ToString();
            }
        }
        /// <summary>
        /// 获取当前交易类型对应的配置类
        /// </summary>
        public TradeTypeConfigAttribute TradeTypeConfig
        {
            get
            {
                try
                {
                    // If the extension throws, the exception is logged and the property returns
                    // null, so callers should check for null.
                    return TradeType.GetTradeTypeConfig();
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                return null;
            }
        }
    }
}
