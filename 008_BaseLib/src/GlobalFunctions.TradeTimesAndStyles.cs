/*
 * Parses text of ';'-separated records with ','-separated fields into trade-time and
 * daylight-saving records, held in GlobalValues lists and per-exchange TradeConfigData entries. It
 * also writes style settings from GlobalValues.gDIcSetting to config\style.ini and to the
 * self-option file, chooses the newer copy of a configuration file, and fills or blanks levels 2
 * to 10 of one side of a StockInfo order book. Each parser clears its targets before refilling, so
 * each call replaces the previous load rather than adding to it. The style methods share the
 * string[] entries of gDIcSetting, where index 2 holds the setting key and index 3 its value.
 * viewCurrentStyle updates the "comm" entries in place from GlobalValues.DrabetorGe, and the
 * writers read those entries when they save. buqiStockHKData hands a zero reference price to
 * ResetMarketData, which blanks the same levels instead of pricing them.
 */
using BaseLib.ZDTradeHandler;
using CommonClassLib;
using DevExpress.XtraEditors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Replaces all stock trade-time data. Field order is commodityNo, expireDate, crossday,
        /// stage, summerType, open, close, closeUncalc, then the optional isNextDay, exchangeNo and
        /// TradingSection. Any exception, including one from a null content, is logged and ends the
        /// load where it happened, so the lists may be left partly filled and the NASD handler is
        /// then not updated.
        /// </summary>
        public static void createAllTradeTimeInfoStock(string content)
        {
            try
            {
                string[] allTradeTime = content.Split(';');
                if (allTradeTime != null && allTradeTime.Length > 0)
                {
                    // All four exchange lists and every TradeConfigData list are cleared before
                    // parsing. A reload therefore never keeps entries from earlier content, even
                    // for exchanges that are absent from the new text.
                    GlobalValues.lstTradeTimeInfoStockHK.Clear();
                    GlobalValues.lstTradeTimeInfoStockAM.Clear();
                    GlobalValues.lstTradeTimeInfoStockKRX.Clear();
                    GlobalValues.lstTradeTimeInfoStockSGXQ.Clear();
                    foreach (TradeConfigData tradeConfigData in TradeConfigDataManager.StockInstance.DataInfoDic.Values)
                    {
                        tradeConfigData.TradeTimeInfoList.Clear();
                    }

                    foreach (string tradeTime in allTradeTime)
                    {
                        string[] tempArray = tradeTime.Split(',');
                        // A record with one field, such as the empty text after a trailing ';', is
                        // skipped. A record with two to seven fields throws when the fixed fields
                        // are read, which goes to the catch below and stops the rest of the load.
                        if (tempArray.Length > 1)
                        {
                            CommodityTradeTimeInfo commodityTradeTimeInfo = new CommodityTradeTimeInfo();
                            commodityTradeTimeInfo.commodityNo = tempArray[0];
                            // DateTime.Parse and int.Parse use the current culture and throw on
                            // malformed text, while crossday goes through PaseInt instead.
                            commodityTradeTimeInfo.expireDate = DateTime.Parse(tempArray[1]);
                            commodityTradeTimeInfo.crossday = PaseInt(tempArray[2]);
                            commodityTradeTimeInfo.stage = tempArray[3];
                            commodityTradeTimeInfo.summerType = int.Parse(tempArray[4]);
                            commodityTradeTimeInfo.open = tempArray[5];
                            commodityTradeTimeInfo.close = tempArray[6];
                            commodityTradeTimeInfo.closeUncalc = tempArray[7];
                            // Fields 8 to 10 are read only when present, so a record of exactly
                            // eight fields is accepted and keeps the new object's initial values
                            // for isNextDay, exchangeNo and TradingSection.
                            if (tempArray.Length > 8)
                            {
                                commodityTradeTimeInfo.isNextDay = tempArray[8];
                            }
                            if (tempArray.Length > 9)
                            {
                                commodityTradeTimeInfo.exchangeNo = tempArray[9];
                            }
                            if (tempArray.Length > 10)
                            {
                                commodityTradeTimeInfo.TradingSection = tempArray[10];
                            }
                            // Records are routed by exchangeNo with exact, case-sensitive matches.
                            // The four named codes go to fixed GlobalValues lists, with NASD going
                            // to the AM list. Any other code goes to the matching StockInstance
                            // entry, and a code with no entry is dropped.
                            if (commodityTradeTimeInfo.exchangeNo == "HKEX")
                            {
                                GlobalValues.lstTradeTimeInfoStockHK.Add(commodityTradeTimeInfo);
                            }
                            else if (commodityTradeTimeInfo.exchangeNo == "KRX")
                            {
                                GlobalValues.lstTradeTimeInfoStockKRX.Add(commodityTradeTimeInfo);
                            }
                            else if (commodityTradeTimeInfo.exchangeNo == "SGXQ")
                            {
                                GlobalValues.lstTradeTimeInfoStockSGXQ.Add(commodityTradeTimeInfo);
                            }
                            else if (commodityTradeTimeInfo.exchangeNo == "NASD")
                            {
                                GlobalValues.lstTradeTimeInfoStockAM.Add(commodityTradeTimeInfo);
                            }
                            else if(TradeConfigDataManager.StockInstance.Contains(commodityTradeTimeInfo.exchangeNo))
                            {
                                TradeConfigDataManager.StockInstance[commodityTradeTimeInfo.exchangeNo].TradeTimeInfoList.Add(commodityTradeTimeInfo);
                            }                            
                        }
                    }
                }

                // The NASD intraday times leave out records whose TradingSection is "1" or "2".
                // For example, sections "0", "1" and "2" keep only the "0" record. If nothing is
                // left, the next step falls back to all NASD records.
                var lstTradeTimeNASD = GlobalValues.lstTradeTimeInfoStockAM.Where(x => x.TradingSection != "1" && x.TradingSection != "2").ToList();
                if(lstTradeTimeNASD==null || lstTradeTimeNASD.Count==0)
                {
                    // In this fallback the handler receives the same list object as
                    // lstTradeTimeInfoStockAM, so the next reload's Clear also empties the
                    // handler's list until it is reassigned. In the filtered case the handler
                    // holds a separate copy made by ToList.
                    lstTradeTimeNASD = GlobalValues.lstTradeTimeInfoStockAM;
                }
                TradeHandlerManager.StockNASD.TradeTimeIntraday = lstTradeTimeNASD;
                BaseLib.ZDTradeHandler.TradeHandlerManager.StockNASD.SetTradingSectionToolTip("");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Replaces GlobalValues.lstTradeTimeInfo using the same ';' and ',' layout as the stock
        /// loader for the first nine fields, but without routing. Every record with at least two
        /// fields is added. A record with two to seven fields throws and ends the load, and the
        /// records added before it stay in the list.
        /// </summary>
        public static void createAllTradeTimeInfo(string content)
        {
            try
            {
                string[] allTradeTime = content.Split(';');
                if (allTradeTime != null && allTradeTime.Length > 0)
                {
                    GlobalValues.lstTradeTimeInfo.Clear();

                    foreach (string tradeTime in allTradeTime)
                    {
                        string[] tempArray = tradeTime.Split(',');
                        if (tempArray.Length > 1)
                        {
                            CommodityTradeTimeInfo commodityTradeTimeInfo = new CommodityTradeTimeInfo();
                            commodityTradeTimeInfo.commodityNo = tempArray[0];
                            commodityTradeTimeInfo.expireDate = DateTime.Parse(tempArray[1]);
                            commodityTradeTimeInfo.crossday = PaseInt(tempArray[2]);
                            commodityTradeTimeInfo.stage = tempArray[3];
                            commodityTradeTimeInfo.summerType = int.Parse(tempArray[4]);
                            commodityTradeTimeInfo.open = tempArray[5];
                            commodityTradeTimeInfo.close = tempArray[6];
                            commodityTradeTimeInfo.closeUncalc = tempArray[7];
                            if (tempArray.Length > 8)
                            {
                                commodityTradeTimeInfo.isNextDay = tempArray[8];
                            }
                            // The meaning of index 9 depends on record length. With eleven or more
                            // fields it is exchangeNo and index 10 is isTradeDay. With exactly ten
                            // fields index 9 is isTradeDay and exchangeNo is not set.
                            // TradingSection is never read in this loader.
                            if (tempArray.Length > 10)
                            {
                                commodityTradeTimeInfo.exchangeNo = tempArray[9];
                                commodityTradeTimeInfo.isTradeDay = tempArray[10];
                            }
                            else if (tempArray.Length > 9)
                            {
                                commodityTradeTimeInfo.isTradeDay = tempArray[9];
                            }

                            
                            // Records are appended in input order with no check for duplicates.
                            GlobalValues.lstTradeTimeInfo.Add(commodityTradeTimeInfo);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void createAllMainContract(string content)
        {
            try
            {
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        //根据,和;创建全局夏令时信息数组
        public static void createAllDstInfoStock(string content)
        {
            try
            {
                // Each record is year, exchangeCode, summerFrom, summerTo, winterFrom and
                // winterTo, all kept as strings. As in the trade-time loader, the lists are
                // cleared first, and a record with two to five fields throws, is logged, and stops
                // the load.
                string[] allDstInfo = content.Split(';');
                if (allDstInfo != null && allDstInfo.Length > 0)
                {
                    GlobalValues.lstDstInfoStockHK.Clear();
                    GlobalValues.lstDstInfoStockAM.Clear();
                    GlobalValues.lstDstInfoStockKRX.Clear();
                    GlobalValues.lstDstInfoStockSGXQ.Clear();
                    foreach (TradeConfigData tradeConfigData in TradeConfigDataManager.StockInstance.DataInfoDic.Values)
                    {
                        tradeConfigData.DstInfoList.Clear();
                    }
                    foreach (string dstInfo in allDstInfo)
                    {
                        string[] tempArray = dstInfo.Split(',');
                        if (tempArray.Length > 1)
                        {
                            DstInfo dstinfo = new DstInfo();
                            dstinfo.year = tempArray[0];
                            dstinfo.exchangeCode = tempArray[1];
                            dstinfo.summerFrom = tempArray[2];
                            dstinfo.summerTo = tempArray[3];
                            dstinfo.winterFrom = tempArray[4];
                            dstinfo.winterTo = tempArray[5];
                            // Routing matches createAllTradeTimeInfoStock: HKEX, KRX and SGXQ go
                            // to their own lists, NASD goes to the AM list, other codes go to an
                            // existing StockInstance entry, and unknown codes are dropped.
                            if (dstinfo.exchangeCode == "HKEX")
                            {
                                GlobalValues.lstDstInfoStockHK.Add(dstinfo);
                            }
                            else if (dstinfo.exchangeCode == "KRX")
                            {
                                GlobalValues.lstDstInfoStockKRX.Add(dstinfo);
                            }
                            else if (dstinfo.exchangeCode == "SGXQ")
                            {
                                GlobalValues.lstDstInfoStockSGXQ.Add(dstinfo);
                            }
                            else if (dstinfo.exchangeCode == "NASD")
                            {
                                GlobalValues.lstDstInfoStockAM.Add(dstinfo);
                            }
                            else if (TradeConfigDataManager.StockInstance.Contains(dstinfo.exchangeCode))
                            {
                                TradeConfigDataManager.StockInstance[dstinfo.exchangeCode].DstInfoList.Add(dstinfo);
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

        /// <summary>
        /// Replaces GlobalValues.lstDstInfo with every record that has at least two fields,
        /// whatever its exchange code, in input order and including duplicates.
        /// </summary>
        public static void createAllDstInfo(string content)
        {
            try
            {
                string[] allDstInfo = content.Split(';');
                if (allDstInfo != null && allDstInfo.Length > 0)
                {
                    GlobalValues.lstDstInfo.Clear();
                    foreach (string dstInfo in allDstInfo)
                    {
                        string[] tempArray = dstInfo.Split(',');
                        if (tempArray.Length > 1)
                        {
                            DstInfo dstinfo = new DstInfo();
                            dstinfo.year = tempArray[0];
                            dstinfo.exchangeCode = tempArray[1];
                            dstinfo.summerFrom = tempArray[2];
                            dstinfo.summerTo = tempArray[3];
                            dstinfo.winterFrom = tempArray[4];
                            dstinfo.winterTo = tempArray[5];
                            GlobalValues.lstDstInfo.Add(dstinfo);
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
        /// 将【风格】配置写入style.ini文件（全部）
        /// </summary>
        public static void writeStyleToIni()
        {
            // Any exception stops the remaining writes and is not logged, unlike the other methods
            // here. Entries already written stay in the file.
            try
            {
                string file = getCurrentDirectory() + "\\config\\style.ini";
                // Every style in gDIcSetting is written under an ini section named by its key.
                // Each entry's index 2 becomes the ini key and index 3 the value, so every entry
                // needs at least four elements.
                foreach (string appkey in GlobalValues.gDIcSetting.Keys)
                {
                    List<string[]> lstSetting = GlobalValues.gDIcSetting[appkey];
                    if (lstSetting != null && lstSetting.Count > 0)
                    {
                        foreach (string[] tmpVal in lstSetting)
                        {
                            string value = tmpVal[3];
                            // Only these two font-style keys go through Encode before writing;
                            // every other value is written as it is held.
                            if ("GRID_FONT_STYLE_NEW".Equals(tmpVal[2]) || "PIC_FONT_STYLE_NEW".Equals(tmpVal[2]))
                            {
                                value = Encode(value);
                            }
                            CommonClassLib.CommonFunction.IniWriteValue(appkey, tmpVal[2], value, file);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 将【风格】配置写入style.ini文件（comm风格和自选风格都有的配置，通理为全部）
        /// </summary>
        public static void writecommStyleToIni()
        {
            try
            {
                string file = getCurrentDirectory() + "\\config\\style.ini";
                // Values come from the selected style's entries but are always written under the
                // "comm" section. Only keys that also appear in the "comm" list are written.
                List<string[]> lstSetting = GlobalValues.gDIcSetting[GlobalValues.selectedStyle];
                List<string[]> lstCommSetting = GlobalValues.gDIcSetting["comm"];
                if (lstSetting != null && lstSetting.Count > 0)
                {
                    foreach (string[] tmpVal in lstSetting)
                    {
                        string value = tmpVal[3];
                        if ("GRID_FONT_STYLE_NEW".Equals(tmpVal[2]) || "PIC_FONT_STYLE_NEW".Equals(tmpVal[2]))
                        {
                            value = Encode(value);
                        }                        
                        // The inner scan stops at the first "comm" entry with the same key, so
                        // each selected-style entry is written at most once. For example, a
                        // selected GRID_ROW_HEIGHT entry is written only if "comm" has a
                        // GRID_ROW_HEIGHT entry.
                        foreach (string[] arrCommVal in lstCommSetting)
                        {
                            if (tmpVal[2] == arrCommVal[2])
                            {
                                CommonClassLib.CommonFunction.IniWriteValue("comm", tmpVal[2], value, file);
                                break;
                            }
                        }
                    }

                    // createSetting runs only after all writes are done, and only when the
                    // selected style had entries. With a null or empty list nothing is written and
                    // it is not called.
                    createSetting("style.ini");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Turns s into a string of binary digits. Each byte of its UTF-16 little-endian encoding
        /// becomes eight '0' or '1' characters, most significant bit first, so each char yields 16
        /// digits. For example, "A" is the bytes 0x41 and 0x00 and encodes to "0100000100000000". A
        /// null s throws from GetBytes.
        /// </summary>
        public static string Encode(string s)
        {
            byte[] byStr = System.Text.Encoding.Unicode.GetBytes(s); //默认是System.Text.Encoding.Default.GetBytes(str)
            // The capacity of eight characters per byte is the exact final length.
            System.Text.StringBuilder result = new System.Text.StringBuilder(byStr.Length * 8);
            foreach (byte b in byStr)
            {
                // PadLeft restores the leading zeros that Convert.ToString drops, so the byte 5
                // becomes "101" and then "00000101".
                result.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            }
            return result.ToString();
        }

        /// <summary>
        /// 获取【自定义】多选一组合font（如name,Regular,9）的实际字体
        /// </summary>
        /// <param name="name"></param>
        /// <param name="size"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static Font getSettingFont(string name, string size, string style)
        {
            // 缺省选项 : Regular
            Font f = new Font(name, float.Parse(size), FontStyle.Regular);
            // size is parsed with float.Parse in the current culture, and a non-numeric size
            // throws to the caller because this method has no catch. A style that matches none of
            // the strings below, including null, keeps the Regular font built above. Matching is
            // exact and case-sensitive, so "bold" stays Regular.
            if ("Regular".Equals(style))
            {
                f = new Font(name, float.Parse(size), FontStyle.Regular);
            }
            else if ("Bold".Equals(style))
            {
                f = new Font(name, float.Parse(size), FontStyle.Bold);
            }
            else if ("Italic".Equals(style))
            {
                f = new Font(name, float.Parse(size), FontStyle.Italic);
            }
            else if ("Strikeout".Equals(style))
            {
                f = new Font(name, float.Parse(size), FontStyle.Strikeout);
            }
            else if ("Underline".Equals(style))
            {
                f = new Font(name, float.Parse(size), FontStyle.Underline);
            }
            else if ("Bold | Italic".Equals(style))
            {
                // Only this exact text, with spaces around the bar, selects bold italic. Any other
                // combination falls back to Regular.
                f = new Font(name, float.Parse(size), FontStyle.Bold | FontStyle.Italic);
            }
            return f;
        }

        /// <summary>
        /// 将自定义的由"selfStype"组需的大风格、小风格配置内容更新至自选文件
        /// </summary>
        public static void writeSelfDrabetorGeFile()
        {
            try
            {
                List<string> lstContent = new List<string>();
                string title = "";
                // The old file is deleted before any value is read. If a later step throws, for
                // example when a font value has fewer than three comma-separated parts, the catch
                // logs it and no self-option file remains.
                string file = GlobalValues.SelfDrabetorGeFile;
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                // Each font value is expected as name,type,size. Indexes 0 to 2 of the split
                // become three separate lines below.
                string[] tmpVal1 = getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_STYLE_NEW").Split(','); //自选行情列表字体
                string[] tmpVal2 = getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_STYLE").Split(','); //自选其它列表字体
                // 1--类型
                title = "[SELF_OPTION]";
                if (lstContent == null)
                {
                    lstContent.Add(title);
                }
                // Lines are added in this fixed order, each as a label, '=' and the value for the
                // selected style.
                title = "SELECTED_STYLE=" + GlobalValues.selectedStyle;
                lstContent.Add(title);
                //2-- 像素原来行情及其它列表的风格
                title = "行情列表字体=" + tmpVal1[0];
                lstContent.Add(title);
                title = "行情列表字形=" + tmpVal1[1];
                lstContent.Add(title);
                title = "行情列表字大小=" + tmpVal1[2];
                lstContent.Add(title);
                title = "行情列表表头字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_FONT_COLOR");
                lstContent.Add(title);
                title = "行情列表数据字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_COLOR");
                lstContent.Add(title);
                title = "行情列表表头背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_BACK_COLOR");
                lstContent.Add(title);
                title = "行情列表数据背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_BACK_COLOR");
                lstContent.Add(title);
                title = "行情列表行高=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT");
                lstContent.Add(title);
                title = "行情列表数据上涨颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR");
                lstContent.Add(title);
                title = "行情列表数据下跌颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR");
                lstContent.Add(title);
                title = "行情列表数据变动颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "CHANGE_COLOR");
                lstContent.Add(title);
                title = "行情列表数据平盘颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "NO_CHANGE_COLOR");
                lstContent.Add(title);
                title = "行情选中行背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "GRID_SELECTED_ROW_BACK_COLOR");
                lstContent.Add(title);
                title = "涨跌参照=" + getDIcSettingValue(GlobalValues.selectedStyle, "UP_DOWN_REFER");
                lstContent.Add(title);
                //像素其它列表的风格
                title = "其它列表字体=" + tmpVal2[0];
                lstContent.Add(title);
                title = "其它列表字形=" + tmpVal2[1];
                lstContent.Add(title);
                title = "其它列表字大小=" + tmpVal2[2];
                lstContent.Add(title);
                title = "其它列表表头字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_FONT_COLOR");
                lstContent.Add(title);
                title = "其它列表数据字颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_COLOR");
                lstContent.Add(title);
                title = "其它列表表头背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_BACK_COLOR");
                lstContent.Add(title);
                title = "其它列表数据背景颜色=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_BACK_COLOR");
                lstContent.Add(title);
                title = "其它列表行高=" + getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_ROW_HEIGHT");
                lstContent.Add(title);
                // If this save throws, the parameter-file update below is skipped.
                saveFileContent_UTF8(file, lstContent);
                //将SelectedStyle风格名更新至参数setting.ini（本地）                   
                updateDictionaryValue("SELF_OPTION", "SELECTED_STYLE", GlobalValues.selectedStyle, GlobalValues.SetInfoParamSetDIC, true);
                saveFileContent_UTF8(GlobalValues.SelfParamSetFile, changeDictionaryToListString(GlobalValues.SetInfoParamSetDIC));
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 更新GlobalValues.DrabetorGe的参数风格内容
        /// </summary>
        public static void viewCurrentStyle()
        {
            // Values flow from GlobalValues.DrabetorGe into the "comm" setting arrays, not the other
            // way round. The arrays are changed in place, so every holder of these string[]
            // objects sees the new values.
            try
            {
                // style.ini is read once before the loop. Its parsed content is used only by the
                // final else branch.
                ConcurrentDictionary<string, Dictionary<string, string>> xml_config =
                GlobalFunctions.getIniFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\style.ini", false);
                // Only the "comm" entries change here. The selected style's own list, which
                // writecommStyleToIni reads, is left as it is.
                List<string[]> listComm = GlobalValues.gDIcSetting["comm"];  //Common中的配置项为【风格】界面需有配置项，gDIcSetting[selectedStyle]放下拉中风格的具体参数
                if (listComm != null && listComm.Count > 0)
                {
                    foreach (string[] tmpVal1 in listComm)
                    {
                        // Each key is compared exactly against the chain below, and the first
                        // match sets index 3. The GRID keys take the hangQing_ fields and the
                        // OTHERGRID keys take the other_ fields.
                        if ("GRID_FONT_STYLE_NEW".Equals(tmpVal1[2]))
                        {
                            // Joined as "name,type,size", the same three-field form that
                            // writeSelfDrabetorGeFile splits on ','.
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Font_Name + ","
                                + GlobalValues.DrabetorGe.hangQing_Font_Type + ","
                                + GlobalValues.DrabetorGe.hangQing_Font_Size;
                        }
                        else if ("GRID_FONT_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Font_Color_Data;
                        }
                        else if ("GRID_BACK_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_BackColor_Data;
                        }
                        else if ("GRID_COLUMN_FONT_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Font_Color_Header;
                        }
                        else if ("GRID_COLUMN_BACK_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_BackColor_Header;
                        }
                        else if ("GRID_SELECTED_ROW_BACK_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Selected_Back_Color;
                        }
                        else if ("UP_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Up;
                        }
                        else if ("DOWN_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Down;
                        }
                        else if ("NO_CHANGE_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Same;
                        }
                        else if ("CHANGE_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Data_Color_Change;
                        }
                        else if ("GRID_ROW_HEIGHT".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Line_Height;
                        }
                        else if ("UP_DOWN_REFER".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.hangQing_Data_Compare_Base;
                        }
                        //行情及其它列表的字体
                        else if ("OTHERGRID_FONT_STYLE".Equals(tmpVal1[2]))
                        {
                            // Built in the same name,type,size form as the grid font, which
                            // writeSelfDrabetorGeFile splits for its other-list lines.
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_Font_Name + ","
                                 + GlobalValues.DrabetorGe.other_Font_Type + ","
                                 + GlobalValues.DrabetorGe.other_Font_Size;
                        }
                        else if ("OTHERGRID_FONT_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_Font_Color_Data;
                        }
                        else if ("OTHERGRID_BACK_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_BackColor_Data;
                        }
                        else if ("OTHERGRID_COLUMN_FONT_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_Font_Color_Header;
                        }
                        else if ("OTHERGRID_COLUMN_BACK_COLOR".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_BackColor_Header;
                        }
                        else if ("OTHERGRID_ROW_HEIGHT".Equals(tmpVal1[2]))
                        {
                            tmpVal1[3] = GlobalValues.DrabetorGe.other_Line_Height;
                        }
                        else // 其它显示类型的数值
                        {
                            // Keys with no DrabetorGe field are re-read from style.ini under the
                            // selected style's section, so values edited only in memory for those
                            // keys are replaced.
                            tmpVal1[3] = getIniValueFromDic(GlobalValues.selectedStyle, tmpVal1[2], xml_config);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 本地路径未修改则依然返回selfPath，修改返回“\Skins、\config...”的路径，如"...\Skins\selfskin.ini"
        /// </summary>
        /// <param name="selfPath"></param>
        /// <returns></returns>
        public static string checkSelfPathModifyTime(string selfPath)
        {
            try
            {
                // Starts as selfPath, so a path outside the self configuration directory, or one
                // with no newer counterpart, is returned unchanged.
                string path = selfPath;
                bool exists = false;
                if (selfPath.IndexOf(GlobalFunctions.getSelfConfigDirectory()) > -1)
                {
                    string tmpFile = "";
                    // Candidate locations are tried in a fixed order: the program directory, then
                    // its Skins, picSet, config, Resources and CommodityInfo subfolders. Each
                    // candidate replaces every occurrence of the self configuration directory in
                    // selfPath. Only the first candidate that exists is compared. For example,
                    // <self>\style.ini is checked as <current>\style.ini, then
                    // <current>\Skins\style.ini, and so on.
                    tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory());
                    if (File.Exists(tmpFile))
                    {
                        exists = true;
                    }
                    else
                    {
                        tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory() + "\\Skins");
                        if (File.Exists(tmpFile))
                        {
                            exists = true;
                        }
                        else
                        {
                            tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory() + "\\picSet");
                            if (File.Exists(tmpFile))
                            {
                                exists = true;
                            }
                            else
                            {
                                tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory() + "\\config");
                                if (File.Exists(tmpFile))
                                {
                                    exists = true;
                                }
                                else
                                {
                                    tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory() + "\\Resources");
                                    if (File.Exists(tmpFile))
                                    {
                                        exists = true;
                                    }
                                    else
                                    {
                                        tmpFile = selfPath.Replace(GlobalFunctions.getSelfConfigDirectory(), GlobalFunctions.getCurrentDirectory() + "\\CommodityInfo");
                                        if (File.Exists(tmpFile))
                                        {
                                            exists = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (exists)
                    {
                        //比较版本的修改时间；《风格》界面、《关于》文件位置的软件版本显示
                        FileInfo fi1 = new FileInfo(selfPath);
                        FileInfo fi2 = new FileInfo(tmpFile);
                        System.DateTime t1 = fi1.LastWriteTime;
                        // The candidate wins only when it is strictly newer; an equal write time
                        // keeps selfPath.
                        if (fi2.LastWriteTime > t1)
                        {
                            path = tmpFile;
                        }                        
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any exception, including the one raised by a null selfPath at IndexOf, is logged
                // and the input is returned as given.
                return selfPath;
            }
        }

        public static bool RegexValidate(string validateString)
        {
            try
            {
                // The class [^@^&] allows any character except '@', '^' and '&', since the second
                // '^' is literal. The anchors make every trimmed character pass that test. So "a
                // b" and the empty string return true and "a&b" returns false. A null input
                // throws, is logged, and returns false.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[^@^&]*$");
                return reg.IsMatch(validateString.Trim());
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        public static bool RegexValidate(string regexString, string validateString)
        {
            // This overload performs the same check with a caller-supplied pattern but has no
            // try/catch, so an invalid pattern or a null argument throws to the caller. The
            // pattern gets no anchors here, so it matches anywhere in the trimmed text unless it
            // carries its own ^ and $.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(regexString);
            return reg.IsMatch(validateString.Trim());
        }

        /// <summary>
        /// Fills order-book levels nextIndex through 10 of one side with quantity "0" and synthetic
        /// prices that move one minimum price change at a time away from prePrice. Type 1 fills buy
        /// levels going down, type 2 fills sell levels going up, and any other type changes
        /// nothing. A nextIndex above 10 runs no steps.
        /// </summary>
        public static void buqiStockHKData(StockInfo stockInfo, int type, decimal prePrice, int nextIndex)
        {
            try
            {
                // With a zero reference price the levels are blanked by ResetMarketData instead of
                // being priced.
                if (prePrice == 0)
                {
                    ResetMarketData(stockInfo, type, nextIndex);
                    return;
                }
                // All prices are formatted with the decimal count from getDotLen(0).
                int dotLen = stockInfo.getDotLen(0);

                if (type == 1) //买盘按照价格递减
                {
                    decimal minChange = getMinPriceChange(prePrice, stockInfo, false);
                    // i only counts iterations, while nextIndex names the level, so the loop runs
                    // 11 - nextIndex times. A nextIndex below 2 matches no branch at first but
                    // still moves prePrice; with nextIndex 1, level 2 ends up two steps from the
                    // starting price.
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        if (nextIndex == 2)
                        {
                            stockInfo.buyNumber2 = "0";
                            stockInfo.buyPrice2 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.buyNumber3 = "0";
                            stockInfo.buyPrice3 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.buyNumber4 = "0";
                            stockInfo.buyPrice4 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.buyNumber5 = "0";
                            stockInfo.buyPrice5 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.buyNumber6 = "0";
                            stockInfo.buyPrice6 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.buyNumber7 = "0";
                            stockInfo.buyPrice7 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.buyNumber8 = "0";
                            stockInfo.buyPrice8 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.buyNumber9 = "0";
                            stockInfo.buyPrice9 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.buyNumber10 = "0";
                            stockInfo.buyPrice10 = getFormatMoney((prePrice - minChange).ToString(), dotLen);
                        }

                        // After each level the reference moves to the price just written, and the
                        // step is fetched again for that new price, so the step size can differ
                        // between levels. If getMinPriceChange gave 0.01 at both prices, prePrice
                        // 10.00 with nextIndex 9 sets buyPrice9 to 9.99 and buyPrice10 to 9.98.
                        nextIndex++;
                        prePrice -= minChange;
                        minChange = getMinPriceChange(prePrice, stockInfo, false);

                    }
                }
                else if (type == 2)
                {
                    // The sell side passes true to getMinPriceChange and adds the step, mirroring
                    // the buy side.
                    decimal minChange = getMinPriceChange(prePrice, stockInfo, true);
                    for (int i = nextIndex; i <= 10; i++)
                    {
                        if (nextIndex == 2)
                        {
                            stockInfo.saleNumber2 = "0";
                            stockInfo.salePrice2 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 3)
                        {
                            stockInfo.saleNumber3 = "0";
                            stockInfo.salePrice3 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 4)
                        {
                            stockInfo.saleNumber4 = "0";
                            stockInfo.salePrice4 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 5)
                        {
                            stockInfo.saleNumber5 = "0";
                            stockInfo.salePrice5 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 6)
                        {
                            stockInfo.saleNumber6 = "0";
                            stockInfo.salePrice6 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 7)
                        {
                            stockInfo.saleNumber7 = "0";
                            stockInfo.salePrice7 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 8)
                        {
                            stockInfo.saleNumber8 = "0";
                            stockInfo.salePrice8 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 9)
                        {
                            stockInfo.saleNumber9 = "0";
                            stockInfo.salePrice9 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        else if (nextIndex == 10)
                        {
                            stockInfo.saleNumber10 = "0";
                            stockInfo.salePrice10 = getFormatMoney((prePrice + minChange).ToString(), dotLen);
                        }
                        nextIndex++;
                        prePrice += minChange;
                        minChange = getMinPriceChange(prePrice, stockInfo, true);

                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Blanks levels nextIndex through 10 of one side, setting quantity "0" and price
        /// Market_Space_Char. Type 1 is buy, type 2 is sell, and other types change nothing.
        /// </summary>
        public static void ResetMarketData(StockInfo stockInfo, int type, int nextIndex)
        {
            try
            {
                if (type == 1)
                {
                    // The loop bounds behave as in buqiStockHKData: a nextIndex below 2 still
                    // blanks from level 2 to 10, and one above 10 blanks nothing.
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
                        // nextIndex advances with i, so each iteration targets the next level.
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
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
