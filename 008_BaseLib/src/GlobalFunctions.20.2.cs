using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections.Concurrent;
using CommonClassLib;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        #region 把字符串解析成相信息



        

        #endregion





        /// <summary>
        /// Style text that is unknown or null falls back to Regular. Matching is exact and
        /// case-sensitive, and the combined style must read "Bold | Italic" with the spaces. size
        /// is parsed with the current culture, so "10.5" fails where the decimal separator is a
        /// comma.
        /// </summary>
        public static Font getSettingFont(string name, string size, string style)
        {
            Font f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Regular);
            if ("Regular".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Regular);
            }
            else if ("Bold".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Bold);
            }
            else if ("Italic".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Italic);
            }
            else if ("Strikeout".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Strikeout);
            }
            else if ("Underline".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Underline);
            }
            else if ("Bold | Italic".Equals(style))
            {
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            }

            return f;
        }

        /// <summary>
        /// Rewrites the personal style file from the selected style, then saves SELECTED_STYLE into
        /// the parameter file. The old file is deleted first, so a failure before the save leaves
        /// no style file.
        /// </summary>
        public static void writeSelfDrabetorGeFile()
        {
            try
            {
                List<String> lstContent = new List<String>();

                String tmpLine = "";

                String selfDrabetorGeFilename = GlobalValues.SelfDrabetorGeFile;
                if (File.Exists(selfDrabetorGeFilename))
                {
                    File.Delete(selfDrabetorGeFilename);
                }

                // Both font settings must hold "name,style,size". Fewer than three parts throws
                // before anything is written.
                String[] strFont = getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_STYLE_NEW").Split(',');
                String[] otherFont = getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_STYLE").Split(',');

                // 前端个人化配置格式化内容
                tmpLine = "[SELF_OPTION]";
                if (lstContent == null)
                {
                    lstContent.Add(tmpLine); // 写入头部
                }

                tmpLine = "SELECTED_STYLE=" + GlobalValues.selectedStyle;
                lstContent.Add(tmpLine);

                tmpLine = "行情列表字体=" + strFont[0];
                lstContent.Add(tmpLine);

                tmpLine = "行情列表字形=" + strFont[1];
                lstContent.Add(tmpLine);

                tmpLine = "行情列表字大小=" + strFont[2];
                lstContent.Add(tmpLine);

                tmpLine = "行情列表表头字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_FONT_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表表头背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_BACK_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_BACK_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表行高=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据上涨颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据下跌颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据变动颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "CHANGE_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情列表数据平盘颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "NO_CHANGE_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "行情选中行背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_SELECTED_ROW_BACK_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "涨跌参照=" + getDIcSettingValue(GlobalValues.selectedStyle, "UP_DOWN_REFER");
                lstContent.Add(tmpLine);

                tmpLine = "其它列表字体=" + otherFont[0];
                lstContent.Add(tmpLine);

                tmpLine = "其它列表字形=" + otherFont[1];
                lstContent.Add(tmpLine);

                tmpLine = "其它列表字大小=" + otherFont[2];
                lstContent.Add(tmpLine);

                tmpLine = "其它列表表头字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_FONT_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "其它列表数据字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "其它列表表头背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_BACK_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "其它列表数据背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_BACK_COLOR");
                lstContent.Add(tmpLine);

                tmpLine = "其它列表行高=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_ROW_HEIGHT");
                lstContent.Add(tmpLine);
                saveFileContent_UTF8(selfDrabetorGeFilename, lstContent);


                // This runs only after the style file is saved; an exception in that save skips
                // it.
                updateDictionaryValue("SELF_OPTION", "SELECTED_STYLE",
                    GlobalValues.selectedStyle, GlobalValues.SetInfoParamSetDIC, true);

                saveFileContent_UTF8(GlobalValues.SelfParamSetFile, changeDictionaryToListString(GlobalValues.SetInfoParamSetDIC));

            }
            catch (Exception ie)
            {
                logException(ie);
            }
        }



        /// <summary>
        /// 正则表达式   是否不含【@、^、&amp;】字符
        /// </summary>
        /// 
        public static bool RegexValidate(string validateString)
        {
            // Leading and trailing white space is trimmed first. Empty text passes, and null
            // throws inside and returns false.
            try
            {
                // The second '^' sits inside the character class, so it is an excluded literal
                // rather than an anchor.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[^@^&]*$");
                return regex.IsMatch(validateString.Trim());
            }
            catch (Exception ie)
            {
                logException(ie);
                return false;
            }
        }

        /// <summary>
        /// Fills order-book levels nextIndex through 10 on one side with volume "0" and prices one
        /// tick apart, starting one tick away from prePrice. Type 1 writes the buy side stepping
        /// down, type 2 the sell side stepping up, and any other type writes nothing.
        /// </summary>
        public static void buqiStockHKData(StockInfo stockInfo, int type, decimal prePrice, int nextIndex)
        {
            try
            {
                // A zero reference price gives nothing to step from, so the remaining levels are
                // blanked instead.
                if (prePrice == Decimal.Zero)
                {
                    ResetMarketData(stockInfo, type, nextIndex);
                    return;
                }
                // Prices are formatted with the stock's decimal places from getDotLen(0).
                int dotLen = stockInfo.getDotLen(0);
                if (type == 1)
                {
                    // The tick is asked for again after every step because getMinPriceChange takes
                    // the current price, so a run that crosses a price band changes its step size
                    // part-way. Example: with prePrice 10.00 and each call returning 0.01, levels
                    // 2, 3 and 4 get 9.99, 9.98 and 9.97.
                    decimal changeUnit = getMinPriceChange(prePrice, stockInfo, false);
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        // nextIndex, not i, picks the level, and both advance together, so i only
                        // bounds the loop. An index below 2 matches no field but still moves the
                        // price one tick, and an index above 10 skips the loop.
                        if (nextIndex == 2)
                        {
                            stockInfo.buyNumber2 = "0";
                            stockInfo.buyPrice2 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.buyNumber3 = "0";
                            stockInfo.buyPrice3 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.buyNumber4 = "0";
                            stockInfo.buyPrice4 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.buyNumber5 = "0";
                            stockInfo.buyPrice5 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.buyNumber6 = "0";
                            stockInfo.buyPrice6 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.buyNumber7 = "0";
                            stockInfo.buyPrice7 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.buyNumber8 = "0";
                            stockInfo.buyPrice8 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.buyNumber9 = "0";
                            stockInfo.buyPrice9 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.buyNumber10 = "0";
                            stockInfo.buyPrice10 = getFormatMoney((prePrice - changeUnit).ToString(), dotLen);
                        }
                        // Moving the price here keeps the next level one tick beyond the level
                        // just written.
                        nextIndex++;
                        prePrice -= changeUnit;
                        changeUnit = getMinPriceChange(prePrice, stockInfo, false);
                    }
                }
                else if (type == 2)
                {
                    // Sell levels ask for the tick with true, buy levels with false.
                    decimal changeUnit = getMinPriceChange(prePrice, stockInfo, true);
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        if (nextIndex == 2)
                        {
                            stockInfo.saleNumber2 = "0";
                            stockInfo.salePrice2 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.saleNumber3 = "0";
                            stockInfo.salePrice3 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.saleNumber4 = "0";
                            stockInfo.salePrice4 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.saleNumber5 = "0";
                            stockInfo.salePrice5 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.saleNumber6 = "0";
                            stockInfo.salePrice6 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.saleNumber7 = "0";
                            stockInfo.salePrice7 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.saleNumber8 = "0";
                            stockInfo.salePrice8 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.saleNumber9 = "0";
                            stockInfo.salePrice9 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.saleNumber10 = "0";
                            stockInfo.salePrice10 = getFormatMoney((prePrice + changeUnit).ToString(), dotLen);
                        }
                        nextIndex++;
                        prePrice += changeUnit;
                        changeUnit = getMinPriceChange(prePrice, stockInfo, true);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

    }
}
