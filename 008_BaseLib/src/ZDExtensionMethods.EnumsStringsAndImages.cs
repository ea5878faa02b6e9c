/*
 * Extension helpers for enums, objects, images, strings and trade types. Each wraps its work in
 * try/catch, logs any exception through GlobalFunctions.logException and returns a fallback
 * instead of throwing: false for the flag and equality tests, the source image for scaling, zero
 * for decimal conversion and an empty string for the market lookup. The two Contains overloads
 * share one bit-flag rule and differ only in whether the tested flag is an int or an enum.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static partial class ZDExtensionMethods
    {
            #region 枚举相关




        #endregion

        #region 集合扩展


        #region 线程安全的集合扩展方法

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
                // Zero cannot be tested as a mask, since value & 0 always equals 0, so it is
                // treated as a request for the empty flag set: the result is true only when value
                // itself is 0.
                if (item == 0)
                {
                    return Convert.ToInt32(value) == 0;
                }
                // Every bit of item must be set in value. With value 6 and item 4, 6 & 4 = 4 gives
                // true; with item 5, 6 & 5 = 4 gives false. Convert.ToInt32 throws
                // OverflowException for enum values outside the int range, which ends in false.
                return ((Convert.ToInt32(value) & item) == item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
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
                if (obj == null)
                    return false;
                // Case-sensitive ordinal comparison of the object's text; a null value string
                // gives false.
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
        /// 调整图片大小
        /// </summary>
        /// <param name="sourceImage"></param>
        /// <returns></returns>
        public static Image ZoomImage(this Image sourceImage)
        {
            try
            {
                double d = GlobalValues.SystemDpi;
                // GlobalValues.SystemDpi is used as a scale factor; a factor of exactly 1 returns
                // the same instance, not a copy.
                if (d == 1)
                {
                    return sourceImage;
                }
                // Sizes are floored, so a 100×50 image at 1.25 becomes 125×62 because 62.5 rounds
                // down. A factor that gives a zero size makes the Bitmap constructor throw, and
                // the catch then returns the original image.
                int toWidth = (int)Math.Floor(sourceImage.Width * d);
                int toHeight = (int)Math.Floor(sourceImage.Height * d);
               
                ImageFormat format = sourceImage.RawFormat;  //原图片格式
                Bitmap toImageBitmap = new Bitmap(toWidth, toHeight);
                Graphics g = Graphics.FromImage(toImageBitmap);

                // The whole source is stretched into the new bitmap, so for any factor other than
                // 1 the caller receives a new Bitmap object.
                g.DrawImage(sourceImage, 0, 0, toWidth, toHeight);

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
        /// 转换为decimal值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal Decimal(this string value)
        {
            try
            {
                // Any exception from the parser is logged and mapped to zero, so callers cannot
                // tell a failed conversion from a real 0.
                return GlobalFunctions.PaseDecimal(value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return decimal.Zero;
            }
        }







        #endregion

        #region class扩展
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
                // Each listed TradeType maps to one market string, and ASX alone takes its text
                // from its trade-type config instead of a constant. Unlisted types, or an
                // exception from that config lookup, return an empty string.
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
        #endregion

       


        #region 枚举扩展类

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

                // Same rule as the int overload, applied to item's integer value; enums of
                // different types can be compared because both sides are reduced to Int32.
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




      










        #endregion

        #region 当市场数据获取值


        #endregion



        #region 控件扩展方法

        #endregion

        #region 11pfollow


        #endregion
    }
}
