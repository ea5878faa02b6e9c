/*
 * Keeps the chart and quote caches for K-line, tick and intraday-trend series. It also builds the
 * display-settings table and resolves account IDs and quote data by market. Series live in two
 * keyed caches, GlobalValues.glstKLineData and GlobalValues.glstMinuteDataToday, and every read or
 * write takes GlobalValues.lockCache. Each cache key is built as exchange + "," + commodity +
 * contract + "," + line type. Writers merge into or replace the stored list in place, and readers
 * get a copy. The settings rows from createListData carry a value slot that readStyleFromIni later
 * fills from an ini file, so the table must be registered in GlobalValues.gDIcSetting before it is
 * read.
 */
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using StockCNLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        ///  枚举创建配置数据 
        /// </summary>
        public static List<string[]> createListData()
        {
            // Each row is a five-slot array: [0] category (grid, common, picture or other-grid),
            // [1] display text from getTxtByKey, [2] the setting key, [3] the value, which starts
            // as a default or empty string, and [4] the editor kind (font, color or common). Rows
            // appear in the order they are added.
            var settingList = new List<string[]>();

            // If getTxtByKey throws partway through, the exception is logged and the rows built so
            // far are still returned, so callers can get a shorter list.
            try
            {
                //0 行情表格
                string[] setting = new string[5];
                // Slot [0] groups the row by category and slot [4] chooses the kind of value
                // editor. The same key string goes in slot [2], and readStyleFromIni uses it to
                // look up the ini value.
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_FONT_STYLE_NEW");
                setting[2] = "GRID_FONT_STYLE_NEW";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_FONT;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_FONT_COLOR");
                setting[2] = "GRID_FONT_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_BACK_COLOR");
                setting[2] = "GRID_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_COLUMN_FONT_COLOR");
                setting[2] = "GRID_COLUMN_FONT_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_COLUMN_BACK_COLOR");
                setting[2] = "GRID_COLUMN_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("GRID_SELECTED_ROW_BORD_COLOR");
                setting[2] = "GRID_SELECTED_ROW_BORD_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("GRID_SELECTED_ROW_BACK_COLOR");
                setting[2] = "GRID_SELECTED_ROW_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("UP_COLOR");
                setting[2] = "UP_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("DOWN_COLOR");
                setting[2] = "DOWN_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("NO_CHANGE_COLOR");
                setting[2] = "NO_CHANGE_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_GRID;
                setting[1] = getTxtByKey("CHANGE_COLOR");
                setting[2] = "CHANGE_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("GRID_ROW_HEIGHT");
                setting[2] = "GRID_ROW_HEIGHT";
                // Non-empty defaults such as this "22", and the "1" values below, are what slot
                // [3] holds until readStyleFromIni overwrites it with the ini value.
                setting[3] = "22";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("UP_DOWN_REFER");
                setting[2] = "UP_DOWN_REFER";
                setting[3] = "1";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("CHANGE_FONT_HIGHLIGHT");
                setting[2] = "CHANGE_FONT_HIGHLIGHT";
                setting[3] = "1";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("CHANGE_BACK_HIGHLIGHT");
                setting[2] = "CHANGE_BACK_HIGHLIGHT";
                setting[3] = "1";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_COMM;
                setting[1] = getTxtByKey("BUYSELL_HIGHLIGHT");
                setting[2] = "BUYSELL_HIGHLIGHT";
                setting[3] = "1";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_FONT_STYLE_NEW");
                setting[2] = "PIC_FONT_STYLE_NEW";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_FONT;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_FONT_COLOR");
                setting[2] = "PIC_FONT_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_BACK_COLOR");
                setting[2] = "PIC_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_UP_COLOR");
                setting[2] = "PIC_UP_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_DOWN_COLOR");
                setting[2] = "PIC_DOWN_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("PIC_NO_CHANGE_COLOR");
                setting[2] = "PIC_NO_CHANGE_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("TRADE_VOL_COLOR");
                setting[2] = "TRADE_VOL_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE1_COLOR");
                setting[2] = "K_LINE1_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE2_COLOR");
                setting[2] = "K_LINE2_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE3_COLOR");
                setting[2] = "K_LINE3_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE4_COLOR");
                setting[2] = "K_LINE4_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE5_COLOR");
                setting[2] = "K_LINE5_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE6_COLOR");
                setting[2] = "K_LINE6_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE7_COLOR");
                setting[2] = "K_LINE7_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE8_COLOR");
                setting[2] = "K_LINE8_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE9_COLOR");
                setting[2] = "K_LINE9_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_LINE10_COLOR");
                setting[2] = "K_LINE10_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("XY_LINE_COLOR");
                setting[2] = "XY_LINE_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("CROSS_COLOR");
                setting[2] = "CROSS_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("XY_LINE_TIPS_COLOR");
                setting[2] = "XY_LINE_TIPS_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("K_HIGH_LOW_PRICE_COLOR");
                setting[2] = "K_HIGH_LOW_PRICE_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("MIN_LINE1_COLOR");
                setting[2] = "MIN_LINE1_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("MIN_LINE2_COLOR");
                setting[2] = "MIN_LINE2_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_PIC;
                setting[1] = getTxtByKey("FIVE_PRICE_TITLE");
                setting[2] = "FIVE_PRICE_TITLE";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                //0 非行情表格
                setting = new string[5];
                // The rows from here on use the other-grid category, which sets non-quote tables
                // apart from the quote grid above.
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_FONT_STYLE");
                setting[2] = "OTHERGRID_FONT_STYLE";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_FONT;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_FONT_COLOR");
                setting[2] = "OTHERGRID_FONT_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_BACK_COLOR");
                setting[2] = "OTHERGRID_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_COLUMN_FONT_COLOR");
                setting[2] = "OTHERGRID_COLUMN_FONT_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_COLUMN_BACK_COLOR");
                setting[2] = "OTHERGRID_COLUMN_BACK_COLOR";
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COLOR;
                settingList.Add(setting);

                setting = new string[5];
                setting[0] = GlobalValues.SETTING_TYP_OTHERGRID;
                setting[1] = getTxtByKey("OTHERGRID_ROW_HEIGHT");
                setting[2] = "OTHERGRID_ROW_HEIGHT";
                // This row's default value is empty, unlike GRID_ROW_HEIGHT, which defaults to
                // "22".
                setting[3] = "";
                setting[4] = GlobalValues.SETTING_TYP_COMM;
                settingList.Add(setting);

            }
            catch (Exception ex)
            {
                // On failure the exception is only logged, and the method still returns a list,
                // never null.
                logException(ex);
            }
            // The list is built fresh on each call, so changing its arrays does not touch an
            // earlier result.
            return settingList;
        }


        /// <summary>
        ///  从配置文件 / 默认值读取Style
        /// </summary>
        public static void readStyleFromIni(string key, string filePath)
        {
            // Any failure, such as a missing key in gDIcSetting or a failed ini read, is logged
            // and the call returns without changing the remaining rows.
            try
            {
                string iniFilePath = filePath;
                // The rows are taken from the shared settings table and changed in place, so every
                // holder of these arrays sees the values loaded here.
                List<string[]> settingList = GlobalValues.gDIcSetting[key];
                // The whole ini file is read once into a section → (key → value) map, and each row
                // is then looked up in that map instead of reading the file again.
                ConcurrentDictionary<string, Dictionary<string, string>> icIni = getIniFileContent(iniFilePath, false);
                if (settingList != null && settingList.Count > 0)
                {
                    foreach (string[] setting in settingList)
                    {
                        // The section name is the same key that picked the settings list, and the
                        // entry name is the row's setting key in slot [2]. The value found
                        // replaces the row's default in slot [3].
                        setting[3] = getIniValueFromDic(key, setting[2], icIni);
                        // Only the two font-style rows are checked for the binary-text form. Every
                        // other value is kept exactly as read.
                        if ("GRID_FONT_STYLE_NEW".Equals(setting[2]) || "PIC_FONT_STYLE_NEW".Equals(setting[2]))
                        {
                            // A font value made only of '0' and '1' characters is taken as binary
                            // text and turned back into a normal string. Any other value is used
                            // as it is.
                            if (CheckII(setting[3]))
                            {
                                // The row keeps the decoded text, so later readers of slot [3]
                                // never see the bit form.
                                setting[3] = Decode(setting[3]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static bool CheckII(string s)
        {
            // Returns true only for a non-empty string in which every character is '0' or '1'. For
            // example, "0110" gives true, "01x" gives false and "" gives false.
            char[] array = s.ToArray();
            if (array != null && array.Length != 0)
            {
                foreach (char c in array)
                {
                    if (!'0'.Equals(c) && !'1'.Equals(c))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // An empty string counts as not binary, so readStyleFromIni leaves an empty value
                // unchanged.
                return false;
            }
            return true;
        }

        public static string Decode(string s)
        {
            // The pattern matches the first run of whole 8-character bit groups. Group 1 keeps one
            // capture per 8-bit group in that run, and leftover bits shorter than 8 are ignored.
            CaptureCollection captures = Regex.Match(s, "([01]{8})+").Groups[1].Captures;
            // One byte per captured group. When no group matches, the count is zero and the result
            // is an empty string.
            byte[] array = new byte[captures.Count];
            for (int i = 0; i < captures.Count; i++)
            {
                // Each 8-character group is read in base 2, so "01000001" becomes 65.
                array[i] = Convert.ToByte(captures[i].Value, 2);
            }
            // The bytes are read as UTF-16 little-endian, so each character takes two groups. For
            // example, "0100000100000000" gives bytes 65 and 0, which is "A".
            return Encoding.Unicode.GetString(array, 0, array.Length);
        }



        /// <summary>
        ///  获取当前接口账号
        /// </summary>
        public static string GetUserIdByUserType(string userType)
        {
            try
            {
                // A null or empty type is treated like "0" and gives the futures account. Codes
                // "1" to "5" give the other markets.
                if (userType == "0" || string.IsNullOrEmpty(userType))
                {
                    return GlobalValues.CurrentUserFutures;
                }
                else if (userType == "1")
                {
                    return GlobalValues.CurrentUserStockHK;
                }
                else if (userType == "2")
                {
                    return GlobalValues.CurrentUserStockCN;
                }
                else if (userType == "3")
                {
                    return GlobalValues.CurrentUserStockAM;
                }
                else if (userType == "4")
                {
                    return GlobalValues.CurrentUserFuturesInner;
                }
                else if (userType == "5")
                {
                    return GlobalValues.CurrentUserSpot;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Any code other than "0" to "5" gives an empty string instead of null, so callers can
            // compare the result without a null check.
            return "";
        }

        /// <summary>
        ///  获取当前接口账号
        /// </summary>
        public static string GetUserIdByUserType(ZDEnum.ZDEnumCls.TradeKind userType)
        {
            try
            {
                // This is the enum form of the string overload above, and each trade kind gives
                // the same current-account field as its numeric code.
                if (userType == ZDEnum.ZDEnumCls.TradeKind.Futures)
                {
                    return GlobalValues.CurrentUserFutures;
                }
                else if (userType == ZDEnum.ZDEnumCls.TradeKind.StockOut)
                {
                    return GlobalValues.CurrentUserStockHK;
                }
                else if (userType == ZDEnum.ZDEnumCls.TradeKind.StockCN)
                {
                    return GlobalValues.CurrentUserStockCN;
                }
                else if (userType == ZDEnum.ZDEnumCls.TradeKind.StockAM)
                {
                    return GlobalValues.CurrentUserStockAM;
                }
                else if (userType == ZDEnum.ZDEnumCls.TradeKind.FutureIn)
                {
                    return GlobalValues.CurrentUserFuturesInner;
                }
                else if (userType == ZDEnum.ZDEnumCls.TradeKind.Spot)
                {
                    return GlobalValues.CurrentUserSpot;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Trade kinds not listed above give an empty string.
            return "";
        }


        /// <summary>
        ///  获取合约行情 
        /// </summary>
        public static MarketInfo getMarketData(string code, string exchangeNo)
        {
            try
            {
                // The search tries markets in a fixed order: futures by code and exchange, then
                // Hong Kong stock by code alone, then spot gold by code alone. The first hit wins.
                StockInfo s = getStockInfoFuturesByCodeAndExchange(code, exchangeNo);
                if (s == null)
                {
                    // This lookup and the next one ignore exchangeNo, so a code that exists in
                    // several of these markets resolves to the first market tried.
                    s = getStockInfoStockHK(code);
                }
                if (s == null)
                {
                    s = getStockInfoSpotGold(code);
                }
                if (s != null)
                {
                    // The quote object held by the stock entry is returned, not a copy.
                    return s.MarketData;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
            // Null means none of the three lookups found the code, or one of them threw.
            return null;
        }

        public static string TrimValue(string value)
        {
            string returnValue = value;
            // Null and empty input are returned as they are, so the result is null only when the
            // input was null.
            if (!string.IsNullOrEmpty(value))
            {
                returnValue = returnValue.Trim();
            }
            return returnValue;
        }

        /// <summary>
        ///  移除K线 / tick线数据
        /// </summary>
        public static void removetKlineData(KLineInfo klInfo)
        {
            try
            {
                // 清除数据
                lock (GlobalValues.lockCache)
                {
                    // This key uses the line type stored on klInfo. The commodity and contract
                    // numbers are joined with no separator between them.
                    string key1 = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;
                    if (GlobalValues.glstKLineData.ContainsKey(key1))
                    {
                        List<MarketDataForAly> lstData;
                        // TryRemove drops the whole series for that key. The removed list is not
                        // used further.
                        GlobalValues.glstKLineData.TryRemove(key1, out lstData);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        ///  追加K线 / tick线数据
        /// </summary>
        public static void addKlineData(KLineInfo klInfo, List<MarketDataForAly> lstData, bool isMinusLast, string klineType)
        {
            try
            {
                // The lock is shared with every other cache read and write here, so a merge never
                // runs at the same time as a copy in getKlineData. Requests for any-days,
                // any-minutes or any-seconds lines are dropped before any change is made.
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        return;
                    }

                    // 选择K线数据
                    List<MarketDataForAly> newData = new List<MarketDataForAly>(lstData);
                    // The key uses the klineType argument, while the filter above and the tick
                    // check below read klInfo.klineType. Callers must pass the matching type so
                    // that getKlineData, which keys on klInfo.klineType, finds the data.
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klineType;

                    // flag为true时， 先冗余一根K线，再看数据
                    if (isMinusLast && newData != null && newData.Count > 0 && MarketConst.TICK.Equals(klInfo.klineType))
                    {
                        // For tick data with isMinusLast set, every trailing entry that shares the
                        // last timestamp is cut. For example, times [10:00, 10:01, 10:01] become
                        // [10:00].
                        DateTime theVeryLastTime = newData[newData.Count - 1].marketTime;
                        for (int i = newData.Count - 1; i >= 0; i--)
                        {
                            if (theVeryLastTime.CompareTo(newData[i].marketTime) != 0)
                            {
                                break;
                            }
                            newData.RemoveAt(i);
                        }
                    }

                    // When the incoming batch is empty, or becomes empty after trimming, the cache
                    // is left unchanged.
                    if (newData.Count > 0)
                    {

                        if (GlobalValues.glstKLineData.ContainsKey(key))
                        {
                            //总集合如果有重复的合约，先 找出新集合中重复的数据，并删除
                            List<MarketDataForAly> listAll = GlobalValues.glstKLineData[key];
                            // From here the stored list is changed in place. The merge keeps the
                            // series ordered by time, with no timestamp stored twice where the two
                            // lists meet.
                            if (listAll.Count > 0)
                            {
                                // 删除汇总数据中重复的值
                                if (newData[0].marketTime.CompareTo(listAll[listAll.Count - 1].marketTime) == 0)
                                {
                                    // The new batch starts at the stored last bar's time, so the
                                    // stored bar is dropped and the incoming one replaces it.
                                    listAll.RemoveAt(listAll.Count - 1);
                                }
                                // The new batch ends at the stored first bar's time, so its last
                                // entry is dropped and the stored bar is kept.
                                if (listAll.Count > 0 && newData[newData.Count - 1].marketTime.CompareTo(listAll[0].marketTime) == 0)
                                {
                                    newData.RemoveAt(newData.Count - 1);
                                }

                                //对 All集合 倒序 循环判断：如果newData中的Val 大于前值，那就把前值移除。
                                if (listAll.Count > 0 && newData.Count > 0)
                                {
                                    // This step handles a new batch that reaches at least as far
                                    // as the stored tail. Stored bars from the end are removed
                                    // while they are not earlier than the batch's first time, so
                                    // the overlap is taken from the new data.
                                    if (newData[newData.Count - 1].marketTime.CompareTo(listAll[listAll.Count - 1].marketTime) >= 0)
                                    {
                                        // Example: stored [9:58, 9:59, 10:00, 10:01] and new
                                        // [10:00, 10:01, 10:02]. The check above already dropped
                                        // 10:01 because it matched the new first time. This loop
                                        // then drops 10:00, which leaves [9:58, 9:59].
                                        while (listAll.Count > 0 && newData[0].marketTime.CompareTo(listAll[listAll.Count - 1].marketTime) <= 0)
                                        {
                                            listAll.RemoveAt(listAll.Count - 1);
                                        }
                                    }
                                }

                                // 新数据追加到集合的末尾
                                if (listAll.Count > 0)
                                {
                                    // The new batch starts after the stored tail, so it is
                                    // appended. Example: stored [9:58, 9:59] and new [10:00,
                                    // 10:01] give [9:58, 9:59, 10:00, 10:01].
                                    if (newData.Count > 0 && newData[0].marketTime.CompareTo(listAll[listAll.Count - 1].marketTime) > 0)
                                    {
                                        // AddRange keeps the order of the batch, so the batch must
                                        // already be sorted by time.
                                        listAll.AddRange(newData);
                                    }
                                    else
                                    {
                                        // 对All集合 正序 循环判断：如果newData的最后时间不早于All集合的第一值，那就把All集合的第一值移除。
                                        while (listAll.Count > 0 && newData.Count > 0 && newData[newData.Count - 1].marketTime.CompareTo(listAll[0].marketTime) >= 0)
                                        {
                                            // Older history is being loaded in front. Stored bars
                                            // are removed from the front while the batch's last
                                            // time is not earlier than them, so the two ranges do
                                            // not overlap.
                                            listAll.RemoveAt(0);
                                        }

                                        // If the stored list still has bars, the batch goes in
                                        // front. If the front trimming removed them all, the batch
                                        // becomes the whole series.
                                        if (listAll.Count > 0)
                                        {
                                            // Example: stored [10:00, 10:01, 10:02] and new [9:58,
                                            // 9:59, 10:00]. The earlier step dropped the new
                                            // 10:00, so this inserts [9:58, 9:59] and gives [9:58
                                            // … 10:02].
                                            listAll.InsertRange(0, newData);
                                        }
                                        else
                                        {
                                            listAll.AddRange(newData);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty stored list just takes the whole batch.
                                listAll.AddRange(newData);
                            }
                            // The assignment stores the same list object again. The list has
                            // already been changed in place.
                            GlobalValues.glstKLineData[key] = listAll;
                        }
                        else
                        {
                            // A new key stores the trimmed copy, not the caller's list, so later
                            // changes to lstData do not reach the cache.
                            GlobalValues.glstKLineData.TryAdd(key, newData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        ///  追加当日走势数据
        /// </summary>
        public static void addMinuteDataToday(KLineInfo klInfo, List<MarketDataForAly> lstData, bool needDelLastFlag = false)
        {
            try
            {
                // The same lock and the same any-days, any-minutes and any-seconds filter as the
                // K-line methods apply to the intraday-trend cache.
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        return;
                    }

                    // 选择K线数据
                    List<MarketDataForAly> newData = new List<MarketDataForAly>(lstData);
                    // The key has the same form as the K-line cache but lives in
                    // glstMinuteDataToday, so a series with the same key in the other cache is not
                    // touched.
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;

                    if (newData.Count > 0)
                    {

                        if (GlobalValues.glstMinuteDataToday.ContainsKey(key))
                        {
                            List<MarketDataForAly> listAll = GlobalValues.glstMinuteDataToday[key];

                            if (listAll.Count > 0)
                            {
                                // The batch is appended to the end with no check on timestamps or
                                // duplicates, so callers must send only points newer than those
                                // already stored.
                                listAll.AddRange(newData);
                            }
                            else
                            {
                                listAll.AddRange(newData);
                            }
                            // The assignment stores the same list object that was just extended in
                            // place.
                            GlobalValues.glstMinuteDataToday[key] = listAll;
                        }
                        else
                        {
                            // On the first batch for a key, a copy of the caller's list is stored.
                            GlobalValues.glstMinuteDataToday.TryAdd(key, newData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        ///  替换当日走势数据
        /// </summary>
        public static void replaceMinuteDataToday(KLineInfo klInfo, List<MarketDataForAly> lstData)
        {
            try
            {
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        return;
                    }

                    // 选择K线数据
                    List<MarketDataForAly> newData = new List<MarketDataForAly>(lstData);
                    // The key is built the same way as in addMinuteDataToday, so this call
                    // replaces what that method built up.
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;

                    if (GlobalValues.glstMinuteDataToday.ContainsKey(key))
                    {
                        List<MarketDataForAly> listAll = GlobalValues.glstMinuteDataToday[key];

                        // 先清所有数据
                        if (listAll.Count > 0)
                        {
                            // The existing list object is cleared and refilled rather than swapped
                            // for a new one. Copies already returned by getMinuteDataToday keep
                            // their old contents.
                            listAll.Clear();
                        }
                        // 再加新数据
                        if (newData.Count > 0)
                        {
                            // An empty lstData leaves the key present with an empty series, rather
                            // than removing it.
                            listAll.AddRange(newData);
                        }
                        // The assignment stores the same list object again, which keeps the key
                        // pointing at the list that was just refilled.
                        GlobalValues.glstMinuteDataToday[key] = listAll;
                    }
                    else
                    {
                        // For a new key, the copy is stored even when it is empty.
                        GlobalValues.glstMinuteDataToday.TryAdd(key, newData);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        ///  根据时间 判断夏令时，冬令时  ( 返回 日盘 开始的小时数, CME )
        /// </summary>
        public static int getTradeTimeFrom(DateTime marketTime)
        {
            try
            {
                // With no DST table loaded, the code falls through to the default of 6.
                if (GlobalValues.lstDstInfo != null && GlobalValues.lstDstInfo.Count > 0)
                {
                    // Only the first CME entry whose year text equals marketTime's year is used.
                    // Entries for other exchanges or years are ignored.
                    DstInfo di = GlobalValues.lstDstInfo.FirstOrDefault(a => a != null && a.year == marketTime.Year.ToString() && "CME" == a.exchangeCode);
                    if (di != null)
                    {
                        // summerFrom and winterFrom hold the rest of a date, which is joined to
                        // the year. For example, with "03-10" and "11-03", a time in April returns
                        // 6 and a time in December returns 7.
                        DateTime summerFrom = DateTime.Parse(di.year + "-" + di.summerFrom);
                        DateTime winterFrom = DateTime.Parse(di.year + "-" + di.winterFrom);
                        // The summer window includes its start and excludes its end. A time
                        // exactly at winterFrom already counts as winter.
                        if ((marketTime.CompareTo(summerFrom) >= 0 && marketTime.CompareTo(winterFrom) < 0))
                        {
                            return 6;
                        }
                        else
                        {
                            return 7;
                        }
                    }
                }
                // A missing entry for the year gives the same result as summer time.
                return 6;
            }
            catch (Exception ex)
            {
                logException(ex);
                // Parse failures and other errors are logged and also give 6, so callers always
                // get 6 or 7.
                return 6;
            }
        }

        /// <summary>
        ///  获取K线 / tick线数据
        /// </summary>
        public static List<MarketDataForAly> getKlineData(KLineInfo klInfo)
        {
            try
            {
                List<MarketDataForAly> dataAll = null;
                // Reads take the same lock as the merge in addKlineData, so the copy below never
                // sees a half-merged list.
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        // Any-days, any-minutes and any-seconds types are never cached, so null is
                        // returned for them, as it is for a missing key.
                        return null;
                    }

                    // 选择K线数据
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;
                    if (GlobalValues.glstKLineData.ContainsKey(key))
                    {
                        // A new list is returned, so callers can iterate or change it without the
                        // lock and without affecting the cache. The items in it are the same
                        // objects that are stored.
                        dataAll = new List<MarketDataForAly>(GlobalValues.glstKLineData[key]);
                    }
                }
                // Null means nothing is cached for this key or the type is excluded. An empty list
                // means a stored series that is currently empty.
                return dataAll;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        ///  获取当日走势数据
        /// </summary>
        public static List<MarketDataForAly> getMinuteDataToday(KLineInfo klInfo)
        {
            try
            {
                List<MarketDataForAly> dataAll = null;
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        return null;
                    }

                    // 选择K线数据
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;
                    if (GlobalValues.glstMinuteDataToday.ContainsKey(key))
                    {
                        // Like getKlineData, this returns a separate list, so a later
                        // replaceMinuteDataToday does not change what the caller already holds.
                        dataAll = new List<MarketDataForAly>(GlobalValues.glstMinuteDataToday[key]);
                    }
                }
                return dataAll;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }


        /// <summary>
        /// 删除当日走势数据 
        /// </summary>
        public static void delMinuteDataToday(KLineInfo klInfo)
        {
            try
            {
                // 清除数据
                lock (GlobalValues.lockCache)
                {
                    // 每日以上数字切不加入历史记录
                    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) ||
                        MarketConst.ANY_MINUTES.Equals(klInfo.klineType) ||
                        MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                    {
                        return;
                    }
                    // 选择K线数据
                    string key = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + klInfo.klineType;
                    // Deleting a key that is not present does nothing.
                    if (GlobalValues.glstMinuteDataToday.ContainsKey(key))
                    {
                        List<MarketDataForAly> lstData;
                        // The whole intraday series for the key is removed. Adding data later
                        // starts a new list from the next batch.
                        GlobalValues.glstMinuteDataToday.TryRemove(key, out lstData);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void removeDateFileFromList(string fileName)
        {
            // This uses a lock on the file list object itself rather than lockCache. Any other
            // code that changes lstDataFile needs the same lock.
            lock (GlobalValues.lstDataFile)
            {
                GlobalValues.lstDataFile.Remove(fileName);
            }
        }

        /// <summary>
        /// 比较当前时间是否与交易时间对应 （夜盘特殊处理）
        /// </summary>
        public static bool compareTradeDay(DateTime currentDate, DateTime tradeDay)
        {
            DateTime tradeDayStartTime = tradeDay;
            // The window runs from tradeDay to 23 hours 59 minutes later, and both ends count.
            // With tradeDay at midnight, 15:30 that day is inside and 21:00 the evening before is
            // outside.
            DateTime tradeDayEndTime = tradeDay.AddHours(23).AddMinutes(59);

            // If tradeDay carries a time of day, the window starts at that time and moves with it.
            if ((currentDate.CompareTo(tradeDayStartTime) >= 0 && currentDate.CompareTo(tradeDayEndTime) <= 0))
            {
                return true;
            }
            return false;
        }

    }
}
