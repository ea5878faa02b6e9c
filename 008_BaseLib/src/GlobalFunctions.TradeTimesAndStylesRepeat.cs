/*
 * Parses ';'-separated trading-session and daylight-saving records into GlobalValues lists. It
 * also moves display-style settings between GlobalValues.gDIcSetting and config\style.ini, and
 * fills or blanks order-book depth levels of a StockInfo. Each parser clears its target lists
 * before refilling them, so a call replaces the previous load. Style entries are String arrays
 * that hold the setting key in element 2 and its value in element 3. The write methods copy
 * element 3 to the INI file, while viewCurrentStyle overwrites it in memory. buqiStockHKData
 * derives prices one tick at a time from a starting price and hands a zero price to
 * ResetMarketData.
 */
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

        // 解析行情中的交易时段信息（股票）
        public static void createAllTradeTimeInfoStock(String content)
        {
            // Any exception is logged and stops parsing: a missing field, a date DateTime.Parse
            // rejects, a non-numeric summer type or a null content. Records already added stay in
            // the lists. With null content the lists are not cleared at all.
            try
            {
                // String.Split never returns null, so the null test below always passes. An empty
                // content yields one empty record, so the lists are still cleared and end up
                // empty. A trailing ';' likewise yields an empty record, which the length check
                // skips.
                String[] tradeTimeInfos = content.Split(';');
                if (tradeTimeInfos != null && tradeTimeInfos.Length > 0)
                {
                    // All four lists are cleared before any record is parsed, so each call
                    // replaces the whole previous stock session set rather than merging into it.
                    GlobalValues.lstTradeTimeInfoStockHK.Clear();
                    GlobalValues.lstTradeTimeInfoStockAM.Clear();
                    GlobalValues.lstTradeTimeInfoStockKRX.Clear();
                    GlobalValues.lstTradeTimeInfoStockSGXQ.Clear();
                    foreach (String str1 in tradeTimeInfos)
                    {
                        String[] arrary = str1.Split(',');
                        // Only records with at least two fields are taken, yet fields 0 through 7
                        // are read unconditionally. A record with two to seven fields throws at
                        // the first missing index, and the catch below ends the whole parse.
                        if (arrary.Length > 1)
                        {
                            CommodityTradeTimeInfo info = new CommodityTradeTimeInfo();
                            info.commodityNo = arrary[0];
                            // DateTime.Parse uses the current culture, so the expiry text must be
                            // in a format that culture accepts.
                            info.expireDate = DateTime.Parse(arrary[1]);
                            info.crossday = PaseInt(arrary[2]);
                            info.stage = arrary[3];
                            // summerType goes through Int32.Parse, which throws on non-numeric
                            // text, whereas crossday goes through PaseInt.
                            info.summerType = Int32.Parse(arrary[4]);
                            info.open = arrary[5];
                            info.close = arrary[6];
                            info.closeUncalc = arrary[7];
                            // Fields 8 and 9 are optional. When field 9 is absent, exchangeNo
                            // keeps whatever the CommodityTradeTimeInfo constructor leaves there.
                            // The record then falls through to the AM list unless
                            // isStockSGQContract accepts that value.
                            if (arrary.Length > 8)
                            {
                                info.isNextDay = arrary[8];
                            }
                            if (arrary.Length > 9)
                            {
                                info.exchangeNo = arrary[9];
                            }

                            // HK and KRX are chosen here by exact, case-sensitive string
                            // comparison, whereas createAllDstInfoStock routes through
                            // isStockHKContract and isStockKRXContract; only the SGXQ test is
                            // shared by both parsers. Example: a record whose tenth field is
                            // "HKEX" lands in lstTradeTimeInfoStockHK. One whose tenth field is
                            // "hkex" goes to whichever later branch accepts it.
                            if (info.exchangeNo == "HKEX")
                            {
                                GlobalValues.lstTradeTimeInfoStockHK.Add(info);
                            }
                            else if (info.exchangeNo == "KRX")
                            {
                                GlobalValues.lstTradeTimeInfoStockKRX.Add(info);
                            }
                            else if (isStockSGQContract(info.exchangeNo))
                            {
                                GlobalValues.lstTradeTimeInfoStockSGXQ.Add(info);
                            }
                            else
                            {
                                GlobalValues.lstTradeTimeInfoStockAM.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        // 解析行情中的交易时段信息（亚洲）
        public static void createAllTradeTimeInfo(String content)
        {
            // Uses the same record layout and error handling as createAllTradeTimeInfoStock. Every
            // record goes into the single lstTradeTimeInfo list, and the optional tenth field is
            // stored as isTradeDay instead of exchangeNo.
            try
            {
                String[] tradeTimeInfos = content.Split(';');
                if (tradeTimeInfos != null && tradeTimeInfos.Length > 0)
                {
                    GlobalValues.lstTradeTimeInfo.Clear();
                    foreach (String str1 in tradeTimeInfos)
                    {
                        String[] arrary = str1.Split(',');
                        // Records of two to seven fields throw at the missing index. The catch
                        // then leaves lstTradeTimeInfo holding only the records parsed before the
                        // bad one.
                        if (arrary.Length > 1)
                        {
                            CommodityTradeTimeInfo info = new CommodityTradeTimeInfo();
                            info.commodityNo = arrary[0];
                            info.expireDate = DateTime.Parse(arrary[1]);
                            info.crossday = PaseInt(arrary[2]);
                            info.stage = arrary[3];
                            info.summerType = Int32.Parse(arrary[4]);
                            info.open = arrary[5];
                            info.close = arrary[6];
                            info.closeUncalc = arrary[7];
                            if (arrary.Length > 8)
                            {
                                info.isNextDay = arrary[8];
                            }
                            if (arrary.Length > 9)
                            {
                                info.isTradeDay = arrary[9];
                            }
                            GlobalValues.lstTradeTimeInfo.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        // 解析全部首席合约
        public static void createAllMainContract(String content)
        {
            try
            {
            }
            catch (Exception e)
            {
                logException(e);
            }
        }
        
        /// <summary>
        /// Splits content into ';'-separated DST records of six ','-separated fields: year,
        /// exchange code, summer from and to, winter from and to. Each record is routed by exchange
        /// code into the HK, KRX, SGXQ or AM list. The four lists are cleared first, so a call
        /// replaces the previous load.
        /// </summary>
        public static void createAllDstInfoStock(string content)
        {
            try
            {
                String[] tradeTimeInfos = content.Split(';');
                if (tradeTimeInfos != null && tradeTimeInfos.Length > 0)
                {
                    GlobalValues.lstDstInfoStockHK.Clear();
                    GlobalValues.lstDstInfoStockAM.Clear();
                    GlobalValues.lstDstInfoStockKRX.Clear();
                    GlobalValues.lstDstInfoStockSGXQ.Clear();
                    foreach (String str1 in tradeTimeInfos)
                    {
                        String[] arrary = str1.Split(',');
                        // A record of two to five fields passes this check but throws when reading
                        // fields 2 to 5, and the catch ends the parse with the lists partly
                        // filled. Fields after the sixth are ignored.
                        if (arrary.Length > 1)
                        {
                            DstInfo info = new DstInfo();
                            info.year = arrary[0];
                            info.exchangeCode = arrary[1];
                            info.summerFrom = arrary[2];
                            info.summerTo = arrary[3];
                            info.winterFrom = arrary[4];
                            info.winterTo = arrary[5];

                            // The predicates are tested in order, so a code accepted by more than
                            // one of them goes to the first matching list. A code none of them
                            // accepts goes to the AM list.
                            if (isStockHKContract(info.exchangeCode))
                            {
                                GlobalValues.lstDstInfoStockHK.Add(info);
                            }
                            else if (isStockKRXContract(info.exchangeCode))
                            {
                                GlobalValues.lstDstInfoStockKRX.Add(info);
                            }
                            else if (isStockSGQContract(info.exchangeCode))
                            {
                                GlobalValues.lstDstInfoStockSGXQ.Add(info);
                            }
                            else
                            {
                                GlobalValues.lstDstInfoStockAM.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        // 解析夏令时信息
        public static void createAllDstInfo(String content)
        {
            // Uses the same six-field DST layout as createAllDstInfoStock but without routing:
            // every record goes into lstDstInfo, which is cleared first. Malformed records and
            // null content end the parse and are logged the same way.
            try
            {
                String[] dstInfos = content.Split(';');
                if (dstInfos != null && dstInfos.Length > 0)
                {
                    GlobalValues.lstDstInfo.Clear();
                    foreach (String str1 in dstInfos)
                    {
                        String[] arrary = str1.Split(',');
                        if (arrary.Length > 1)
                        {
                            DstInfo info = new DstInfo();
                            info.year = arrary[0];
                            info.exchangeCode = arrary[1];
                            info.summerFrom = arrary[2];
                            info.summerTo = arrary[3];
                            info.winterFrom = arrary[4];
                            info.winterTo = arrary[5];

                            GlobalValues.lstDstInfo.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }
        #endregion

        /// <summary>
        /// Writes every setting of every style key in gDIcSetting to config\style.ini, in a section
        /// named after the key, with the entry name from element 2 and the value from element 3.
        /// The two font-style keys are written in Encode's binary-digit form. Any exception,
        /// including an entry with fewer than four elements, is swallowed without logging, and
        /// entries written before it stay in the file.
        /// </summary>
        public static void writeStyleToIni()
        {
            try
            {
                // The path is built from getCurrentDirectory with a backslash separator, so the
                // file sits in the config folder under that directory.
                String settingPath = getCurrentDirectory() + "\\config\\style.ini";

                foreach (String key in GlobalValues.gDIcSetting.Keys)
                {
                    List<String[]> values = GlobalValues.gDIcSetting[key];
                    // Null or empty lists are skipped, so a key with no entries leaves its INI
                    // section untouched.
                    if (values != null && values.Count > 0)
                    {
                        foreach (String[] str in values)
                        {
                            string setValue = str[3];
                            if ("GRID_FONT_STYLE_NEW".Equals(str[2]) || "PIC_FONT_STYLE_NEW".Equals(str[2]))
                            {
                                setValue = Encode(setValue);
                            }
                            CommonFunction.IniWriteValue(key, str[2], setValue, settingPath);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the selected style's values into the "comm" section of config\style.ini, but only
        /// for keys that already appear in the in-memory "comm" list. Keys the selected style has
        /// and "comm" lacks are not added. Only the file changes: the arrays in gDIcSetting["comm"]
        /// keep their old element 3 values.
        /// </summary>
        public static void writecommStyleToIni()
        {
            try
            {
                String settingPath = getCurrentDirectory() + "\\config\\style.ini";

                // Both lookups use the dictionary indexer, which throws KeyNotFoundException when
                // selectedStyle or "comm" is absent. The catch logs it and nothing is written.
                List<String[]> values = GlobalValues.gDIcSetting[GlobalValues.selectedStyle];
                List<String[]> commValues = GlobalValues.gDIcSetting["comm"];
                if (values != null && values.Count > 0)
                {
                    foreach (String[] str in values)
                    {
                        string setValue = str[3];
                        if ("GRID_FONT_STYLE_NEW".Equals(str[2]) || "PIC_FONT_STYLE_NEW".Equals(str[2]))
                        {
                            setValue = Encode(setValue);
                        }

                        // The comm list is scanned linearly for each style entry and the scan
                        // stops at the first key match. With n style entries and m comm entries
                        // this is up to n times m comparisons.
                        foreach (String[] strComm in commValues)
                        {
                            // String == is an ordinal, case-sensitive comparison, so "UP_COLOR"
                            // and "up_color" count as different keys.
                            if (str[2] == strComm[2])
                            {
                                CommonFunction.IniWriteValue("comm", str[2], setValue, settingPath);
                                break;
                            }
                        }
                    }
                    // createSetting runs only after all comm values are written, and only when the
                    // selected style had entries. A null or empty list skips both the writes and
                    // this call.
                    createSetting("style.ini");
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }


        // 二进制编码
        public static String Encode(String s)
        {
            // Encoding.Unicode is UTF-16 little-endian, so each UTF-16 code unit becomes two bytes
            // and 16 binary digits, low byte first. Example: "A" gives bytes 0x41 and 0x00, which
            // produce "0100000100000000". An empty string returns an empty string. Null makes
            // GetBytes throw, and the exception reaches the caller because nothing here catches
            // it.
            byte[] inputBytes = Encoding.Unicode.GetBytes(s); // 假设用Unicode编码
            // The capacity is the exact output length: eight characters per byte.
            StringBuilder sb = new StringBuilder(inputBytes.Length * 8);
            foreach (byte b in inputBytes)
            {
                // Convert.ToString(b, 2) drops leading zeros (5 gives "101"), so PadLeft restores
                // the fixed 8-character width that lets the output be split back into bytes.
                sb.Append(Convert.ToString(b, 2).PadLeft(8, '0')); // 0,1要补足8bit长度
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a Font from a name, a size text parsed with float.Parse under the current
        /// culture, and a style name. The style must equal one of the six listed strings exactly
        /// and case-sensitively; any other value, including null, keeps the Regular font created
        /// first. A size text that does not parse throws to the caller, since nothing here catches
        /// it.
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
                // "Bold | Italic" is the only combined style recognised; every other combination
                // falls back to Regular.
                f = new Font(name, float.Parse(size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            }

            return f;
        }

        /// <summary>
        /// Regenerates the file named by GlobalValues.SelfDrabetorGeFile as key=value lines for the
        /// selected style: quote-list and other-list fonts, colours, row heights and the up/down
        /// reference. It then records the selected style under SELF_OPTION/SELECTED_STYLE in
        /// SetInfoParamSetDIC and saves that dictionary to SelfParamSetFile. Both files go through
        /// saveFileContent_UTF8, the style file first.
        /// </summary>
        public static void writeSelfDrabetorGeFile()
        {
            try
            {
                List<String> lstContent = new List<String>();

                String tmpLine = "";

                String selfDrabetorGeFilename = GlobalValues.SelfDrabetorGeFile;
                // The old file is deleted before any setting is read. If a later step throws, the
                // file stays absent until the next successful call.
                if (File.Exists(selfDrabetorGeFilename))
                {
                    File.Delete(selfDrabetorGeFilename);
                }

                // Each font value is split on ',' and read as name, style and size at indexes 0, 1
                // and 2. Example: "Arial,Bold,10" gives 字体 Arial, 字形 Bold and 字大小 10. A value with
                // fewer than three parts throws IndexOutOfRangeException, which the catch logs
                // after the old file is already gone.
                String[] strFont = getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_STYLE_NEW").Split(',');
                String[] otherFont = getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_STYLE").Split(',');

                // 前端个人化配置格式化内容
                tmpLine = "[SELF_OPTION]";
                if (lstContent == null)
                {
                    lstContent.Add(tmpLine); // 写入头部
                }

                // Each label is fixed text joined to the raw value with '='. The two font keys
                // contribute three lines each, and every other key contributes one line.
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
                // The style file is written before SetInfoParamSetDIC is touched. An exception
                // thrown while saving it therefore leaves the parameter dictionary and its file
                // unchanged.
                saveFileContent_UTF8(selfDrabetorGeFilename, lstContent);


                // SELECTED_STYLE is set in memory first. The whole dictionary is then flattened by
                // changeDictionaryToListString and saved, so the file reflects every entry of
                // SetInfoParamSetDIC, not only this one.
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
        /// Refreshes the "comm" entries in memory in place. The keys listed below take the current
        /// DrabetorGe values, and all others are read from the selected style's section of style.ini.
        /// </summary>
        public static void viewCurrentStyle()
        {
            try
            {
                // style.ini is read from disk on each call, so fallback values reflect the file as
                // it is now, including anything writeStyleToIni or writecommStyleToIni just wrote.
                ConcurrentDictionary<String, Dictionary<String, String>> dicIni = getIniFileContent(getCurrentDirectory() + "\\config\\style.ini"
                    , false);
                // The indexer throws when "comm" is absent, and the catch logs it. The arrays are
                // changed in place, so every holder of a reference to them sees the new values
                // without any reassignment.
                List<String[]> commValues = GlobalValues.gDIcSetting["comm"];
                if (commValues != null && commValues.Count > 0)
                {
                    foreach (String[] str in commValues)
                    {
                        // Keys are matched by exact, case-sensitive comparison against element 2.
                        // Each recognised key takes its value from a GlobalValues.DrabetorGe
                        // property, without consulting style.ini.
                        if ("GRID_FONT_STYLE_NEW".Equals(str[2]))
                        {
                            // Font entries are rebuilt as "name,type,size", the order
                            // writeSelfDrabetorGeFile splits them back into.
                            str[3] = GlobalValues.DrabetorGe.hangQing_Font_Name + "," +
                                     GlobalValues.DrabetorGe.hangQing_Font_Type + "," +
                                     GlobalValues.DrabetorGe.hangQing_Font_Size;
                        }
                        else if ("GRID_FONT_COLOR".Equals(str[2]))
                        {

                            str[3] = GlobalValues.DrabetorGe.hangQing_Font_Color_Data;
                        }
                        else if ("GRID_BACK_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_BackColor_Data;
                        }
                        else if ("GRID_COLUMN_FONT_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Font_Color_Header;
                        }
                        else if ("GRID_COLUMN_BACK_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_BackColor_Header;
                        }
                        else if ("GRID_SELECTED_ROW_BACK_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Selected_Back_Color;
                        }
                        else if ("UP_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Up;
                        }
                        else if ("DOWN_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Down;
                        }
                        else if ("NO_CHANGE_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Same;
                        }
                        else if ("CHANGE_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Change;
                        }
                        else if ("GRID_ROW_HEIGHT".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Line_Height;
                        }
                        else if ("UP_DOWN_REFER".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.hangQing_Data_Compare_Base;
                        }
                        else if ("OTHERGRID_FONT_STYLE".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.other_Font_Name + "," +
                                     GlobalValues.DrabetorGe.other_Font_Type + "," +
                                     GlobalValues.DrabetorGe.other_Font_Size;
                        }
                        else if ("OTHERGRID_FONT_COLOR".Equals(str[2]))
                        {

                            str[3] = GlobalValues.DrabetorGe.other_Font_Color_Data;
                        }
                        else if ("OTHERGRID_BACK_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.other_BackColor_Data;
                        }
                        else if ("OTHERGRID_COLUMN_FONT_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.other_Font_Color_Header;
                        }
                        else if ("OTHERGRID_COLUMN_BACK_COLOR".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.other_BackColor_Header;
                        }
                        else if ("OTHERGRID_ROW_HEIGHT".Equals(str[2]))
                        {
                            str[3] = GlobalValues.DrabetorGe.other_Line_Height;
                        }
                        else
                        {
                            // Any key not matched above takes the value stored under the same key
                            // in the selected style's section of the freshly read file. What comes
                            // back when that key or section is absent is decided by
                            // getIniValueFromDic.
                            str[3] = getIniValueFromDic(GlobalValues.selectedStyle, str[2], dicIni);
                        }
                    }
                }
            }
            catch (Exception ie)
            {
                logException(ie);
            }
        }

        // 检查正在使用的配置文件是否需要替换（本地安装包目录中是否有新的配置文件）
        public static String checkSelfPathModifyTime(string selfPath)
        {
            // Returns selfPath, or a same-named file in the install tree when selfPath lies under
            // getSelfConfigDirectory and that file has a later LastWriteTime. Example: for the
            // self config directory plus "\a.ini", the candidates are tried in turn: the current
            // directory, then its Skins, picSet, config, Resources and CommodityInfo subfolders,
            // each plus "\a.ini". The first that exists is the only one compared.
            try
            {
                String tmpPath = selfPath;
                bool flag = false;
                // IndexOf is a substring test, not a prefix test. Replace swaps every occurrence
                // of the self config directory text, not only the leading one.
                if (selfPath.IndexOf(getSelfConfigDirectory()) > -1)
                {
                    String defaultPath = "";
                    defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory());
                    if (File.Exists(defaultPath))
                    {
                        flag = true;
                    }
                    else
                    {
                        defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory() + "\\Skins");
                        if (File.Exists(defaultPath))
                        {
                            flag = true;
                        }
                        else
                        {
                            defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory() + "\\picSet");
                            if (File.Exists(defaultPath))
                            {
                                flag = true;
                            }
                            else
                            {
                                defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory() + "\\config");
                                if (File.Exists(defaultPath))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory() + "\\Resources");
                                    if (File.Exists(defaultPath))
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        defaultPath = selfPath.Replace(getSelfConfigDirectory(), getCurrentDirectory() + "\\CommodityInfo");
                                        if (File.Exists(defaultPath))
                                        {
                                            flag = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only the first existing candidate is compared. If it is not newer, selfPath
                    // is returned even when a later candidate folder holds a newer copy.
                    if (flag)
                    {
                        FileInfo selfFileinfo = new FileInfo(selfPath);
                        FileInfo defaultFileinfo = new FileInfo(defaultPath);
                        DateTime createTime = selfFileinfo.LastWriteTime;
                        // The comparison is strict, so equal timestamps keep the self copy. Both
                        // sides use LastWriteTime in local time, so they compare on the same
                        // clock.
                        if (defaultFileinfo.LastWriteTime > createTime)
                        {
                            tmpPath = defaultPath;
                        }
                    }
                }

                return tmpPath;
            }
            catch (Exception ie)
            {
                // On any exception, such as a null selfPath, the error is logged and the input
                // path is returned unchanged.
                logException(ie);
                return selfPath;
            }
        }

        /// <summary>
        /// 正则表达式   是否不含【@、^、&amp;】字符
        /// </summary>
        /// 
        public static bool RegexValidate(string validateString)
        {
            try
            {
                // Inside the brackets, the first '^' negates the class and the second is a
                // literal, so the class allows any character except '@', '^' and '&'. The anchors
                // and '*' require every character to be allowed. Example: "abc" and the empty
                // string give true, and "a&b" gives false.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[^@^&]*$");
                // Trim runs first, so leading or trailing whitespace never changes the result. A
                // null argument throws inside the try and yields false.
                return regex.IsMatch(validateString.Trim());
            }
            catch (Exception ie)
            {
                logException(ie);
                return false;
            }
        }

        /// <summary>
        /// Fills depth levels nextIndex through 10 on one side of stockInfo with zero quantities
        /// and synthetic prices, stepping one tick at a time away from prePrice. Type 1 writes buy
        /// levels below it, type 2 writes sell levels above it, and any other type changes nothing.
        /// A zero prePrice hands the same levels to ResetMarketData, so no price is derived from
        /// zero.
        /// </summary>
        public static void buqiStockHKData(StockInfo stockInfo, int type, decimal prePrice, int nextIndex)
        {
            try
            {
                if (prePrice == Decimal.Zero)
                {
                    ResetMarketData(stockInfo, type, nextIndex);
                    return;
                }
                // The decimal places from getDotLen(0) are applied by getFormatMoney to every
                // generated price.
                int dotLen = stockInfo.getDotLen(0);
                if (type == 1)
                {
                    // The tick is recomputed after every step because getMinPriceChange takes the
                    // current price. Example: with prePrice 10.00, nextIndex 3 and a tick of 0.02
                    // at each price, buyPrice3 becomes 9.98, buyPrice4 9.96, and so on down to
                    // buyPrice10 at 9.84, each with quantity "0".
                    decimal changeUnit = getMinPriceChange(prePrice, stockInfo, false);
                    // The counter i only bounds the loop; the branch is chosen by nextIndex, which
                    // advances with i, so there are 11 minus nextIndex passes. With nextIndex 1,
                    // the first pass matches no branch but still moves prePrice down one tick, so
                    // level 2 ends two ticks below the start. With nextIndex above 10, nothing
                    // runs.
                    for (int i = nextIndex; i <= 10; i++)
                    {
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
                        // The level is written from the current price and tick before the price
                        // moves and the tick is recomputed. A tick change at a price boundary
                        // therefore takes effect from the next level.
                        nextIndex++;
                        prePrice -= changeUnit;
                        changeUnit = getMinPriceChange(prePrice, stockInfo, false);
                    }
                }
                else if (type == 2)
                {
                    // The sell side mirrors the buy side with rising prices. Example: prePrice
                    // 10.00, nextIndex 2 and a constant tick of 0.02 give salePrice2 10.02,
                    // salePrice3 10.04, and so on up to salePrice10 at 10.18.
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
                // An exception from getMinPriceChange, getFormatMoney or a setter is logged, and
                // levels already written keep their new values.
                logException(e);
            }
        }

        /// <summary>
        /// Blanks depth levels nextIndex through 10 of the buy side (type 1) or sell side (type 2):
        /// each quantity becomes "0" and each price GlobalConstants.Market_Space_Char. Level
        /// selection uses the same nextIndex-driven loop as buqiStockHKData, so level 1 and levels
        /// before nextIndex are never touched. Other type values do nothing.
        /// </summary>
        public static void ResetMarketData(StockInfo stockInfo, int type, int nextIndex)
        {
            try
            {
                if (type == 1)
                {
                    // There are 11 minus nextIndex passes. With no price arithmetic, a nextIndex
                    // of 1 only adds one pass that writes nothing.
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        if (nextIndex == 2)
                        {
                            stockInfo.buyNumber2 = "0";
                            stockInfo.buyPrice2 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.buyNumber3 = "0";
                            stockInfo.buyPrice3 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.buyNumber4 = "0";
                            stockInfo.buyPrice4 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.buyNumber5 = "0";
                            stockInfo.buyPrice5 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.buyNumber6 = "0";
                            stockInfo.buyPrice6 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.buyNumber7 = "0";
                            stockInfo.buyPrice7 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.buyNumber8 = "0";
                            stockInfo.buyPrice8 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.buyNumber9 = "0";
                            stockInfo.buyPrice9 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.buyNumber10 = "0";
                            stockInfo.buyPrice10 = GlobalConstants.Market_Space_Char;
                        }
                        nextIndex++;
                    }
                }
                else if (type == 2)
                {
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        if (nextIndex == 2)
                        {
                            stockInfo.saleNumber2 = "0";
                            stockInfo.salePrice2 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.saleNumber3 = "0";
                            stockInfo.salePrice3 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.saleNumber4 = "0";
                            stockInfo.salePrice4 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.saleNumber5 = "0";
                            stockInfo.salePrice5 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.saleNumber6 = "0";
                            stockInfo.salePrice6 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.saleNumber7 = "0";
                            stockInfo.salePrice7 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.saleNumber8 = "0";
                            stockInfo.salePrice8 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.saleNumber9 = "0";
                            stockInfo.salePrice9 = GlobalConstants.Market_Space_Char;
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.saleNumber10 = "0";
                            stockInfo.salePrice10 = GlobalConstants.Market_Space_Char;
                        }
                        nextIndex++;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from a StockInfo setter is logged, and levels already blanked stay
                // blanked.
                logException(e);
            }
        }
    }
}
