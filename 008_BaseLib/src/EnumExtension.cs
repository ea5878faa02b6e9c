/*
 * Maps enum members and instruments to TradeType values. GetDescription reads a member's
 * DescriptionAttribute by reflection, and the string GetTradeType compares account-type strings
 * against those descriptions. The LoginUserType overload maps login kinds directly, and
 * MarketTypeConvert picks a TradeType from a StockInfo or, when none is given, from global window
 * state. Each of these four methods catches exceptions, logs them through
 * GlobalFunctions.logException and returns null or TradeType.None. TradeTypeConfigAttribute
 * records each instance it constructs in a shared static dictionary keyed by TradeType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;


namespace BaseLib
{
    /// <summary>
    /// 枚举类型扩展
    /// </summary>
    public static partial class EnumExtension
    {
        /// <summary>
        /// 获取枚举类型的描述
        /// </summary>
        /// <param name="value">枚举类型</param>
        /// <param name="nameInstead">描述不存在的情况下是否返回名称，若为true则在没有描述特性的时候返回名称</param>
        /// <returns></returns>
        public static string GetDescription(this Enum value, bool nameInstead = true)
        {
            try
            {
                // A null value throws here; the catch logs it and returns null.
                Type type = value.GetType();
                // GetName gives null for a value that no member has, such as an int cast to the
                // enum, and the method returns null then.
                string name = Enum.GetName(type, value);
                if (name == null)
                {
                    return null;
                }

                FieldInfo field = type.GetField(name);
                var customAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (customAttribute == null)
                {
                    // With no attribute, nameInstead true gives the member name, so a member named
                    // Spot with no description gives "Spot"; false falls through to the null
                    // below.
                    if (nameInstead)
                    {
                        return name;
                    }
                }

                return customAttribute == null ? null : customAttribute.Description;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Maps an account-type string to a TradeType by comparing it with each member's
        /// description, or with its name where there is no description. Members are tried in this
        /// order and the first match wins. FuturesCNOut and anything unmatched, including null,
        /// give None. The stocks account's type ("1") is StockHA's description and gives Stock.
        /// </summary>
        public static TradeType GetTradeType(this String userType)
        {
            try
            {
                // Each test calls GetDescription afresh, so one call does the reflection up to six
                // times; the == comparison is ordinal and case-sensitive.
                if (userType == GetDescription(TradeType.Futures))
                {
                    return TradeType.Futures;
                }
                if (userType == GetDescription(TradeType.FuturesInner))
                {
                    return TradeType.FuturesInner;
                }
                if (userType == GetDescription(TradeType.StockHA))
                {
                    return TradeType.Stock;
                }
                if (userType == GetDescription(TradeType.StockCN))
                {
                    return TradeType.StockCN;
                }
                if (userType == GetDescription(TradeType.Spot))
                {
                    return TradeType.Spot;
                }
                if (userType == GetDescription(TradeType.TELNORIO))
                {
                    return TradeType.TELNORIO;
                }
                return TradeType.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return TradeType.None;
            }
        }

        /// <summary>
        /// 获取投资类型
        /// </summary>
        /// <param name="userType">登陆账户类型</param>
        /// <returns></returns>
        public static TradeType GetTradeType(LoginUserType userType)
        {
            try
            {
                if (userType == LoginUserType.Futures)
                {
                    return TradeType.Futures;
                }
                // LoginUserType.FuturesCN maps to FuturesInner, not to a FuturesCN trade type.
                if (userType == LoginUserType.FuturesCN)
                {
                    return TradeType.FuturesInner;
                }
                if (userType == LoginUserType.Stock)
                {
                    return TradeType.Stock;
                }
                if (userType == LoginUserType.StockCN)
                {
                    return TradeType.StockCN;
                }
                if (userType == LoginUserType.Spot)
                {
                    return TradeType.Spot;
                }
                if (userType == LoginUserType.TELNORIO)
                {
                    return TradeType.TELNORIO;
                }
                // Any other LoginUserType value, including an int cast to the enum that no member
                // has, gives None.
                return TradeType.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return TradeType.None;
            }
        }

        /// <summary>
        /// Picks the TradeType for an instrument: with a StockInfo, its own TradeType is checked
        /// first and then its MarketType string against GlobalConstants; with null, global state
        /// decides.
        /// </summary>
        public static TradeType MarketTypeConvert(this StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    // With no instrument, GlobalValues.currType in 3, 6, 7 or 8 gives Futures
                    // before the active market window is looked at.
                    if (new[] { 3, 6, 7, 8 }.Contains(GlobalValues.currType)) return TradeType.Futures;
                    if (GlobalValues.activedMarketFormKey == MarketFormKey.FormMarketStockHk)
                        return TradeType.Stock;
                    if (GlobalValues.activedMarketFormKey == MarketFormKey.FormMarketFuturesOut)
                        return TradeType.Futures;

                    if (GlobalValues.activedMarketFormKey == MarketFormKey.FormMarketFuturesInner)
                        return TradeType.FuturesInner;
                    return TradeType.None;
                }
                string marketType = stockInfo.MarketType;
                // FuturesCNOut passes through unchanged ahead of every market-type test, so its
                // MarketType string never matters.
                if (stockInfo.TradeType == TradeType.FuturesCNOut)
                    return TradeType.FuturesCNOut;
                // Any TradeType that TradeType.Stock.Contains accepts collapses to Stock, again
                // before MarketType is read.
                if (TradeType.Stock.Contains(stockInfo.TradeType))
                    return TradeType.Stock;
                // Strategy instruments are treated as Futures, the same as outer futures.
                if (marketType == GlobalConstants.MarketType_FuturesOut || marketType == GlobalConstants.MarketType_Strategy)
                    return TradeType.Futures;
                if (marketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // GlobalValues.InnerTradeFlag reroutes inner futures to Futures; otherwise
                    // they stay FuturesInner.
                    if (GlobalValues.InnerTradeFlag)
                        return TradeType.Futures;
                    return TradeType.FuturesInner;
                }
                if (marketType == GlobalConstants.MarketType_StockCN)
                    return TradeType.StockCN;
                if (marketType == GlobalConstants.MarketType_Spot)
                    return TradeType.Spot;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached when no test matched or an exception was logged, so an instrument with an
            // unknown MarketType gives None.
            return TradeType.None;
        }
    }

    /// <summary>
    /// 交易类型配置特性
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TradeTypeConfigAttribute : Attribute
    {
        /// <summary>
        /// TradeType ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// TradeType 的市场名称
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        ///  EXCHANGE NO
        /// </summary>
        public string ExchangeCode { get; set; }

        /// <summary>
        /// TradeType ID
        /// </summary>
        /// <param name="tradeType">交易类型</param>
        /// <param name="exchangeCode">交易所</param>
        public TradeTypeConfigAttribute(TradeType tradeType, string exchangeCode)
        {
            // Attribute constructors run each time the attribute is read by reflection, not when
            // the type loads, so dic holds entries only for attributes already read, and each read
            // replaces the entry with the newest instance.
            dic[tradeType] = this;
            ID = (int)tradeType;
            ExchangeCode = exchangeCode;
            // Text comes from the key "Common_MarketType_" plus the enum name, so TradeType.Spot
            // looks up "Common_MarketType_Spot".
            Text = GlobalFunctions.getTxtByKey("Common_MarketType_" + tradeType.ToString());
        }

        /// <summary>
        /// TradeType ID
        /// </summary>
        /// <param name="tradeType">交易类型</param>
        /// <param name="exchangeCode">交易所</param>
        /// <param name="textKey">国际化key</param>
        public TradeTypeConfigAttribute(TradeType tradeType, string exchangeCode, string textKey)
            : this(tradeType, exchangeCode)
        {
            // The chained constructor has already looked up the default key; this second lookup
            // overwrites Text with the given key's text.
            Text = GlobalFunctions.getTxtByKey(textKey);
        }

        /// <summary>
        /// Dictionary
        /// </summary>
        public static Dictionary<TradeType, TradeTypeConfigAttribute> dic = new Dictionary<TradeType, TradeTypeConfigAttribute>();
    }
}
