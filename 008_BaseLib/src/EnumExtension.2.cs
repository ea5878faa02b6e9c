using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BaseLib
{
    /// <summary>
    /// 枚举扩展类
    /// </summary>
    public static partial class EnumExtension
    {
        //得到枚举标示字符串
        public static string GetDescription(this Enum value, bool nameInstead = true)
        {
            // A null value throws from GetType inside this try; it is logged and null is returned.
            try
            {
                Type type = value.GetType();
                // GetName returns null when the value matches no single member, such as an
                // out-of-range cast.
                string name = Enum.GetName(type, value);
                if (name == null)
                    return null;
                System.ComponentModel.DescriptionAttribute attribute = Attribute.GetCustomAttribute(type.GetField(name), typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
                // With nameInstead true, a member without a Description yields its own name
                // instead of null.
                if (attribute == null && nameInstead == true)
                    return name;
                return attribute == null ? null : attribute.Description;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }



    }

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
        /// Filled only as attribute instances are constructed, which happens when reflection reads
        /// the attributes; until then it is empty, and each later read replaces the entry.
        /// </summary>
        public static Dictionary<TradeType, TradeTypeTypeConfigAttribute> dic = new Dictionary<TradeType,TradeTypeTypeConfigAttribute>();

        public TradeTypeTypeConfigAttribute(TradeType tradeType,string exchangeCode)
        {
            dic[tradeType] = this;

            this.ID = (int)tradeType;
            this.ExchangeCode = exchangeCode;
            // The text key is built from the member name, e.g. TradeType.Spot looks up
            // "Common_MarketType_Spot".
            this.Text = GlobalFunctions.getTxtByKey("Common_MarketType_" + tradeType.ToString());
        }

        public TradeTypeTypeConfigAttribute(TradeType tradeType, string exchangeCode,string textKey)
            : this(tradeType, exchangeCode)
        {
            // Runs after the chained constructor, so this key's text replaces the default text.
            this.Text = GlobalFunctions.getTxtByKey(textKey);
        }
    }
}
