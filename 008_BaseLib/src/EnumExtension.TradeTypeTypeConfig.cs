/*
 * An attribute that records itself in a shared static dictionary keyed by trade type whenever it
 * is constructed, which happens when reflection reads it. Each instance carries the enum's integer
 * value, an exchange code, and display text looked up by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BaseLib
{

    /// <summary>
    /// 交易方式的配置属性，通过Attribute可以轻松获取 交易方式的Text、ExchangeCode等配置属性
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TradeTypeTypeConfigAttribute : Attribute
    {
        public int ID { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// 每种交易方式对应的ExchangeCode（对应服务器的交易所）
        /// </summary>
        public string ExchangeCode { get; set; }

        /// <summary>
        /// Entries appear only as reflection constructs attribute instances. A later construction
        /// for the same TradeType overwrites the earlier entry through the indexer.
        /// </summary>
        public static Dictionary<TradeType, TradeTypeTypeConfigAttribute> dic = new Dictionary<TradeType,TradeTypeTypeConfigAttribute>();

        public TradeTypeTypeConfigAttribute(TradeType tradeType,string exchangeCode)
        {
            dic[tradeType] = this;

            this.ID = (int)tradeType;
            this.ExchangeCode = exchangeCode;
            this.Text = GlobalFunctions.getTxtByKey("Common_MarketType_" + tradeType.ToString());
        }

        public TradeTypeTypeConfigAttribute(TradeType tradeType, string exchangeCode,string textKey)
            : this(tradeType, exchangeCode)
        {
            // Runs after the chained constructor, replacing the text it fetched under the default
            // key.
            this.Text = GlobalFunctions.getTxtByKey(textKey);
        }
    }
}
