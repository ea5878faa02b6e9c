/*
 * Extension helpers used across the trading client: trade type lookup, enum flag tests, string
 * parsing and comparison, DPI scaling, message boxes, keyboard mapping and order price
 * calculation. Many wrap their body in a try/catch that logs through GlobalFunctions.logException
 * and returns a fallback such as null, "", false, 0, None or the input, so callers get a default
 * instead of an exception. Much of the work is delegated to GlobalFunctions. Shared state is read
 * from GlobalValues (SystemDpi and the keyboard maps) and from TradeTypeConfigAttribute.dic.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BaseLib
{
    public static partial class ZDExtensionMethods
    {

        /// <summary>
        /// Reads the cached attribute from TradeTypeConfigAttribute.dic first, and otherwise
        /// reflects on the enum field. A value that matches no named member has no name and gives
        /// null.
        /// </summary>
        public static TradeTypeConfigAttribute GetTradeTypeConfig(this TradeType value)
        {
            try
            {
                if (TradeTypeConfigAttribute.dic.ContainsKey(value))
                {
                    return TradeTypeConfigAttribute.dic[value];
                }
                Type type = value.GetType();
                string name = Enum.GetName(type, value);
                if (name == null)
                {
                    return null;
                }
                System.Reflection.FieldInfo field = type.GetField(name);
                return Attribute.GetCustomAttribute(field, typeof(TradeTypeConfigAttribute)) as TradeTypeConfigAttribute;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }


        /// <summary>
        /// Maps an exchange code to a trade type within the family given by tradeType. Futures and
        /// FuturesInner only confirm their own exchange code and otherwise give None. Stock tries
        /// each stock market's code, then StockCN, then falls back to plain Stock, and any other
        /// tradeType gives None. If a looked-up config is null, reading ExchangeCode throws, which
        /// is logged and gives None.
        /// </summary>
        public static TradeType GetTradeType(this string exchangeCode, TradeType tradeType)
        {
            try
            {
                if (tradeType == TradeType.Futures)
                {
                    if (exchangeCode == GetTradeTypeConfig(TradeType.Futures).ExchangeCode)
                    {
                        return TradeType.Futures;
                    }
                    return TradeType.None;
                }

                if (tradeType == TradeType.FuturesInner)
                {
                    if (exchangeCode == GetTradeTypeConfig(TradeType.FuturesInner).ExchangeCode)
                    {
                        return TradeType.FuturesInner;
                    }
                    return TradeType.None;
                }

                // Order matters here: the first market whose configured code equals exchangeCode
                // wins. The inner-stock check runs only after all of them fail.
                if (tradeType == TradeType.Stock)
                {
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockHK).ExchangeCode)
                    {
                        return TradeType.StockHK;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockAM).ExchangeCode)
                    {
                        return TradeType.StockAM;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockKR).ExchangeCode)
                    {
                        return TradeType.StockKR;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockSGQ).ExchangeCode)
                    {
                        return TradeType.StockSGQ;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockASX).ExchangeCode)
                    {
                        return TradeType.StockASX;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockChinaSH).ExchangeCode)
                    {
                        return TradeType.StockChinaSH;
                    }
                    if (exchangeCode == GetTradeTypeConfig(TradeType.StockChinaSZ).ExchangeCode)
                    {
                        return TradeType.StockChinaSZ;
                    }
                    // the A-shares' SH and SZ, traded through the A-share gateway
                    if (GlobalFunctions.isInnerStockContract(exchangeCode))
                    {
                        return TradeType.StockCN;
                    }
                    return TradeType.Stock;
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
        /// Returns the enum's underlying number as text, e.g. a member with value 3 gives "3".
        /// Values outside the int range make Convert.ToInt32 throw, which gives null.
        /// </summary>
        public static string GetValue(this Enum value)
        {
            try
            {
                int intValue = Convert.ToInt32(value);
                return intValue + "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Translates a ZDUserType into the numeric text of the same-named LoginUserType member;
        /// any other value returns null.
        /// </summary>
        public static string ToUserTypeValue(this ZDUserType value)
        {
            try
            {
                switch (value)
                {
                    case ZDUserType.FuturesOut:
                        return LoginUserType.FuturesOut.GetValue();
                    case ZDUserType.Stock:
                        return LoginUserType.Stock.GetValue();
                    case ZDUserType.StockCN:
                        return LoginUserType.StockCN.GetValue();
                    case ZDUserType.FuturesCN:
                        return LoginUserType.FuturesCN.GetValue();
                    case ZDUserType.Spot:
                        return LoginUserType.Spot.GetValue();
                    case ZDUserType.TELNORIO:
                        return LoginUserType.TELNORIO.GetValue();
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Inside, the three-argument call binds to ConcurrentDictionary's own AddOrUpdate, not
        /// back to this extension. The update factory discards the old value, so the given value is
        /// stored whether or not the key existed.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            try
            {
                dictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Overwrites an existing entry or adds a new one. A null key makes ContainsKey throw
        /// ArgumentNullException, which is only logged.
        /// </summary>
        public static void AddOrUpdate<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            try
            {
                if (dictionary.ContainsKey(key))
                {
                    dictionary[key] = value;
                }
                else
                {
                    dictionary.Add(key, value);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Parses item with Int and hands the number to the Contains overload on Enum that takes an
        /// int.
        /// </summary>
        public static bool Contains(this Enum value, string item)
        {
            try
            {
                return value.Contains(item.Int());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Casts the parsed number straight to Keys without checking that it names a defined key;
        /// an exception gives Keys.None.
        /// </summary>
        public static Keys ToKeysEnum(this string value)
        {
            try
            {
                return (Keys)value.Int();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return Keys.None;
        }

        /// <summary>
        /// Replaces the literal four-character text backslash, r, backslash, n with
        /// Environment.NewLine, so text written as a\r\n b with real backslashes becomes two lines.
        /// A null input throws inside Split and is returned as null.
        /// </summary>
        public static string Format(this string value)
        {
            try
            {
                return string.Join(Environment.NewLine, value.Split(new string[] { "\\r\\n" }, StringSplitOptions.None));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return value;
            }
        }

        /// <summary>
        /// Compares after trimming both sides. With ignoreCase it lowercases both and recurses once
        /// with ignoreCase false. Either side null gives false, so two nulls are not equal.
        /// </summary>
        public static bool IsEquals(this string obj, string value, bool ignoreCase)
        {
            try
            {
                if (obj == null)
                {
                    return false;
                }
                if (value == null)
                {
                    return false;
                }
                if (ignoreCase)
                {
                    return obj.Trim().ToLower().IsEquals(value.Trim().ToLower(), false);
                }
                return obj.Trim() == value.Trim();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Scales both dimensions by GlobalValues.SystemDpi and truncates, e.g. 100 by 20 at 1.25
        /// becomes 125 by 25, and 101 by 21 becomes 126 by 26.
        /// </summary>
        public static Size ConvertToSystemDpiSize(this Size size)
        {
            try
            {
                if (GlobalValues.SystemDpi == 1)
                {
                    return size;
                }
                return new Size((int)(size.Width * GlobalValues.SystemDpi), (int)(size.Height * GlobalValues.SystemDpi));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return size;
            }
        }

        /// <summary>
        /// Lets the caller choose the rounding, because the scaled value goes through cal before
        /// truncation. For example, 10 at 1.25 is 12.5, and Math.Ceiling makes it 13. At scale 1
        /// the value is returned without calling cal.
        /// </summary>
        public static int ToDpiSize(this int value, Func<double, double> cal)
        {
            try
            {
                if (GlobalValues.SystemDpi != 1)
                {
                    return (int)cal((double)((float)value * GlobalValues.SystemDpi));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return value;
        }

        /// <summary>
        /// Truncating version: 10 at 1.25 gives 12, and 15 at 1.5 gives 22.
        /// </summary>
        public static int ToDpiSize(this int size)
        {
            try
            {
                if (GlobalValues.SystemDpi != 1)
                {
                    double scaled = size * GlobalValues.SystemDpi;
                    return (int)scaled;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return size;
        }


        /// <summary>
        /// Delegates to GlobalFunctions.PaseInt; only an exception from it turns into 0 here.
        /// </summary>
        public static int Int(this string value)
        {
            try
            {
                return GlobalFunctions.PaseInt(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }


        /// <summary>
        /// GlobalFunctions.PaseDecimal as an extension: text that does not parse gives 0.
        /// </summary>
        public static decimal PaseDecimal(this string value)
        {
            return GlobalFunctions.PaseDecimal(value);
        }

        /// <summary>
        /// GlobalFunctions.ChinaRound as an extension.
        /// </summary>
        public static decimal ChinaRound(this decimal value, int decimals)
        {
            return GlobalFunctions.ChinaRound(value, decimals);
        }

        public static bool IsNull(this string value)
        {
            return GlobalFunctions.isNull(value);
        }

        /// <summary>
        /// Counts as null when isNull says so, or when the text is exactly "0" after trimming;
        /// "0.00" does not count as zero here.
        /// </summary>
        public static bool IsNullOrZero(this string value)
        {
            return GlobalFunctions.isNull(value) || value.Trim() == "0";
        }

        /// <summary>
        /// Also counts the trimmed GlobalConstants.Market_Space_Char as null.
        /// </summary>
        public static bool IsMarketNull(this string value)
        {
            return value.IsNullOrZero() || value.Trim() == GlobalConstants.Market_Space_Char;
        }

        /// <summary>
        /// Looks the key up through getTxtByKey with no format arguments.
        /// </summary>
        public static string ResourceValue(this string value)
        {
            return GlobalFunctions.getTxtByKey(value, null);
        }

        /// <summary>
        /// The title text comes from the resource key Msg_Title_200000, which the OK/Cancel version
        /// shares.
        /// </summary>
        public static void ShowMessageBox(this string value)
        {
            try
            {
                MessageBox.Show(value, "Msg_Title_200000".ResourceValue());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void ShowMessageBoxKey(this string key)
        {
            try
            {
                key.ResourceValue().ShowMessageBox();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// True only when the user presses OK; Cancel, closing the box, or an exception all give
        /// false.
        /// </summary>
        public static bool ShowMessageBoxOKCancel(this string value)
        {
            try
            {
                return MessageBox.Show(value, "Msg_Title_200000".ResourceValue(), MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        public static bool ShowMessageBoxKeyOKCancel(this string key)
        {
            try
            {
                return key.ResourceValue().ShowMessageBoxOKCancel();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// A contract counts as main only when its code ends with GlobalConstants.MAIN_CONTRACT_END
        /// and FCommodityType is "F". A null code throws in EndsWith and yields false.
        /// </summary>
        public static bool IsMain(this UseContract contract)
        {
            try
            {
                if (contract == null)
                {
                    return false;
                }
                return contract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END) && contract.FCommodityType == "F";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }


        /// <summary>
        /// Builds the key from group id, plate id and commodity number joined by colons, e.g.
        /// 1:23:X1. A null item is logged and keyed by the current time to the millisecond instead.
        /// </summary>
        public static string GetKey(this PlateCommodityInfo value)
        {
            try
            {
                if (value == null)
                {
                    GlobalFunctions.logOperation("股票板块数据null");
                    return DateTime.Now.ToString("yyyyMMddHHmmssfff");
                }
                return value.FPlateGroupId + ":" + value.FPlateId + ":" + value.FComodityNo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return value.ToString();
        }

        /// <summary>
        /// Flag test that is true when every bit of tradeType is set in value. None needs its own
        /// case, because any value AND 0 equals 0 and would otherwise always match.
        /// </summary>
        public static bool Contains(this TradeType value, TradeType tradeType)
        {
            try
            {
                if (tradeType == TradeType.None)
                {
                    return value == TradeType.None;
                }
                return (value & tradeType) == tradeType;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }


        /// <summary>
        /// Like Contains for any enum, but strict, so equal values give false. For example, value 6
        /// with item 2 gives true (6 &amp; 2 = 2), value 2 with item 2 gives false, and item 0
        /// matches only value 0.
        /// </summary>
        public static bool ProperSubset(this Enum value, Enum item)
        {
            try
            {
                if (Convert.ToInt32(item) == 0)
                {
                    return Convert.ToInt32(value) == 0;
                }
                if (Convert.ToInt32(value) == Convert.ToInt32(item))
                {
                    return false;
                }
                return (Convert.ToInt32(value) & Convert.ToInt32(item)) == Convert.ToInt32(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the text of the first direct child element with that name, or "" when the node
        /// or such a child is missing; deeper descendants are not searched.
        /// </summary>
        public static string GetValue(this XElement node, string name)
        {
            try
            {
                if (node == null)
                {
                    return "";
                }
                IEnumerable<XElement> enumerable = node.Elements();
                if (enumerable == null)
                {
                    return "";
                }
                XElement xElement = enumerable.FirstOrDefault((XElement x) => x.Name == name);
                if (xElement == null)
                {
                    return "";
                }
                return xElement.Value;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Resolves the key text through keybordMap, then littleKeybordMap, and matches if either
        /// maps to this Keys value. One text can therefore match two different Keys values, one
        /// from each map.
        /// </summary>
        public static bool IsEquals(this Keys value, string key)
        {
            try
            {
                if (key.IsNull())
                {
                    return false;
                }
                Keys keys = Keys.None;
                if (GlobalValues.keybordMap.TryGetValue(key, out keys) && value == keys)
                {
                    return true;
                }
                if (GlobalValues.littleKeybordMap.TryGetValue(key, out keys) && value == keys)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        public static bool IsEquals(this Keys value, Keys key)
        {
            try
            {
                return value == key;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        public static bool ContainInQuickKey(this Keys value)
        {
            try
            {
                return GlobalValues.KeyboardMap.ContainsKey(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        public static bool ContainInKeypad(this Keys value)
        {
            try
            {
                return GlobalValues.KeypadMap.ContainsKey(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the text KeyboardMap holds for the key, or "" for a key outside it.
        /// </summary>
        public static string ToStringValue(this Keys value)
        {
            try
            {
                if (value.ContainInQuickKey())
                {
                    return GlobalValues.KeyboardMap[value];
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Adds the prefix "Ex " to keys also found in KeypadMap, so a key mapped to "1" that is
        /// also in KeypadMap shows as "Ex 1".
        /// </summary>
        public static string ToStringDisplayValue(this Keys value)
        {
            try
            {
                string stringValue = value.ToStringValue();
                if (stringValue.IsNull())
                {
                    return "";
                }
                if (value.ContainInKeypad())
                {
                    stringValue = "Ex " + stringValue;
                }
                return stringValue;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Starts from the buy or sell price chosen by item.MarketPriceType, read through
        /// getMarketHideData and Decimal. With an empty PriceOffset the price is returned as is.
        /// Otherwise AddMinPriceChange gets +offset for Buy and −offset for Sell, so offset "2"
        /// passes 2 or −2. Other directions leave the price unchanged, and a null item throws and
        /// gives "".
        /// </summary>
        public static string GetMarketPrice(this StockInfo stock, QuickOrderItem item)
        {
            try
            {
                if (stock == null)
                {
                    return "";
                }
                decimal value = default(decimal);
                if (item.MarketPriceType == MarketPriceType.BuyPrice)
                {
                    value = GlobalFunctions.getMarketHideData(stock.buyPrice).Decimal();
                }
                else
                {
                    value = GlobalFunctions.getMarketHideData(stock.salePrice).Decimal();
                }
                if (item.PriceOffset.IsNull())
                {
                    return value.ToString();
                }
                if (item.Direction == BuySellDirection.Buy)
                {
                    value = GlobalFunctions.AddMinPriceChange(stock, value, item.PriceOffset.Int());
                }
                else if (item.Direction == BuySellDirection.Sell)
                {
                    value = GlobalFunctions.AddMinPriceChange(stock, value, -item.PriceOffset.Int());
                }
                return value.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Rival uses lastSalePrice for Buy and lastBuyPrice for Sell, while Pending swaps them.
        /// Latest uses currPrice for either direction, and Market returns "" at once. Any other
        /// option leaves the value empty.
        /// </summary>
        public static string GetMarketPrice(this StockInfo stock, BuySellDirection direction, OrderPriceOption option, int offSet)
        {
            try
            {
                if (stock == null)
                {
                    return "";
                }
                string value = "";
                if (option == OrderPriceOption.Rival)
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        value = stock.lastSalePrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        value = stock.lastBuyPrice;
                    }
                }
                else if (option == OrderPriceOption.Pending)
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        value = stock.lastBuyPrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        value = stock.lastSalePrice;
                    }
                }
                else if (option == OrderPriceOption.Latest)
                {
                    value = stock.currPrice;
                }
                else
                {
                    if (option == OrderPriceOption.Market)
                    {
                        return "";
                    }
                }
                // A zero offset returns the chosen price text unchanged. A nonzero one goes
                // through AddMinPriceChange with its sign set by direction, as in the overload
                // above.
                if (offSet == 0)
                {
                    return value.ToString();
                }
                if (direction == BuySellDirection.Buy)
                {
                    value = GlobalFunctions.AddMinPriceChange(stock, value.Decimal(), offSet).ToString();
                }
                else if (direction == BuySellDirection.Sell)
                {
                    value = GlobalFunctions.AddMinPriceChange(stock, value.Decimal(), -offSet).ToString();
                }
                return value;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Sets the font on the control and then recursively on every child, so the whole subtree
        /// gets the same font. An exception stops the walk partway and is only logged.
        /// </summary>
        public static void ChangeFont(this Control ctl, Font font)
        {
            try
            {
                ctl.Font = font;
                foreach (object item in ctl.Controls)
                {
                    (item as Control).ChangeFont(font);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chosen over decimal's own ToString overloads because none of them takes an int; the
        /// formatting itself is done by getFormatMoney on the default string form.
        /// </summary>
        public static string ToString(this decimal value, int dotLen)
        {
            return GlobalFunctions.getFormatMoney(value.ToString(), dotLen);
        }

        /// <summary>
        /// 文字在该字体下的宽度
        /// </summary>
        public static int GetFontWidth(this string text, System.Drawing.Font font)
        {
            return GlobalFunctions.GetFontWidth(text, font);
        }

        /// <summary>
        /// Buy and Sell swap, Both stays Both, and any other value gives None.
        /// </summary>
        public static BuySellDirection Reversal(this BuySellDirection direction)
        {
            try
            {
                if (direction == BuySellDirection.Buy)
                {
                    return BuySellDirection.Sell;
                }
                if (direction == BuySellDirection.Sell)
                {
                    return BuySellDirection.Buy;
                }
                if (direction == BuySellDirection.Both)
                {
                    return BuySellDirection.Both;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return BuySellDirection.None;
        }

        /// <summary>
        /// Both joins the buy and sell texts with "/"; any other direction gives "".
        /// </summary>
        public static string GetDirectionString(this BuySellDirection direction)
        {
            try
            {
                if (direction == BuySellDirection.Buy)
                {
                    return GlobalConstants.TRADE_BUYSALE_BUY;
                }
                if (direction == BuySellDirection.Sell)
                {
                    return GlobalConstants.TRADE_BUYSALE_SALE;
                }
                if (direction == BuySellDirection.Both)
                {
                    return GlobalConstants.TRADE_BUYSALE_BUY + "/" + GlobalConstants.TRADE_BUYSALE_SALE;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Places the form at the bottom-right of the primary screen's working area, 28 pixels
        /// above its bottom edge, then shows it owned by owner. For example, a working area ending
        /// at 1920 by 1040 and a 300 by 200 form give Left 1620 and Top 812.
        /// </summary>
        public static void Show(this Form form, IWin32Window owner, bool isTipForm)
        {
            form.Left = Screen.PrimaryScreen.WorkingArea.Right - form.Width;
            form.Top = Screen.PrimaryScreen.WorkingArea.Bottom - form.Height - 28;
            form.Show(owner);
        }

        /// <summary>
        /// Counts decimal places, up to 7, by scaling by 10^7 and testing divisibility by shrinking
        /// powers of ten. For example, 1.25 becomes 12500000, which is not divisible by 10^7 or
        /// 10^6 but is by 10^5, giving 2. Digits beyond the seventh are cut off by the cast to
        /// long.
        /// </summary>
        public static int Follow(this double value)
        {
            long scaled = (long)(value * 10000000.0);
            if (scaled % 10000000 == 0L)
            {
                return 0;
            }
            if (scaled % 1000000 == 0L)
            {
                return 1;
            }
            if (scaled % 100000 == 0L)
            {
                return 2;
            }
            if (scaled % 10000 == 0L)
            {
                return 3;
            }
            if (scaled % 1000 == 0L)
            {
                return 4;
            }
            if (scaled % 100 == 0L)
            {
                return 5;
            }
            if (scaled % 10 == 0L)
            {
                return 6;
            }
            return 7;
        }

        // GlobalFunctions' string and number helpers in the extension form the trading windows call.
        public static string getTxtByKey(this string key, params string[] param) { return GlobalFunctions.getTxtByKey(key, param); }
        /// <summary>
        /// isNull here and IsNull above both call GlobalFunctions.isNull, so either spelling gives
        /// the same result.
        /// </summary>
        public static bool isNull(this string value) { return GlobalFunctions.isNull(value); }
        public static bool IsInteger(this string value) { return GlobalFunctions.IsInteger(value); }
        public static bool IsDecimal(this string value) { return GlobalFunctions.IsDecimal(value); }
        public static string getMarketHideData(this string data) { return GlobalFunctions.getMarketHideData(data); }
        public static string getMinPriceChange(this string currentPrice, StockInfo stockInfo, bool addFlag = true) { return GlobalFunctions.getMinPriceChange(currentPrice, stockInfo, addFlag); }
        public static string getFormatMoney(this string moneyStr, int dotLen) { return GlobalFunctions.getFormatMoney(moneyStr, dotLen); }
        public static StockInfo getStockInfoFutures(this string contractCode) { return GlobalFunctions.getStockInfoFutures(contractCode); }
        public static decimal FormatDecimal(this decimal data, int dotLen, int type = 0) { return GlobalFunctions.FormatDecimal(data, dotLen, type); }
        public static bool DoOrderFilter(this StockInfo stock) { return GlobalFunctions.DoOrderFilter(stock); }
        public static List<CommodityTradeTimeInfo> getTradeTimeList(this StockInfo stock) { return GlobalFunctions.getTradeTimeList(stock); }
        public static UseContract getContractInfoByStockInfo(this StockInfo stock) { return GlobalFunctions.getContractInfoByStockInfo(stock); }
    }
}
