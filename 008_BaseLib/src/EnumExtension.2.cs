using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BaseLib
{
    /// <summary>
    /// 枚举扩展类
    /// </summary>
    public static class EnumExtension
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


        /// <summary>
        /// Members are tested in this order and the first whose description equals userType wins;
        /// null or unmatched text gives None.
        /// </summary>
        public static TradeType GetTradeType(string userType)
        {
            try
            {
                if (userType == GetDescription(TradeType.Futures)) return TradeType.Futures;
                if (userType == GetDescription(TradeType.FuturesInner)) return TradeType.FuturesInner;
                if (userType == GetDescription(TradeType.StockHA)) return TradeType.StockHA;
                if (userType == GetDescription(TradeType.StockCN)) return TradeType.StockCN;
                if (userType == GetDescription(TradeType.Spot)) return TradeType.Spot;

                return TradeType.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return TradeType.None;
        }

        public static TradeType MarketTypeConvert(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    // With no contract, currType decides first; the active market form key is
                    // consulted only when currType is not in this set.
                    if (new int[] { 3, 6, 7, 8 }.Contains(GlobalValues.currType))
                    {
                        return TradeType.Futures;
                    }

                    if (GlobalValues.activedMarketFormKey == 2022)
                    {
                        return TradeType.StockHA;
                    }
                    else if (GlobalValues.activedMarketFormKey == 2000)
                    {
                        return TradeType.Futures;
                    }
                    else if (GlobalValues.activedMarketFormKey == 2012)
                    {
                        return TradeType.FuturesInner;
                    }
                    else { return TradeType.None; }
                }

                string marketType = stockInfo.MarketType;
                // FuturesCNOut is tested before the stock group and the market type, so it takes
                // precedence over both.
                if (stockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    return TradeType.FuturesCNOut;
                }
                else if (TradeType.Stock.Contains(stockInfo.TradeType))
                {
                    return TradeType.StockHA;
                }
                else if (marketType == GlobalConstants.MarketType_FuturesOut ||
                   marketType == GlobalConstants.MarketType_Strategy)
                {
                    // Strategy contracts map to the same trade type as outer futures.
                    return TradeType.Futures;
                }
                else if (marketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // InnerTradeFlag redirects inner futures contracts to the Futures trade type.
                    if (GlobalValues.InnerTradeFlag) return TradeType.Futures;
                    return TradeType.FuturesInner;
                }
                else if (marketType == GlobalConstants.MarketType_StockCN)
                {
                    return TradeType.StockCN;
                }
                else if (marketType == GlobalConstants.MarketType_Spot)
                {
                    return TradeType.Spot;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Also reached when marketType matches none of the constants above.
            return TradeType.None;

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
