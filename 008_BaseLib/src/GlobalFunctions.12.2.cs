using System;
using System.Net.Sockets;
using CommonClassLib;
using AxAcroPDFLib;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using System.Linq;
using BaseLib.DraraVio;
using WPFFiveTen;
using System.Management;
using System.Security.Cryptography;
using DevExpress.XtraBars;
using Globals = BaseLib.GlobalValues;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 初始化数据

        #region 初始化行情配置（交易数据）










        #endregion

        #region 价格转化
        public static decimal getRealPrice(StockInfo stockInfo, decimal price)
        {
            try
            {
                if (stockInfo == null)
                    return price;
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Conversion applies only to MarketType_FuturesOut. A factor of exactly 1 or 0
                    // leaves the price as it is, and the 0 check keeps the division from running.
                    double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                    if (realMinMove != 1 && realMinMove != 0)
                    {
                        // Only the fractional part is rescaled, by the factor unit / 10^dotLen.
                        // Example: unit 32 and dotLen 2 give 0.32, so display price 101.16 becomes
                        // 0.16 / 0.32 + 101 = 101.5. Casting a decimal outside the int range to
                        // int throws, and the catch then returns the price unchanged.
                        return (price - (int)price) / PaseDecimal(realMinMove.ToString()) + (int)price;
                    }
                    else
                        return price;
                }
                else
                    return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        public static decimal getRealPriceStockHK(StockInfo stockInfo, decimal price)
        {
            try
            {
                // The price is returned unchanged for any input.
                return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        public static double getRealPrice(StockInfo stockInfo, double price)
        {
            try
            {
                if (stockInfo == null)
                    return price;

                double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                if (realMinMove != 1 && realMinMove != 0)
                {
                    // Unlike the decimal and float overloads, this one converts for every market
                    // type, not only MarketType_FuturesOut.
                    return (price - (int)price) / realMinMove + (int)price;
                }
                else
                    return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        public static double getRealPrice(StockInfo stockInfo, float price)
        {
            try
            {
                if (stockInfo == null)
                    return price;
                if (stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                    return price;
                else
                {

                    double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                    if (realMinMove != 1 && realMinMove != 0)
                    {
                        return (price - (int)price) / realMinMove + (int)price;
                    }
                    else
                        return price;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        public static decimal getDisplayPrice(StockInfo heyueInfo, decimal realPrice)
        {
            try
            {
                if (heyueInfo == null)
                    return realPrice;
                if (heyueInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double realMinMove = heyueInfo.unit / Math.Pow(10, heyueInfo.getDotLen());
                    if (realMinMove != 1.0)
                    {
                        // This is the inverse of getRealPrice: the fraction is multiplied back by
                        // the factor. With unit 32 and dotLen 2, real price 101.5 gives 0.5 * 0.32
                        // + 101 = 101.16. (int) truncates toward zero, so for a negative price the
                        // fraction is negative as well and the round trip still holds.
                        return (realPrice - (int)realPrice) * PaseDecimal(realMinMove.ToString()) + (int)realPrice;
                    }
                    else
                        return realPrice;
                }
                else
                    return realPrice;
            }
            catch (Exception ex)
            {
                logException(ex);
                return realPrice;
            }
        }

        public static double getDisplayPrice(StockInfo heyueInfo, double realPrice)
        {
            try
            {
                if (heyueInfo == null)
                    return realPrice;

                if (heyueInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double realMinMove = heyueInfo.unit / Math.Pow(10, heyueInfo.getDotLen());
                    if (realMinMove != 1.0)
                    {
                        return (realPrice - (int)realPrice) * PaseDouble(realMinMove.ToString()) + (int)realPrice;
                    }
                    else
                        return realPrice;
                }
                else
                    return realPrice;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return realPrice;
            }
        }

        public static decimal getDisplayPriceStockHK(StockInfo stockInfo, decimal realPrice)
        {
            try
            {
                return realPrice;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return realPrice;
            }
        }

        public static string FormatStockCNMarketQuantity(StockInfo stock, string quantity)
        {
            try
            {
                return quantity;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return quantity;
        }
        #endregion

        //按照原文转换
        public static decimal ChinaRound(decimal value, int decimals)
        {
            try
            {
                if (value < 0)
                {
                    decimal temp = value;
                    double rule = 5.0 / Math.Pow(10, (decimals + 1));
                    // Negative values are shifted up by half a unit of the last kept digit before
                    // rounding away from zero. With 2 decimals, -1.235 becomes -1.230 and rounds
                    // to -1.23, where plain AwayFromZero would give -1.24. Non-negative values use
                    // plain AwayFromZero, so 1.235 gives 1.24.
                    return Math.Round(temp + PaseDecimal(rule.ToString()), decimals, MidpointRounding.AwayFromZero);
                }
                else
                    return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return value;
            }
        }

        public static string getMarketHideData(string data)
        {
            try
            {
                // Returns an empty string for input that isNull treats as null.
                if (isNull(data))
                    return "";
                if (!string.IsNullOrEmpty(GlobalConstants.MARKET_HIDE_PRICE_FLAG) && data.StartsWith(GlobalConstants.MARKET_HIDE_PRICE_FLAG))
                {
                    // Substring(1) drops exactly one character, so only a single-character flag is
                    // fully removed. At most one of the flag or the space is stripped.
                    return data.Substring(1);
                }
                else if (data.StartsWith(GlobalConstants.Market_Space_Char))
                {
                    return data.Substring(1);//去掉一位空格
                }
                return data;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return data;
            }
        }


        #endregion

        #region 配置读取
        public static List<ColumnDisplayInfo> LoadColumnDisplayData(string columnDisplayFileName)
        {
            try
            {
                columnDisplayFileName = GetConfigFileOrDefaultFile(columnDisplayFileName);
                // If the file is missing even after falling back to the default, an open BaseForm
                // is asked to exit and an exception is thrown. The catch logs it and the caller
                // receives an empty list.
                if (!File.Exists(columnDisplayFileName))
                {
                    if (FormIsExist(FormType.BaseForm))
                    {
                        InfoData infoData = new InfoData();
                        infoData.InfoType = (int)InfoDataType.SendToBaseForm_ProgramExit;
                        GlobalFunctions.getFormByFormKey(FormType.BaseForm).SendInfoToFrom(infoData);
                    }
                    throw new Exception("系统配置文件不存在，需要重新安装系统，异常退出");
                }

                string[] contents = getFileContent(columnDisplayFileName);

                List<ColumnDisplayInfo> infos = new List<ColumnDisplayInfo>();
                if (contents == null)
                {
                    // Unreadable content falls back to the file of the same name under
                    // SystemConfigPath.
                    return LoadColumnDisplayData(GetDefaultFile(columnDisplayFileName));
                }
                //添加DPI处理
                bool canResizeByDPI = false;
                // DPI scaling applies only to files under SystemConfigPath, and only when
                // SystemDpi is not 1 and isResizeByDPI is still false.
                if (columnDisplayFileName.StartsWith(GlobalValues.SystemConfigPath) && GlobalValues.SystemDpi != 1 && !GlobalValues.isResizeByDPI)
                {
                    canResizeByDPI = true;
                }
                for (int i = 1; i < contents.Length; i++)
                {
                    string tempStr = contents[i].Trim();
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        ColumnDisplayInfo info = new ColumnDisplayInfo();
                        info.MyReadString(tempStr);
                        if (canResizeByDPI)
                        {
                            float itemWidth = 0;
                            float.TryParse(info.width, out itemWidth);
                            if (itemWidth != 0)
                            {
                                // Example: width 100 at SystemDpi 1.25 becomes 125. A zero or
                                // unparsable width is left as it is.
                                info.width = ((int)(itemWidth * GlobalValues.SystemDpi)).ToString();
                            }
                            // Width_en_US is scaled without the zero check.
                            info.Width_en_US = ((int)(ZDExtensionMethods.Int(info.Width_en_US) * GlobalValues.SystemDpi)).ToString();

                        }
                        infos.Add(info);
                    }
                }
                // A user file that parsed to no columns is deleted and replaced by loading the
                // default of the same name. When the file already is the default, the empty list
                // is returned.
                if (infos.Count == 0)
                {
                    int pos = columnDisplayFileName.LastIndexOf("\\");
                    string tempFileName = columnDisplayFileName.Substring(pos + 1, columnDisplayFileName.Length - pos - 1);
                    string tempFile = GlobalValues.SystemConfigPath + "\\" + tempFileName;
                    if (tempFile != columnDisplayFileName)
                    {
                        //存在，但是加载内容为空，删除冲入
                        if (File.Exists(columnDisplayFileName))
                        {
                            File.Delete(columnDisplayFileName);
                        }
                        return LoadColumnDisplayData(tempFile);
                    }
                }
                return infos;
            }
            catch (Exception ex)
            {
                logException(ex);
                return new List<ColumnDisplayInfo>();
            }
        }


        /// <summary>
        /// Returns the given path when it exists. Otherwise it returns the same file name under
        /// SystemConfigPath, and that path is not itself checked.
        /// </summary>
        public static string GetConfigFileOrDefaultFile(string configFileName)
        {
            if (!File.Exists(configFileName))
            {
                return GetDefaultFile(configFileName);
            }
            else
            {
                return configFileName;
            }
        }

        public static string GetDefaultFile(string configFileName)
        {
            int pos = configFileName.LastIndexOf("\\");
            string tempFileName = configFileName.Substring(pos + 1, configFileName.Length - pos - 1);
            return GlobalValues.SystemConfigPath + "\\" + tempFileName;
        }


        #endregion

    }
}
