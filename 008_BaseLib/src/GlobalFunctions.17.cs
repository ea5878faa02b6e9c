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
        /// Parses stock trading-session records: records are separated by ';' and fields by ','.
        /// Fields 0 to 7 are required; 8 (isNextDay), 9 (exchangeNo) and 10 (TradingSection) are
        /// optional. Any piece with fewer than two fields, such as the empty piece after a trailing
        /// ';', is skipped.
        /// </summary>
        public static void createAllTradeTimeInfoStock(string content)
        {
            try
            {
                string[] allTradeTime = content.Split(';');
                if (allTradeTime != null && allTradeTime.Length > 0)
                {
                    // Every stock session list, including each exchange's own list in
                    // StockInstance, is cleared before any record is read. An exception from a
                    // later record is caught below, so the lists then keep only the records parsed
                    // before it.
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
                        // A piece with two to seven fields passes the length check but throws
                        // IndexOutOfRangeException at the first missing index. That ends parsing
                        // of all remaining records.
                        string[] tempArray = tradeTime.Split(',');
                        if (tempArray.Length > 1)
                        {
                            CommodityTradeTimeInfo commodityTradeTimeInfo = new CommodityTradeTimeInfo();
                            commodityTradeTimeInfo.commodityNo = tempArray[0];
                            // DateTime.Parse and int.Parse use the current culture and throw
                            // FormatException on bad text. This also stops the loop at that
                            // record.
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
                            if (tempArray.Length > 9)
                            {
                                commodityTradeTimeInfo.exchangeNo = tempArray[9];
                            }
                            if (tempArray.Length > 10)
                            {
                                commodityTradeTimeInfo.TradingSection = tempArray[10];
                            }
                            // Routing compares exchange codes with ordinal, case-sensitive
                            // equality. A record whose code matches none of the four names and is
                            // not in StockInstance is dropped, as is one that has no field 9.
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

                // The NASD intraday schedule leaves out sections "1" and "2". If nothing remains
                // after that filter, the full NASD list is used so the schedule is never emptied
                // by the filter. This runs after parsing, even when parsing stopped early.
                var lstTradeTimeNASD = GlobalValues.lstTradeTimeInfoStockAM.Where(x => x.TradingSection != "1" && x.TradingSection != "2").ToList();
                if(lstTradeTimeNASD==null || lstTradeTimeNASD.Count==0)
                {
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
        /// Parses futures trading-session records into one list, with the same field order as the
        /// stock parser for fields 0 to 8. Records are not routed by exchange here.
        /// </summary>
        public static void createAllTradeTimeInfo(string content)
        {
            try
            {
                string[] allTradeTime = content.Split(';');
                if (allTradeTime != null && allTradeTime.Length > 0)
                {
                    // The list is cleared before parsing. A record that throws (too few fields, or
                    // an unparsable date or number) ends the loop, and the list keeps only the
                    // earlier records.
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
                            // Field 9 means different things depending on the field count. With 11
                            // or more fields, field 9 is exchangeNo and field 10 is isTradeDay.
                            // With exactly 10 fields, field 9 is isTradeDay and exchangeNo is not
                            // set.
                            if (tempArray.Length > 10)
                            {
                                commodityTradeTimeInfo.exchangeNo = tempArray[9];
                                commodityTradeTimeInfo.isTradeDay = tempArray[10];
                            }
                            else if (tempArray.Length > 9)
                            {
                                commodityTradeTimeInfo.isTradeDay = tempArray[9];
                            }

                            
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
            // Parses stock daylight-saving records as year, exchangeCode, summerFrom, summerTo,
            // winterFrom, winterTo, and routes them by exchange exactly as the trade-time parser
            // does. A record with two to five fields throws and ends parsing of the rest.
            try
            {
                string[] allDstInfo = content.Split(';');
                if (allDstInfo != null && allDstInfo.Length > 0)
                {
                    // All four DST lists and every StockInstance DstInfoList are emptied first, so
                    // this call fully replaces the previous data rather than merging into it.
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

        public static void createAllDstInfo(string content)
        {
            // Same record layout as the stock DST parser, but every record goes into one list
            // whatever its exchange code.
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
            // Each setting array holds the ini key at index 2 and the value at index 3. The
            // dictionary key becomes the ini section. Exceptions here are discarded without being
            // logged.
            try
            {
                string file = getCurrentDirectory() + "\\config\\style.ini";
                foreach (string appkey in GlobalValues.gDIcSetting.Keys)
                {
                    List<string[]> lstSetting = GlobalValues.gDIcSetting[appkey];
                    if (lstSetting != null && lstSetting.Count > 0)
                    {
                        foreach (string[] tmpVal in lstSetting)
                        {
                            string value = tmpVal[3];
                            // Font settings are written in Encode's binary-digit form, so whatever
                            // reads these keys back must decode that form.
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
            // Writes only the selected style's keys that also exist in the "comm" list, and always
            // under the "comm" section. Keys found only in the selected style are not written.
            try
            {
                string file = getCurrentDirectory() + "\\config\\style.ini";
                // The dictionary indexer throws KeyNotFoundException if selectedStyle or "comm" is
                // absent. The catch logs it and nothing is written.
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
                        foreach (string[] arrCommVal in lstCommSetting)
                        {
                            // The scan stops at the first "comm" entry with the same key, so each
                            // key is written at most once per selected-style entry.
                            if (tmpVal[2] == arrCommVal[2])
                            {
                                CommonClassLib.CommonFunction.IniWriteValue("comm", tmpVal[2], value, file);
                                break;
                            }
                        }
                    }

                    // Runs only after all writes, and only when the selected style has settings.
                    createSetting("style.ini");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Turns each UTF-16 little-endian byte into eight binary digits, so each UTF-16 code unit
        /// becomes 16 characters. For example, "A" gives bytes 0x41 and 0x00, which become
        /// "0100000100000000". A null argument throws from GetBytes.
        /// </summary>
        public static string Encode(string s)
        {
            byte[] byStr = System.Text.Encoding.Unicode.GetBytes(s); //默认是System.Text.Encoding.Default.GetBytes(str)
            System.Text.StringBuilder result = new System.Text.StringBuilder(byStr.Length * 8);
            foreach (byte b in byStr)
            {
                result.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            }
            return result.ToString();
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
                ConcurrentDictionary<string, Dictionary<string, string>> xml_config =
                GlobalFunctions.getIniFileContent(GlobalFunctions.getCurrentDirectory() + "\\config\\style.ini", false);
                List<string[]> listComm = GlobalValues.gDIcSetting["comm"];  //Common中的配置项为【风格】界面需有配置项，gDIcSetting[selectedStyle]放下拉中风格的具体参数
                if (listComm != null && listComm.Count > 0)
                {
                    foreach (string[] tmpVal1 in listComm)
                    {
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
            // Only paths containing the self config directory are checked; any other path is
            // returned unchanged. The IndexOf test is case-sensitive.
            try
            {
                string path = selfPath;
                bool exists = false;
                if (selfPath.IndexOf(GlobalFunctions.getSelfConfigDirectory()) > -1)
                {
                    string tmpFile = "";
                    // Candidates are tried in a fixed order: the program directory, then Skins,
                    // picSet, config, Resources and CommodityInfo. The first one that exists is
                    // the only one compared. Replace substitutes every occurrence of the self
                    // directory in the path.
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
                    // The candidate is returned only when it is strictly newer; equal times keep
                    // selfPath. For example, if "<self>\selfskin.ini" is missing from the program
                    // directory but "<program>\Skins\selfskin.ini" is newer, the Skins path is
                    // returned.
                    if (exists)
                    {
                        //比较版本的修改时间；《风格》界面、《关于》文件位置的软件版本显示
                        FileInfo fi1 = new FileInfo(selfPath);
                        FileInfo fi2 = new FileInfo(tmpFile);
                        System.DateTime t1 = fi1.LastWriteTime;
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
                // Any failure falls back to the unchanged path, so callers always get a usable
                // string.
                return selfPath;
            }
        }


        /// <summary>
        /// There is no catch here: an invalid pattern throws ArgumentException and a null string
        /// throws NullReferenceException, both to the caller.
        /// </summary>
        public static bool RegexValidate(string regexString, string validateString)
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(regexString);
            return reg.IsMatch(validateString.Trim());
        }


        /// <summary>
        /// Blanks levels nextIndex through 10 on one side: quantity "0" and the market placeholder
        /// as the price. Type 1 is buy and type 2 is sell; any other type changes nothing.
        /// </summary>
        public static void ResetMarketData(StockInfo stockInfo, int type, int nextIndex)
        {
            try
            {
                if (type == 1)
                {
                    // As in the fill routine, nextIndex rather than i chooses the level. Values
                    // outside 2 to 10 leave every field untouched.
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
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
