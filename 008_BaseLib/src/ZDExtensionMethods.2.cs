using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib.TelnorioCommControls;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ZDExtensionMethods
    {
            #region 枚举相关

            /// <summary>
            /// 获取交易所配置信息
            /// </summary>
        public static TradeTypeTypeConfigAttribute GetTradeTypeConfig(this TradeType value)
        {
            // The cached dic is checked first. A miss falls back to reflection on every call, and
            // the result is not added to dic here.
            try
            {
                if (TradeTypeTypeConfigAttribute.dic.ContainsKey(value))
                {
                    return TradeTypeTypeConfigAttribute.dic[value];
                }
                Type type = value.GetType();
                // Enum.GetName returns null for a value that is not exactly one declared member,
                // such as a combination of flags, so such values give null.
                string name = Enum.GetName(type, value);
                // name 是 null，就返回 null
                if (name == null)
                {
                    return null;
                }

                return Attribute.GetCustomAttribute(type.GetField(name), typeof(TradeTypeTypeConfigAttribute)) as TradeTypeTypeConfigAttribute;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据交易所代码和交易类型比较出交易所类型
        /// </summary>
        /// <param name="exchangeCode"></param>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public static TradeType GetTradeType(this string exchangeCode, TradeType tradeType)
        {
            // Each comparison needs that type's config. A null config makes .ExchangeCode throw,
            // which is caught and gives None.
            try
            {
                //如果是期货市场
                if (tradeType == TradeType.Futures && exchangeCode == TradeType.Futures.GetTradeTypeConfig().ExchangeCode)
                {
                    return TradeType.Futures;
                }

                if (tradeType == TradeType.FuturesInner && exchangeCode == TradeType.FuturesInner.GetTradeTypeConfig().ExchangeCode)
                {
                    return TradeType.FuturesInner;
                }

                // Stock codes are tried in this order and the first match wins. An unmatched code
                // under Stock stays the generic Stock. Any tradeType other than Stock, Futures or
                // FuturesInner gives None.
                if (tradeType == TradeType.Stock)
                {
                    if (exchangeCode == TradeType.StockHK.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockHK;
                    }
                    if (exchangeCode == TradeType.StockAM.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockAM;
                    }
                    if (exchangeCode == TradeType.StockKR.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockKR;
                    }
                    if (exchangeCode == TradeType.StockSGQ.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockSGQ;
                    }
                    if (exchangeCode == TradeType.StockASX.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockASX;
                    }
                    if (exchangeCode == TradeType.StockChinaSH.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockChinaSH;
                    }
                    if (exchangeCode == TradeType.StockChinaSZ.GetTradeTypeConfig().ExchangeCode)
                    {
                        return TradeType.StockChinaSZ;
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
        /// 获取枚举的值
        /// </summary>
        /// <returns></returns>
        public static string GetValue(this Enum value)
        {
            try
            {
                // Convert.ToInt32 throws OverflowException for a long-based enum value outside the
                // int range; null is returned then.
                var xx = Convert.ToInt32(value);
                return xx.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        #endregion

        #region 集合扩展


        #region 线程安全的集合扩展方法
        /// <summary>
        /// 添加或者更新
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            try
            {
                // Overwrites unconditionally, so the last writer wins.
                dictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加或者更新
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddOrUpdate<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            try
            {
                // A null key throws ArgumentNullException, which is logged, and nothing is stored.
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
        #endregion

        #endregion

        #region 字符串相关

        /// <summary>
        /// 是否Contains
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Contains(this Enum value, int item)
        {
            try
            {
                // Zero is special-cased because x & 0 == 0 holds for every x; zero matches only a
                // value of exactly zero. Example: value 6 with item 2 gives true, with item 3
                // gives false.
                if (item == 0)
                {
                    return Convert.ToInt32(value) == 0;
                }
                return ((Convert.ToInt32(value) & item) == item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 是否Contains
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Contains(this Enum value, string item)
        {
            try
            {
                // The string goes through Int(); text that comes back as 0 tests whether value is
                // zero.
                return value.Contains(item.Int());
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
            return false;

        }
        /// <summary>
        /// 转换为Keys枚举
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Keys ToKeysEnum(this string value)
        {
            try
            {
                // Expects the numeric key code as text, e.g. "65" gives Keys.A.
                return (Keys)value.Int();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return Keys.None;
        }
        /// <summary>
        /// 格式化字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Format(this string value)
        {
            try
            {
                // The verbatim @"\r\n" is the four literal characters backslash, r, backslash, n,
                // not a real line break. Text containing them as written is split onto real lines.
                return string.Join(Environment.NewLine, value.Split(new[] { @"\r\n" }, StringSplitOptions.None));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return value;
        }

        /// <summary>
        /// 包含当前值 为true 不包含返回false
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static bool IsEquals(this object obj,string value)
        {
            try
            {
                // Compares ToString() case-sensitively. A null obj or a null value gives false.
                if (obj == null)
                    return false;
                return obj.ToString().Equals(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion

        #region 系统dpi相关
        /// <summary>
        /// 根据客户端系统的dpi比例设置转换为客户端系统的大小
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Size ConvertToSystemDpiSize(this Size size)
        {
            try
            {
                // SystemDpi is a scale factor where 1 means no scaling. At 1.25, 100x40 becomes
                // 125x50. The cast truncates, so 15 at 1.5 gives 22.
                double d = GlobalValues.SystemDpi;
                if (d == 1)
                {
                    return size;
                }
                return new Size((int)(size.Width * d), (int)(size.Height * d));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return size;
        }

        /// <summary>
        /// 转换为buddle dpi大小
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cal"></param>
        /// <returns></returns>
        public static int ToDpiSize(this int value, Func<double, double> cal)
        {
            try
            {
                if (GlobalValues.SystemDpi == 1)
                    return value;
                // cal rounds the scaled value before truncation. With Math.Ceiling at 1.25, 15
                // gives 19 instead of 18.
                return (int)cal(value * GlobalValues.SystemDpi);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return value;
        }

        /// <summary>
        /// 根据客户端系统的dpi比例设置转换为客户端系统的大小
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int ToDpiSize(this int size)
        {
            try
            {
                double d = GlobalValues.SystemDpi;
                if (d == 1)
                {
                    return size;
                }
                return (int)(size * d);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return size;
        }

        /// <summary>
        /// 调整图片大小
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <returns></returns>
        public static Image ZoomImage(this Image sourceImage)
        {
            try
            {
                double d = GlobalValues.SystemDpi;
                if (d == 1)
                {
                    return sourceImage;
                }
                // Sizes are floored, e.g. 33 px at 1.5 gives 49.
                int toWidth = (int)Math.Floor(sourceImage.Width * d);
                int toHeight = (int)Math.Floor(sourceImage.Height * d);
               
                ImageFormat format = sourceImage.RawFormat;  //原图片格式
                Bitmap toImageBitmap = new Bitmap(toWidth, toHeight);
                Graphics g = Graphics.FromImage(toImageBitmap);

                g.DrawImage(sourceImage, 0, 0, toWidth, toHeight);

                // A new bitmap is returned and the source is left untouched. At scale 1 the same
                // instance comes back, so callers cannot rely on getting a copy.
                return toImageBitmap;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return sourceImage;
        }



        #endregion

        #region 字符串扩展 转换值，显示提示框

        /// <summary>
        /// 转换为int值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int Int(this string value)
        {
            try
            {
                // Any exception while parsing is logged and gives 0.
                return GlobalFunctions.PaseInt(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// 转换为decimal值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal Decimal(this string value)
        {
            try
            {
                // Any exception while parsing is logged and gives zero.
                return GlobalFunctions.PaseDecimal(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 判断字符是否为空或null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNull(this string value)
        {
            return GlobalFunctions.isNull(value);
        }

        /// <summary>
        /// 获取资源文件的值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ResourceValue(this string value)
        {
            return GlobalFunctions.getTxtByKey(value, null);
        }
        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="value"></param>
        public static void ShowMessageBox(this string value)
        {
            try
            {
                // Title comes from the resource key Msg_Title_200000.
                MessageBox.Show(value, "Msg_Title_200000".ResourceValue());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 资源文件key
        /// </summary>
        /// <param name="key"></param>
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
        /// 显示提示消息返回是否点击确定按钮
        /// </summary>
        /// <param name="value"></param>
        public static bool ShowMessageBoxOKCancel(this string value)
        {
            try
            {
                // Closing the box without pressing OK returns Cancel, so it counts as false.
                return MessageBox.Show(value, "Msg_Title_200000".ResourceValue(), MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }


        /// <summary>
        /// 显示消息并返回是否点击确定按钮
        /// </summary>
        /// <param name="key"></param>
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

        #endregion

        #region class扩展
        /// <summary>
        ///  判断是否为主连
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsMain(this UseContract contract)
        {
            try
            {
                if (contract == null)
                {
                    return false;
                }
                // Main contract means the code ends with MAIN_CONTRACT_END and FCommodityType is
                // exactly "F". A null code throws and gives false.
                return contract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END) && contract.FCommodityType == "F";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 交易所使用方法
        /// <summary>
        /// 转换为交易市场
        /// </summary>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public static string ConvertToMarketType(this TradeType tradeType)
        {
            try
            {
                // Matching is by exact equality, so combined flags and types not listed, e.g.
                // Stock or StockChinaSH, give "". ASX alone takes its text from the config
                // attribute.
                if (TradeType.StockHK == tradeType)
                {
                    return GlobalConstants.MarketType_StockHK;
                }
                else if (TradeType.StockAM == tradeType)
                {
                    return GlobalConstants.MarketType_StockAM;
                }
                else if (TradeType.StockKR == tradeType)
                {
                    return GlobalConstants.MarketType_KRX;
                }
                else if (TradeType.StockSGQ == tradeType)
                {
                    return GlobalConstants.MarketType_SGQ;
                }
                else if (TradeType.StockASX == tradeType)
                {
                    return TradeType.StockASX.GetTradeTypeConfig().Text;
                }
                else if (TradeType.Futures == tradeType)
                {
                    return GlobalConstants.MarketType_FuturesOut;
                }
                else if (TradeType.FuturesInner == tradeType)
                {
                    return GlobalConstants.MarketType_FuturesInner;
                }
                else if (TradeType.StockCN == tradeType)
                {
                    return GlobalConstants.MarketType_StockCN;
                }
                else if (TradeType.Spot == tradeType)
                {
                    return GlobalConstants.MarketType_Spot;
                }
                else if (TradeType.Strategy == tradeType)
                {
                    return GlobalConstants.MarketType_Strategy;
                }
                else if (TradeType.Maker == tradeType)
                {
                    return GlobalConstants.MarketType_Maker;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        #endregion

        #region 扩展类获取key
        /// <summary>
        /// 获取股票板块数据key
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetKey(this PlateCommodityInfo value)
        {
            try
            {
                // A null item gets the current time to the millisecond (17 digits) as its key. Two
                // nulls in the same millisecond get the same key.
                if(value==null)
                {
                    GlobalFunctions.logOperation("股票板块数据null");
                    return DateTime.Now.ToString("yyyyMMddHHmmssfff");
                }
                // Example: group 1, plate 2, commodity X gives "1:2:X".
                return value.FPlateGroupId + ":" + value.FPlateId + ":" + value.FComodityNo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return value.ToString();
        }
        #endregion

       


        #region 枚举扩展类
        /// <summary>
        /// 是否Tradetype
        /// </summary>
        /// <param name="value"></param>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public static bool Contains(this TradeType value, TradeType tradeType)
        {
            try
            {
                // Same rule as the int overload: None matches only None, otherwise every bit of
                // tradeType must be set in value.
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
        /// Contains
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Contains(this Enum value, Enum item)
        {
            try
            {

                // Compares numeric values only, so item may be a different enum type than value.
                if (Convert.ToInt32(item) == 0)
                {
                    return Convert.ToInt32(value) == 0;
                }
                return ((Convert.ToInt32(value) & Convert.ToInt32(item)) == Convert.ToInt32(item));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 获取xml节点下指定名称子节点的值
        /// </summary>
        /// <returns></returns>
        public static string GetValue(this XElement node, string name)
        {
            try
            {
                if (node == null)
                {
                    return "";
                }
                IEnumerable<XElement> contractMsg = node.Elements();
                if (contractMsg == null)
                {
                    return "";
                }

                var temp = contractMsg.FirstOrDefault(x => x.Name == name);
                if (temp == null)
                {
                    return "";
                }

                return temp.Value;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// 是否等于key
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool IsEquals(this Keys value, string key)
        {
            try
            {
                // Matches if either the main keyboard map or the small keypad map binds this text
                // to value; the main map is tried first.
                if (key.IsNull())
                {
                    return false;
                }
                Keys k;
                if (GlobalValues.keybordMap.TryGetValue(key, out k))
                {
                    if (value == k)
                    {
                        return true;
                    }
                }
                if (GlobalValues.littleKeybordMap.TryGetValue(key, out k))
                {
                    if (value == k)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }


      

        /// <summary>
        /// 判断是否等于快捷键
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key"></param>
        /// <returns></returns>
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


        /// <summary>
        /// 判断快捷键是否包含
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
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


        /// <summary>
        /// 包含数字键盘按键
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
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
        /// 返回快捷键字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToStringValue(this Keys value)
        {
            try
            {
                // Only keys present in KeyboardMap have text; every other key gives "".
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
        /// 返回快捷键显示信息
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToStringDisplayValue(this Keys value)
        {
            try
            {
                string str = value.ToStringValue();
                if (str.IsNull())
                {
                    return "";
                }
                // A keypad key shows with an "Ex " prefix, e.g. "1" becomes "Ex 1". The key must
                // also be in KeyboardMap, or "" is returned first.
                if (value.ContainInKeypad())
                {
                    str = "Ex " + str;
                }

                return str;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        #endregion

        #region 当市场数据获取值
        /// <summary>
        /// 获取市场价格
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetMarketPrice(this StockInfo stock, QuickOrderItem item)
        {
            try
            {
                if (stock == null)
                {
                    return "";
                }
                var temp = new decimal();
                // Only BuyPrice reads buyPrice; every other MarketPriceType reads salePrice.
                // Unparsable text becomes 0.
                if (item.MarketPriceType == MarketPriceType.BuyPrice)
                {
                    temp = GlobalFunctions.getMarketHideData(stock.buyPrice).Decimal();
                }
                else
                {
                    temp = GlobalFunctions.getMarketHideData(stock.salePrice).Decimal();
                }
                // Without an offset the raw price is returned. Otherwise the offset goes to
                // AddMinPriceChange, added for Buy and negated for Sell. Any other direction
                // leaves the price unchanged.
                if (item.PriceOffset.IsNull())
                {
                    return temp.ToString();
                }
                if (item.Direction == BuySellDirection.Buy)
                {
                    temp = GlobalFunctions.AddMinPriceChange(stock, temp, item.PriceOffset.Int());
                }
                else if (item.Direction == BuySellDirection.Sell)
                {
                    temp = GlobalFunctions.AddMinPriceChange(stock, temp, -item.PriceOffset.Int());
                }
                return temp.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// 获取市场价格
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetMarketPrice(this StockInfo stock, BuySellDirection direction, OrderPriceOption option, int offSet)
        {
            try
            {
                if (stock == null)
                {
                    return "";
                }
                var temp = "";
                // Rival takes the opposite side (buy at lastSalePrice, sell at lastBuyPrice).
                // Pending takes the same side. Market returns "", meaning no limit price.
                if (option == OrderPriceOption.Rival)
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        temp = stock.lastSalePrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        temp = stock.lastBuyPrice;
                    }
                }
                else if (option == OrderPriceOption.Pending)
                {
                    if (direction == BuySellDirection.Buy)
                    {
                        temp = stock.lastBuyPrice;
                    }
                    else if (direction == BuySellDirection.Sell)
                    {
                        temp = stock.lastSalePrice;
                    }
                }
                else if (option == OrderPriceOption.Latest)
                {
                    temp = stock.currPrice;
                }
                else if (option == OrderPriceOption.Market)
                {
                    return "";
                }
                // A zero offset returns the quoted text as received, without decimal reformatting.
                if (offSet == 0)
                {
                    return temp.ToString();
                }
                if (direction == BuySellDirection.Buy)
                {
                    temp = GlobalFunctions.AddMinPriceChange(stock, temp.Decimal(), offSet).ToString();
                }
                else if (direction == BuySellDirection.Sell)
                {
                    temp = GlobalFunctions.AddMinPriceChange(stock, temp.Decimal(), -offSet).ToString();
                }
                return temp.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        #endregion



        #region 控件扩展方法
        /// <summary>
        /// 修改字体
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="font"></param>
        public static void ChangeFont(this Control ctl, Font font)
        {
            // Recurses through every descendant, so all of them share the same Font instance.
            try
            {
                ctl.Font = font;
                foreach (Control c in ctl.Controls)
                {
                    c.ChangeFont(font);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// TipForm和DockTabForm的Show扩展
        /// </summary>
        /// <param name="form">目标窗体</param>
        /// <param name="owner">窗体的拥有者</param>
        /// <param name="isTipForm">是否是TipForm</param>
        public static void Show(this Form form, IWin32Window owner, bool isTipForm)
        {
            // Places the form in the bottom-right of the primary screen's working area, 28 pixels
            // above its bottom edge, whatever the owner's monitor.
            form.Left = Screen.PrimaryScreen.WorkingArea.Right - form.Width;
            form.Top = Screen.PrimaryScreen.WorkingArea.Bottom - form.Height - 28;
            form.Show(owner);
        }
        #endregion

        #region 11pfollow

        /// <summary>
        /// Counts decimal places up to 7, e.g. 0.25 gives 2500000, which divides by 100000 but not
        /// by 1000000, so 2. The cast truncates digits past the seventh. Negative values work
        /// because % keeps the sign and only zero is tested.
        /// </summary>
        public static int Follow(this double value)
        {
            long a = (long)(value * 10000000);
            if (a % 10000000 == 0)
            {
                return 0;
            }
            if (a % 1000000 == 0)
            {
                return 1;
            }
            if (a % 100000 == 0)
            {
                return 2;
            }
            if (a % 10000 == 0)
            {
                return 3;
            }
            if (a % 1000 == 0)
            {
                return 4;
            }
            if (a % 100 == 0)
            {
                return 5;
            }
            if (a % 10 == 0)
            {
                return 6;
            }
            return 7;
        }

        #endregion
    }
}
