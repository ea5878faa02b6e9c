/*
 * Builds, stores and merges candlestick (K-line) bars for one contract from three sources: bar
 * files on disk, message strings and live quotes. The constructor reads folder paths, a
 * compression flag and reload thresholds from the application INI, and the any-N period counts
 * from a per-user INI. It then builds the interval table. Incoming items pass through
 * calKlineData, which asks calCellingDatTime for the end time of the bar each item falls into.
 * That end time depends on the trading sessions and DST entries chosen by the setSinge* methods,
 * so one of those setters must run before any bar is computed. Merged lists are keyed by bar time,
 * and saving writes a comma-separated file that is optionally compressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using CommonClassLib;
using System.IO;

namespace BaseLib
{
    public class MarketDataAnalysis
    {
        /// <summary>
        /// Relative INI path; the constructor appends it both to the current directory and to the
        /// user's local application data folder.
        /// </summary>
        private static string CONFIG_FILE = "\\config\\SetInfo.ini";
        /// <summary>
        /// These keys are looked up in the "Data" section, and createDataPath also uses them as the
        /// file-name suffix of each data file.
        /// </summary>
        private static string CONFIG_MIN01 = "M01";
        private static string CONFIG_MIN03 = "M03";
        private static string CONFIG_MIN05 = "M05";
        private static string CONFIG_MIN15 = "M15";
        private static string CONFIG_MIN30 = "M30";
        private static string CONFIG_MIN60 = "M60";
        private static string CONFIG_DAY = "DAY";
        private static string CONFIG_WEEK = "WEEK";
        private static string CONFIG_MONTH = "MONTH";
        private static string CONFIG_YEAR = "YEAR";
        private static string CONFIG_TICK = "TICK";
        private static string CONFIG_ANYDAY = "ANYDAY";
        private static string CONFIG_ANYMIN = "ANYMIN";

        /// <summary>
        /// Folder paths read from the "Data" section; createDataPath and createDataFolder put the
        /// current directory in front of them.
        /// </summary>
        private string configFileMin01;
        private string configFileMin03;
        private string configFileMin05;
        private string configFileMin15;
        private string configFileMin30;
        private string configFileMin60;

        /// <summary>
        /// The any-day and any-minute folders are not used alone: createDataPath appends the
        /// computed ktype (for example "D3") to them.
        /// </summary>
        private string configFileAnyDay;                //任意N日主图
        private string configFileAnyMin;                //任意N分钟主图

        private string configFileDay;
        private string configFileWeek;
        private string configFileMonth;
        private string configFileYear;
        private string configFileTick;

        /// <summary>
        /// Raw reload thresholds from the "OPTION" section; needCompress parses them with int.Parse
        /// and uses its own defaults when they are empty.
        /// </summary>
        private string configFileTickReload;
        private string configFileMinuteReload;
        private string configFileDayReload;

        /// <summary>
        /// These defaults are replaced in the constructor. createInterVal copies anySeconds and
        /// anyMinutes into interVals, so after changing them createInterVals must be called again
        /// for the new values to take effect.
        /// </summary>
        public string anySeconds = "20";
        public string anyMinutes = "20";                //任意分钟数
        public string anyDays = "3";                    //任意日数

        /// <summary>
        /// Table of {display type, interval unit, count} string triples; calKlineData uses the
        /// first entry whose element 0 equals the item's type.
        /// </summary>
        private List<string[]> interVals;

        /// <summary>
        /// Only the exact string "1" switches both reading and writing to the DataZipper path; any
        /// other value means plain UTF-8 text.
        /// </summary>
        private string useCompress = "1";

        /// <summary>
        /// DST entries for the current market; getSingleTradeTimeInfoBySW uses the first one whose
        /// year matches the bar's year.
        /// </summary>
        public List<DstInfo> singleDstinfo = new List<DstInfo>();
        /// <summary>
        /// Session rows for the current commodity; stays null until a setter runs, and while it is
        /// null or empty no session can be found, so calCellingDatTime returns DateTime.MinValue
        /// and no bars are built.
        /// </summary>
        private List<CommodityTradeTimeInfo> singleTradeTimeinfo;
        public bool isStockIndex;
        /// <summary>
        /// Reads every setting up front; the remaining methods use only these fields and never read
        /// the INI files again.
        /// </summary>
        public MarketDataAnalysis()
        {
            // Section name of the folder settings in the application INI.
            string se = "Data";

            // The application INI sits under the current directory.
            String dic = CommonFunction.getCurrentDir() + CONFIG_FILE;

            //固定N秒，N分钟，N天的保存路劲
            String selfDic = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create) + "\\IxraRio" + CONFIG_FILE;

            // Each folder value is trimmed so stray spaces in the INI do not end up in the file
            // paths.
            configFileMin01 = CommonFunction.IniReadValue(se, CONFIG_MIN01, dic).Trim();
            configFileMin03 = CommonFunction.IniReadValue(se, CONFIG_MIN03, dic).Trim();
            configFileMin05 = CommonFunction.IniReadValue(se, CONFIG_MIN05, dic).Trim();
            configFileMin15 = CommonFunction.IniReadValue(se, CONFIG_MIN15, dic).Trim();
            configFileMin30 = CommonFunction.IniReadValue(se, CONFIG_MIN30, dic).Trim();
            configFileMin60 = CommonFunction.IniReadValue(se, CONFIG_MIN60, dic).Trim();

            configFileDay = CommonFunction.IniReadValue(se, CONFIG_DAY, dic).Trim();

            configFileWeek = CommonFunction.IniReadValue(se, CONFIG_WEEK, dic).Trim();

            configFileMonth = CommonFunction.IniReadValue(se, CONFIG_MONTH, dic).Trim();

            configFileYear = CommonFunction.IniReadValue(se, CONFIG_YEAR, dic).Trim();

            configFileAnyDay = CommonFunction.IniReadValue(se, CONFIG_ANYDAY, dic).Trim();

            configFileAnyMin = CommonFunction.IniReadValue(se, CONFIG_ANYMIN, dic).Trim();

            configFileTick = CommonFunction.IniReadValue(se, CONFIG_TICK, dic).Trim();

            // The any-N counts come from the per-user INI, not from the application one, so they
            // can differ between users of the same installation.
            anySeconds = CommonFunction.IniReadValue("SELF_OPTION", "ANY_SECONDS", selfDic).Trim();
            anyMinutes = CommonFunction.IniReadValue("SELF_OPTION", "ANY_MINUTES", selfDic).Trim();
            anyDays = CommonFunction.IniReadValue("SELF_OPTION", "ANY_DAYS", selfDic).Trim();
            // The compression flag and the three reload thresholds come from the "OPTION" section
            // of the application INI.
            useCompress = CommonFunction.IniReadValue("OPTION", "COMPRESS", dic).Trim();
            configFileDayReload = CommonFunction.IniReadValue("OPTION", "DAY_RELOAD", dic).Trim();
            configFileMinuteReload = CommonFunction.IniReadValue("OPTION", "MINUTES_RELOAD", dic).Trim();
            configFileTickReload = CommonFunction.IniReadValue("OPTION", "TICK_RELOAD", dic).Trim();

            // This must run after the any-N values are read, because createInterVal copies
            // anySeconds and anyMinutes into the table.
            interVals = createInterVal();
        }

        #region 读取当前该合约的K线数据

        /// <summary>
        /// Returns every non-empty line of a data file. When compression is on, it decompresses the
        /// whole file into memory; otherwise it reads the text directly. Any exception, such as a
        /// missing or locked file, is swallowed and the method returns null, so callers must check
        /// for null.
        /// </summary>
        public String[] readDataFileFast(string dataFile)
        {
            String[] fileContent = null;
            try
            {
                using (Stream fs = new FileStream(dataFile, FileMode.Open))
                {
                    using (StreamReader srMainData = new StreamReader(fs, Encoding.GetEncoding("utf-8")))
                    {
                        string fileText = null;
                        // In the compressed branch the raw FileStream is handed to the zipper and
                        // the StreamReader does not read it.
                        if ("1".Equals(useCompress))
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                DataZipperFactory.getDataZipper().decompress(fs, ms);
                                // GetBuffer can be longer than the written data, so decoding is
                                // limited to ms.Length bytes.
                                fileText = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Length);
                            }
                        }
                        else
                        {
                            fileText = srMainData.ReadToEnd();
                        }
                        // RemoveEmptyEntries drops blank lines, including the empty piece after a
                        // trailing newline.
                        fileContent = fileText.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
            }
            catch
            {
            }
            return fileContent;
        }

        /// <summary>
        /// Parses the first comma-separated field of the last line as a DateTime; an empty array
        /// makes the index negative and throws.
        /// </summary>
        public DateTime findLastTime(String[] fileContent)
        {
            return DateTime.Parse(fileContent[fileContent.Length - 1].Split(new char[] { ',' })[0]);
        }

        #endregion

        #region K线计算的处理

        /// <summary>
        /// 获取K线要计算的源数据
        /// </summary>
        public void getDataFromMarketAly(ref List<MarketDataForAly> lstMarketData, MarketDataForAly marketDataForAly, string type)
        {
            // Tick data is kept item by item; every other type is folded into the current bar by
            // calKlineData.
            if (!MarketConst.TICK.Equals(type))
            {
                calKlineData(ref lstMarketData, marketDataForAly);
            }
            else
            {
                lstMarketData.Add(marketDataForAly);
            }
        }

        /// <summary>
        /// 获取base文件数据
        /// </summary>
        /// <param name="lstFile"></param>
        /// <param name="type"></param>
        /// <param name="ExchangeNo"></param>
        /// <param name="ContractNo"></param>
        /// <param name="isCal"></param>
        public void getDataFromFile(ref List<MarketDataForAly> lstFile, string type, string ExchangeNo, string ContractNo, bool isCal)
        {
            // If the file does not exist, the method returns before lstFile is created, so a null
            // lstFile passed in stays null.
            string dataFile = createDataPath(type, ExchangeNo, ContractNo);
            if (!File.Exists(dataFile))
            {
                return;
            }

            if (lstFile == null)
            {
                lstFile = new List<MarketDataForAly>();
            }

            // A null result means the read failed; the guard below then skips parsing and leaves
            // lstFile as it was, apart from its creation.
            String[] fileContent = readDataFileFast(dataFile);

            if (fileContent != null && fileContent.Length > 0)
            {
                foreach (string line in fileContent)
                {
                    // Each row is time,open,close,high,low,tradeVol,holdVol, the same order that
                    // saveMarketDataToFile writes.
                    string[] data = line.Split(new char[] { ',' });
                    MarketDataForAly mData = new MarketDataForAly();
                    DateTime store = DateTime.Parse(data[0]);
                    mData.type = type;
                    mData.marketTime = DateTime.Parse(data[0]);
                    mData.open = GlobalFunctions.PaseFloat(data[1]);
                    mData.close = GlobalFunctions.PaseFloat(data[2]);
                    mData.high = GlobalFunctions.PaseFloat(data[3]);
                    mData.low = GlobalFunctions.PaseFloat(data[4]);
                    mData.tradeVol = GlobalFunctions.PaseFloat(data[5]);

                    mData.holdVol = GlobalFunctions.PaseFloat(data[6]);

                    // Rows are tagged as file-origin; calKlineData skips volume summing only for
                    // market-origin day-type items, so file rows always add their volume when
                    // merged.
                    mData.location = MarketConst.FILE_LOC_FILE;
                    mData.isCal = false;

                    // A row with any price at or below zero is dropped before it can reach
                    // aggregation or the list.
                    if (mData.open <= 0f || mData.close <= 0
                        || mData.high <= 0 || mData.low <= 0)
                    {
                        continue;
                    }

                    // With isCal, each stored row is aggregated again through calKlineData (for
                    // example, 1-minute rows folded into the requested period); otherwise the rows
                    // are copied as they are.
                    if (isCal)
                    {
                        getDataFromMarketAly(ref lstFile, mData, type);
                    }
                    else
                    {
                        lstFile.Add(mData);
                    }
                }

                // The newest period is not taken from the file. This trim runs on the whole list,
                // so it also removes entries that were already in a non-empty lstFile before the
                // call.
                if (lstFile != null && lstFile.Count > 0)
                {
                    if (!MarketConst.TICK.Equals(type))
                    {
                        // Example: bars 09:01 to 09:05 leave 09:01 to 09:04.
                        lstFile.RemoveAt(lstFile.Count - 1);
                    }
                    else
                    {
                        // For ticks, every trailing entry that shares the last timestamp is
                        // removed; for example, three ticks at 10:00:05 all go, and the loop stops
                        // at the first earlier tick.
                        DateTime lastTime = lstFile[lstFile.Count - 1].marketTime;
                        for (int i = lstFile.Count - 1; i >= 0; i--)
                        {
                            if (lastTime.CompareTo(lstFile[i].marketTime) == 0)
                            {
                                lstFile.RemoveAt(i);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 变换人类显示的KTYPE到我们存储的数据的K钱类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string getBaseDataType(string type)
        {
            // Maps a display type to the type under which data is stored. The ten standard types
            // map to themselves, 30-second and any-seconds map to TICK, and an unknown type gives
            // null.
            string ktype = null;
            if (MarketConst.MIN01.Equals(type))
            {
                ktype = MarketConst.MIN01;
            }
            else if (MarketConst.MIN03.Equals(type))
            {
                ktype = MarketConst.MIN03;
            }
            else if (MarketConst.MIN05.Equals(type))
            {
                ktype = MarketConst.MIN05;
            }
            else if (MarketConst.MIN15.Equals(type))
            {
                ktype = MarketConst.MIN15;
            }
            else if (MarketConst.MIN30.Equals(type))
            {
                ktype = MarketConst.MIN30;
            }
            else if (MarketConst.MIN60.Equals(type))
            {
                ktype = MarketConst.MIN60;
            }
            else if (MarketConst.DAY.Equals(type))
            {
                ktype = MarketConst.DAY;
            }
            else if (MarketConst.WEEK.Equals(type))
            {
                ktype = MarketConst.WEEK;
            }
            else if (MarketConst.MONTH.Equals(type))
            {
                ktype = MarketConst.MONTH;
            }
            else if (MarketConst.YEAR.Equals(type))
            {
                ktype = MarketConst.YEAR;
            }
            else if (MarketConst.TICK.Equals(type))
            {
                ktype = MarketConst.TICK;
            }

            // Second-based periods have no file of their own and are built from tick data.
            if (MarketConst.SEC30.Equals(type))
            {
                ktype = MarketConst.TICK;
            }

            if (MarketConst.ANY_SECONDS.Equals(type))
            {
                ktype = MarketConst.TICK;
            }

            // For any-minutes the result is the value set at the end of this block.
            if (MarketConst.ANY_MINUTES.Equals(type))
            {
                if (GlobalFunctions.PaseFloat(anyMinutes) >= 5 && GlobalFunctions.PaseFloat(anyMinutes) < 60)
                {
                    ktype = MarketConst.MIN05;
                }
                else if (GlobalFunctions.PaseFloat(anyMinutes) >= 60)
                {
                    ktype = MarketConst.MIN60;
                }
                else if (GlobalFunctions.PaseFloat(anyMinutes) < 5)
                {
                    ktype = MarketConst.MIN01;
                }
                // With anyMinutes "20" this gives "M20", which createDataPath matches in its
                // any-minute branch to pick the folder and suffix.
                ktype = "M" + anyMinutes;
            }

            // With anyDays "3" this gives "D3", matched by createDataPath's any-day branch.
            if (MarketConst.ANY_DAYS.Equals(type))
            {
                ktype = "D" + anyDays;
            }

            return ktype;
        }

        /// <summary>
        /// 把人类能看懂的K线类型变换成系统能看得懂的
        /// </summary>
        /// <param name="ktype"></param>
        /// <returns></returns>
        public string changeKtype(string ktype)
        {
            // Maps a display type to a short code: minute types become "M" plus the count (MIN15
            // gives "M15"), day-based types become "D1", "D-WEEK", "D-MONTH", "D-YEAR" or "D" plus
            // anyDays, and all tick-like types become "T". Unknown input returns null.
            string KType = ktype;
            string RItemKType = null;
            if (MarketConst.MIN01.Equals(KType))
            {
                RItemKType = "M1";
            }
            else if (MarketConst.MIN03.Equals(KType))
            {
                RItemKType = "M3";
            }
            else if (MarketConst.MIN05.Equals(KType))
            {
                RItemKType = "M5";
            }
            else if (MarketConst.MIN15.Equals(KType))
            {
                RItemKType = "M15";
            }
            else if (MarketConst.MIN30.Equals(KType))
            {
                RItemKType = "M30";
            }
            else if (MarketConst.MIN60.Equals(KType))
            {
                RItemKType = "M60";
            }
            else if (MarketConst.ANY_MINUTES.Equals(KType))
            {
                // Uses the current anyMinutes string, so "20" gives "M20".
                RItemKType = "M" + anyMinutes;
            }
            else if (MarketConst.DAY.Equals(KType))
            {
                RItemKType = "D1";
            }
            else if (MarketConst.WEEK.Equals(KType))
            {
                RItemKType = "D-WEEK";
            }
            else if (MarketConst.MONTH.Equals(KType))
            {
                RItemKType = "D-MONTH";
            }
            else if (MarketConst.YEAR.Equals(KType))
            {
                RItemKType = "D-YEAR";
            }
            else if (MarketConst.ANY_DAYS.Equals(KType))
            {
                RItemKType = "D" + anyDays;
            }
            else if (MarketConst.TICK.Equals(KType) || MarketConst.SEC30.Equals(KType) || MarketConst.ANY_SECONDS.Equals(KType))
            {
                // Tick, 30-second and any-seconds all share the tick code.
                RItemKType = "T";
            }
            return RItemKType;
        }

        /// <summary>
        /// 计算K线
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="dataTemp"></param>
        /// <param name="needAddMinute"></param>
        private void calKlineData(ref List<MarketDataForAly> lstData, MarketDataForAly dataTemp, bool needAddMinute = false)
        {
            // Works on a clone of the input; the clone's marketTime is rewritten to the bar end
            // below, and it is the clone that gets stored.
            MarketDataForAly data = new MarketDataForAly();
            data = (MarketDataForAly)dataTemp.Clone();

            if (lstData == null)
            {
                lstData = new List<MarketDataForAly>();
            }

            // An item whose year equals DateTime.MinValue.Year has no real time and is dropped.
            if (data.marketTime.Year == DateTime.MinValue.Year)
            {
                return;
            }
            // Only the first table entry whose type matches is used, because every path inside the
            // match either returns or breaks.
            foreach (string[] interVal in interVals)
            {
                if (data.type.Equals(interVal[0]))
                {
                    DateTime unCalTime = data.marketTime;
                    // ctime is the end of the bar containing the item; MinValue means no trading
                    // session covers the time, and the item is dropped.
                    DateTime ctime = calCellingDatTime(unCalTime, data.location, interVal);
                    if (ctime.CompareTo(DateTime.MinValue) == 0)
                    {
                        return;
                    }
                    // With needAddMinute, 1-minute bars are labelled one minute after the computed
                    // end, for example 09:31 instead of 09:30.
                    if (data.type == MarketConst.MIN01 && needAddMinute)
                    {
                        data.marketTime = ctime.AddMinutes(1);
                    }
                    else
                    {
                        data.marketTime = ctime;
                    }
                    // The first item in an empty list opens a bar that stays open (isCal false).
                    if (lstData.Count == 0)
                    {
                        data.isCal = false;
                        lstData.Add(data);
                        return;
                    }
                    else
                    {
                        // The last bar is compared against the new item only while that bar is
                        // still open.
                        DateTime llTime = lstData[lstData.Count - 1].marketTime;
                        if (lstData[lstData.Count - 1].isCal == false)
                        {
                            // Same bar end: the item is merged into the open bar. High and low
                            // take the extremes and close takes the latest value; open and holdVol
                            // keep the bar's first values.
                            if (ctime == llTime)
                            {
                                if (lstData[lstData.Count - 1].high < data.high)
                                {
                                    lstData[lstData.Count - 1].high = data.high;
                                }
                                // A zero low or close is ignored, so missing fields in a quote
                                // cannot pull the bar down to zero.
                                if (data.low != 0)
                                {
                                    if (lstData[lstData.Count - 1].low > data.low)
                                    {
                                        lstData[lstData.Count - 1].low = data.low;
                                    }
                                }

                                if (data.close != 0)
                                {
                                    lstData[lstData.Count - 1].close = data.close;
                                }

                                // Market-origin day-type items do not add their volume: DAY
                                // returns at once, while WEEK, MONTH, YEAR and any-days break out
                                // of the loop, which also ends the method.
                                if (MarketConst.FILE_LOC_MARKET.Equals(data.location))
                                {
                                    if (MarketConst.DAY.Equals(data.type) || MarketConst.ANY_DAYS.Equals(data.type)
                                        || MarketConst.WEEK.Equals(data.type) || MarketConst.MONTH.Equals(data.type)
                                        || MarketConst.YEAR.Equals(data.type))
                                    {
                                        if (MarketConst.DAY.Equals(data.type))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                // Volumes of items that fall in the same bar are summed.
                                lstData[lstData.Count - 1].tradeVol = lstData[lstData.Count - 1].tradeVol + data.tradeVol;
                                return;
                            }
                            // Example: open bar ends at 09:05 and the new item's end is 09:10, so
                            // the old bar is closed (isCal true) and the new one is appended.
                            if (ctime > llTime)
                            {
                                lstData[lstData.Count - 1].isCal = true;
                                lstData.Add(data);
                                return;
                            }
                            // An item whose bar end is earlier than the open bar's is ignored.
                            break;
                        }
                        else
                        {
                            // When the last bar is already closed, the item is appended without
                            // comparing times.
                            lstData.Add(data);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置K线计算粒度
        /// </summary>
        /// <returns></returns>
        private List<string[]> createInterVal()
        {
            // Each record is {type, unit, count}. The any-seconds and any-minutes counts are
            // copied from the fields at call time. Any-days uses count "1" because calAnyDaysData
            // does the N-day grouping, not this table.
            List<string[]> retList = new List<string[]>();
            string[] record = null;

            record = new string[] { MarketConst.SEC30, MarketConst.INETERVAL_SECOND, "30" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN01, MarketConst.INETERVAL_MINUTE, "1" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN03, MarketConst.INETERVAL_MINUTE, "3" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN05, MarketConst.INETERVAL_MINUTE, "5" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN15, MarketConst.INETERVAL_MINUTE, "15" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN30, MarketConst.INETERVAL_MINUTE, "30" };
            retList.Add(record);

            record = new string[] { MarketConst.MIN60, MarketConst.INETERVAL_MINUTE, "60" };
            retList.Add(record);

            record = new string[] { MarketConst.DAY, MarketConst.INETERVAL_DAY, "1" };
            retList.Add(record);

            record = new string[] { MarketConst.WEEK, MarketConst.INETERVAL_WEEK, "1" };
            retList.Add(record);

            record = new string[] { MarketConst.MONTH, MarketConst.INETERVAL_MONTH, "1" };
            retList.Add(record);

            record = new string[] { MarketConst.YEAR, MarketConst.INETERVAL_YEAR, "1" };
            retList.Add(record);

            //任意N秒
            record = new string[] { MarketConst.ANY_SECONDS, MarketConst.INETERVAL_SECOND, anySeconds };
            // The count here is the anySeconds string, for example "20" for 20-second bars.
            retList.Add(record);

            //任意N分钟
            record = new string[] { MarketConst.ANY_MINUTES, MarketConst.INETERVAL_MINUTE, anyMinutes };
            // The count here is the anyMinutes string, which calCellingDatTime parses with
            // double.Parse.
            retList.Add(record);

            //任意N日
            record = new string[] { MarketConst.ANY_DAYS, MarketConst.INETERVAL_DAY, "1" };
            // Day unit with count 1, so each item lands in a one-day bar before calAnyDaysData
            // groups the days.
            retList.Add(record);

            return retList;
        }

        /// <summary>
        /// Returns the end time of the bar that unCalTimeTemp falls into, or DateTime.MinValue when
        /// no session list exists or the time is outside every session. It builds the current
        /// session window (from/to) and the whole trading-day window (dayFrom/dayTo, from the first
        /// open to the last close), and then rounds the elapsed time up to the interval.
        /// </summary>
        private DateTime calCellingDatTime(DateTime unCalTimeTemp, string location, string[] p)
        {
            double interval = 0;
            DateTime calTime = new DateTime();

            DateTime unCalTime = unCalTimeTemp;

            // Session times are "HHmm" strings, possibly with hours of 24 or more after cross-day
            // adjustment; AddHours rolls those into the next calendar day, so "2630" becomes 02:30
            // the next day.
            DateTime dayFrom = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            DateTime dayTo = new DateTime(9999, 12, 31);

            DateTime from = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            DateTime to = new DateTime(9999, 12, 31);

            // The session that contains the time; null is handled below as outside trading hours.
            CommodityTradeTimeInfo tradeTimeInfo = calCommodityTradeTime(unCalTime);

            List<TradeTime> dicTradeTimeInfo = new List<TradeTime>();

            List<CommodityTradeTimeInfo> singleTradeTimeInfoBySW = getSingleTradeTimeInfoBySW(unCalTime);

            // Without any session list there is nothing to measure against, so no bar end can be
            // produced.
            if (singleTradeTimeInfoBySW == null || (singleTradeTimeInfoBySW != null && singleTradeTimeInfoBySW.Count == 0))
            {
                return DateTime.MinValue;
            }

            CommodityTradeTimeInfo tradeTimeInfoMin = singleTradeTimeInfoBySW[0];
            CommodityTradeTimeInfo tradeTimeInfoMax = singleTradeTimeInfoBySW[singleTradeTimeInfoBySW.Count - 1];
            CommodityTradeTimeInfo tradeTimeInfoNext = null;

            // tradeTimeInfoNext is the first session that opens after the current one by string
            // order; it is only passed on to AddRestTimeToDayFrom.
            if (tradeTimeInfo != null)
            {
                tradeTimeInfoNext = singleTradeTimeInfoBySW.FirstOrDefault(q => q.open.CompareTo(tradeTimeInfo.open) > 0);

                from = from.AddHours(int.Parse(tradeTimeInfo.open.Substring(0, 2)));
                from = from.AddMinutes(int.Parse(tradeTimeInfo.open.Substring(2, 2)));

                to = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
                to = to.AddHours(int.Parse(tradeTimeInfo.close.Substring(0, 2)));
                to = to.AddMinutes(int.Parse(tradeTimeInfo.close.Substring(2, 2)));
            }
            else
            {
                //非交易时间
                return DateTime.MinValue;
            }

            // The trading day starts at the first session's open and ends at the last session's
            // close.
            dayFrom = dayFrom.AddHours(int.Parse(tradeTimeInfoMin.open.Substring(0, 2)));
            dayFrom = dayFrom.AddMinutes(int.Parse(tradeTimeInfoMin.open.Substring(2, 2)));

            dayTo = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            dayTo = dayTo.AddHours(int.Parse(tradeTimeInfoMax.close.Substring(0, 2)));
            dayTo = dayTo.AddMinutes(int.Parse(tradeTimeInfoMax.close.Substring(2, 2)));

            // A time whose HHmm is earlier than the first open belongs to the trading day that
            // started the previous date. For example, with a first open of 21:00, a tick at 01:30
            // moves all four windows back one day, so the 21:00 open lands on the previous date
            // and 01:30 falls inside the span.
            if (unCalTime.ToString("HHmm").CompareTo(dayFrom.ToString("HHmm")) < 0)
            {
                from = from.AddDays(-1);
                dayFrom = dayFrom.AddDays(-1);
                to = to.AddDays(-1);
                dayTo = dayTo.AddDays(-1);

                // Market-origin items on day, month or year units also move their own date back,
                // so the bar is labelled with the trading day rather than the calendar date.
                if (MarketConst.ANY_DAYS.Equals(p[1]) || MarketConst.INETERVAL_MONTH.Equals(p[1])
                    || MarketConst.INETERVAL_DAY.Equals(p[1]) || MarketConst.INETERVAL_MONTH.Equals(p[1])
                    || MarketConst.INETERVAL_YEAR.Equals(p[1]))
                {
                    if (MarketConst.FILE_LOC_MARKET.Equals(location))
                    {
                        unCalTime = unCalTime.AddDays(-1);
                    }
                }
            }

            // Turns every session into absolute from/to times anchored on the trading day's date;
            // AddRestTimeToDayFrom walks these to skip breaks.
            foreach (CommodityTradeTimeInfo c in singleTradeTimeInfoBySW)
            {
                DateTime openTime = new DateTime(dayFrom.Year, dayFrom.Month,
                        dayFrom.Day);
                DateTime closeTime = new DateTime(dayFrom.Year, dayFrom.Month,
                        dayFrom.Day);
                openTime = openTime.AddHours(int.Parse(c.open
                        .Substring(0, 2)));
                openTime = openTime.AddMinutes(int.Parse(c.open
                        .Substring(2, 2)));

                closeTime = closeTime.AddHours(int.Parse(c.close
                        .Substring(0, 2)));
                closeTime = closeTime.AddMinutes(int.Parse(c.close
                        .Substring(2, 2)));
                TradeTime t = new TradeTime();
                t.from = openTime;
                t.to = closeTime;
                dicTradeTimeInfo.Add(t);
            }

            // A time exactly at a session open is nudged one second so that the ceiling puts it
            // into the first bar. For example, with an open at 09:00 and 1-minute bars, 09:00:00
            // would otherwise round to a zero-length bar ending at 09:00; now it gives 09:01.
            if (unCalTime.CompareTo(from) == 0)
            {
                unCalTime = unCalTime.AddSeconds(1);
            }

            if (MarketConst.INETERVAL_SECOND.Equals(p[1]) || MarketConst.ANY_SECONDS.Equals(p[1]))
            {
                // Example for 30-second bars: dayFrom 09:00 and time 09:00:45 give 45 s,
                // ceil(45/30)=2, 60 s, so the bar ends at 09:01:00.
                interval = (unCalTime.Subtract(dayFrom).TotalSeconds);
                interval = Math.Ceiling(interval / double.Parse(p[2]));
                interval = interval * double.Parse(p[2]);
                calTime = dayFrom.AddSeconds(interval);
                calTime = AddRestTimeToDayFrom(dicTradeTimeInfo, tradeTimeInfo, tradeTimeInfoNext, from, to,
                    dayFrom, dayTo, calTime, unCalTime, p[2], false);
                // The end is capped at the day's final close, so the last bar never runs past it.
                if (calTime.CompareTo(dayTo) > 0)
                {
                    calTime = dayTo;
                }
            }

            if (MarketConst.INETERVAL_MINUTE.Equals(p[1]) || MarketConst.ANY_MINUTES.Equals(p[1]))
            {
                // Example for 5-minute bars: dayFrom 09:00 and time 09:07:20 give 7.33, then ceil
                // 8, ceil(8/5)=2, 10 minutes, so the bar ends at 09:10. With one session that
                // result stands; with several, AddRestTimeToDayFrom recomputes it.
                interval = Math.Ceiling(unCalTime.Subtract(dayFrom).TotalMinutes);
                interval = Math.Ceiling(interval / double.Parse(p[2]));
                interval = interval * double.Parse(p[2]);
                calTime = dayFrom.AddMinutes(interval);
                // 计算时间补偿
                calTime = AddRestTimeToDayFrom(dicTradeTimeInfo, tradeTimeInfo, tradeTimeInfoNext, from, to,
                    dayFrom, dayTo, calTime, unCalTime, p[2], true);

                if (calTime.CompareTo(dayTo) > 0)
                {
                    calTime = dayTo;
                }
            }

            // The day bar is labelled with the item's date plus count-1 days (the same date for
            // count 1), and one more day when the first session is flagged isNextDay "1".
            if (MarketConst.INETERVAL_DAY.Equals(p[1]) || MarketConst.ANY_DAYS.Equals(p[1]))
            {
                interval = double.Parse(p[2]);
                DateTime temp = DateTime.Parse(unCalTime.ToString("yyyy-MM-dd"));
                calTime = temp.AddDays(interval - 1);
                if (tradeTimeInfoMin.isNextDay == "1")
                {
                    calTime = calTime.AddDays(1);
                }
            }

            // DayOfWeek numbers Sunday as 0, so adding 5 minus that number lands on Friday. For
            // example, Wednesday (3) moves +2 and Sunday (0) moves +5 to the following Friday;
            // Saturday (6) moves -1 to the previous Friday.
            if (MarketConst.INETERVAL_WEEK.Equals(p[1]))
            {
                interval = double.Parse(p[2]);
                int number = 5 - (int)unCalTime.DayOfWeek;
                interval = 7 * (int.Parse(p[2]) - 1) + number;
                DateTime temp = DateTime.Parse(unCalTime.ToString("yyyy-MM-dd"));
                calTime = temp.AddDays(interval);
            }

            // First of the month plus count months minus one day gives the month's last day; for
            // example, any day in a 31-day month gives that month's 31st.
            if (MarketConst.INETERVAL_MONTH.Equals(p[1]))
            {
                interval = double.Parse(p[2]);
                DateTime temp = DateTime.Parse(unCalTime.ToString("yyyy-MM-01"));
                temp = temp.AddMonths((int)interval);
                calTime = temp.AddDays(-1);
            }

            // First of the year plus count years minus one day gives the last day of the year for
            // count 1.
            if (MarketConst.INETERVAL_YEAR.Equals(p[1]))
            {
                interval = double.Parse(p[2]);
                DateTime temp = DateTime.Parse(unCalTime.ToString("yyyy-01-01"));
                temp = temp.AddYears((int)interval);
                calTime = temp.AddDays(-1);
            }

            return calTime;
        }

        /// <summary>
        /// Recomputes a seconds- or minutes-based bar end when the day has more than one session,
        /// so bars run only through trading time. With a single session the caller's plain ceiling
        /// is returned unchanged.
        /// </summary>
        private DateTime AddRestTimeToDayFrom(List<TradeTime> dicTradeTimeInfo,
            CommodityTradeTimeInfo tradeTimeInfo, CommodityTradeTimeInfo tradeTimeInfoNext, DateTime from, DateTime to,
            DateTime dayFrom, DateTime dayTo, DateTime calTime, DateTime unCalTime,
            string interval, bool isMinute)
        {
            if (dicTradeTimeInfo != null)
            {
                // Starting again from dayFrom, it steps one interval at a time until passing
                // unCalTime, and adds each break's length once when a step crosses into a later
                // session.
                if (dicTradeTimeInfo.Count > 1)
                {
                    // The caller's calTime is discarded here and rebuilt step by step.
                    calTime = dayFrom;
                    double inte = double.Parse(interval);
                    if (isMinute)
                    {
                        inte = inte * 60;
                    }
                    // Records the session opens whose break has already been added, so the same
                    // break is not added again on later steps.
                    List<DateTime> timeInStorage = new List<DateTime>();
                    while (calTime < unCalTime)
                    {
                        calTime = calTime.AddSeconds(inte);
                        // lstOpens holds every session that has opened by this step; more than one
                        // means at least one break lies behind the step.
                        List<TradeTime> lstOpens = dicTradeTimeInfo.FindAll(q => q.from.CompareTo(calTime) <= 0);
                        var tm = dicTradeTimeInfo.FirstOrDefault(p => p.from.CompareTo(calTime) <= 0 && p.to.CompareTo(calTime) >= 0);
                        double interval0 = -1;
                        // When the step lands in a gap between sessions, lstOpens is widened to
                        // include the next session, so that session's break is counted.
                        if (tm == null)
                        {
                            if (dicTradeTimeInfo.FirstOrDefault(q => q.from.CompareTo(calTime) > 0) != null)
                            {
                                DateTime nextOpen = dicTradeTimeInfo.FirstOrDefault(q => q.from.CompareTo(calTime) > 0).from;
                                lstOpens = dicTradeTimeInfo.FindAll(q => q.from.CompareTo(nextOpen) <= 0);
                            }

                            // interval0 is the step minus how far the step passed the last close;
                            // it is 0 when the step lands exactly one interval after a close.
                            if (dicTradeTimeInfo.LastOrDefault(q => q.to.CompareTo(calTime) < 0) != null)
                            {
                                DateTime lastClose = dicTradeTimeInfo.LastOrDefault(q => q.to.CompareTo(calTime) < 0).to;
                                interval0 = inte - (calTime.Subtract(lastClose)).TotalSeconds;
                            }
                        }

                        if (lstOpens != null && lstOpens.Count > 1)
                        {
                            double breakMinutes = 0;
                            DateTime nextDateTo = DateTime.MinValue;
                            // The break is the gap between the latest opened session and the one
                            // before it.
                            DateTime tTo = lstOpens[lstOpens.Count - 2].to;
                            DateTime tFrom = lstOpens[lstOpens.Count - 1].from;

                            //从，当前交易时间开始加开始时间并且不在以往开始时间里的，就在需要调整的时间上加上时间
                            if (timeInStorage.FirstOrDefault(p => p.CompareTo(lstOpens[lstOpens.Count - 1].from) == 0) == DateTime.MinValue)
                            {
                                // Example: sessions 09:00-10:15 and 10:30-11:30 with 5-minute
                                // bars. A step to 10:20 lies in the gap and gives a break of 15
                                // minutes.
                                breakMinutes += tFrom.Subtract(tTo).TotalMinutes;
                                timeInStorage.Add(lstOpens[lstOpens.Count - 1].from);
                            }

                            if (breakMinutes != 0)
                            {
                                // In the example, interval0 is 0, so 10:20 plus 15 minutes minus 5
                                // minutes gives 10:30, the next open, and the following step ends
                                // the first bar of the new session at 10:35.
                                if (interval0 == 0)
                                {
                                    calTime = calTime.AddMinutes(breakMinutes).AddSeconds(-1 * inte);
                                }
                                else
                                {
                                    calTime = calTime.AddMinutes(breakMinutes);
                                }
                            }
                        }
                    }
                }
            }

            return calTime;
        }

        #endregion

        #region base文件数据相关的处理

        /// <summary>
        /// Builds the full data-file path as current directory + folder + ExchangeNo + "." +
        /// ContractNo + "." + suffix, with folder and suffix picked from the storage type.
        /// </summary>
        public string createDataPath(string type, string ExchangeNo, string ContractNo)
        {
            string dataFile = null;
            string ktype = getBaseDataType(type);
            string endfile = null;

            if (MarketConst.MIN01.Equals(ktype))
            {
                dataFile = configFileMin01;
                endfile = CONFIG_MIN01;
            }
            else if (MarketConst.MIN03.Equals(ktype))
            {
                dataFile = configFileMin03;
                endfile = CONFIG_MIN03;
            }
            else if (MarketConst.MIN05.Equals(ktype))
            {
                dataFile = configFileMin05;
                endfile = CONFIG_MIN05;
            }
            else if (MarketConst.MIN15.Equals(ktype))
            {
                dataFile = configFileMin15;
                endfile = CONFIG_MIN15;
            }
            else if (MarketConst.MIN30.Equals(ktype))
            {
                dataFile = configFileMin30;
                endfile = CONFIG_MIN30;
            }
            else if (MarketConst.MIN60.Equals(ktype))
            {
                dataFile = configFileMin60;
                endfile = CONFIG_MIN60;
            }
            else if (ktype == ("D" + anyDays))
            {
                // For any-days, the ktype is appended to both folder and suffix; with anyDays "3"
                // the folder is configFileAnyDay + "D3" and the suffix "ANYDAYD3".
                dataFile = configFileAnyDay + ktype;
                endfile = CONFIG_ANYDAY + ktype;
            }
            else if (ktype == ("M" + anyMinutes))
            {
                // Any-minutes works the same way, for example suffix "ANYMINM20" for anyMinutes
                // "20".
                dataFile = configFileAnyMin + ktype;
                endfile = CONFIG_ANYMIN + ktype;
            }
            else if (MarketConst.DAY.Equals(ktype))
            {
                dataFile = configFileDay;
                endfile = CONFIG_DAY;
            }
            else if (MarketConst.WEEK.Equals(ktype))
            {
                dataFile = configFileWeek;
                endfile = CONFIG_WEEK;
            }
            else if (MarketConst.MONTH.Equals(ktype))
            {
                dataFile = configFileMonth;
                endfile = CONFIG_MONTH;
            }
            else if (MarketConst.YEAR.Equals(ktype))
            {
                dataFile = configFileYear;
                endfile = CONFIG_YEAR;
            }
            else if (MarketConst.TICK.Equals(ktype))
            {
                dataFile = configFileTick;
                endfile = CONFIG_TICK;
            }

            // For an unmatched type, folder and suffix stay null; string concatenation treats null
            // as empty, so the path ends in ContractNo + ".".
            dataFile = CommonFunction.getCurrentDir() + dataFile
                    + ExchangeNo + "."
                    + ContractNo + "." + endfile;

            return dataFile;
        }

        /// <summary>
        /// Writes the whole list to filePath, replacing any existing file. Each row is "yyyy-MM-dd
        /// HH:mm:ss,open,close,high,low,tradeVol,holdVol" followed by a newline, in the order
        /// getDataFromFile and the merge overload read back. Any exception is swallowed, so callers
        /// get no failure signal.
        /// </summary>
        public void saveMarketDataToFile(List<MarketDataForAly> lstData, string filePath)
        {
            try
            {
                // Every configured folder is created first, so a save into a fresh installation
                // does not fail on a missing directory.
                createDataFolder();
                // FileMode.Create truncates an existing file before the new content is written.
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (MarketDataForAly data in lstData)
                    {
                        sb.Append(data.marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        sb.Append(",");
                        sb.Append(data.open);
                        sb.Append(",");
                        sb.Append(data.close);
                        sb.Append(",");
                        sb.Append(data.high);
                        sb.Append(",");
                        sb.Append(data.low);
                        sb.Append(",");
                        sb.Append(data.tradeVol);
                        sb.Append(",");
                        sb.Append(data.holdVol);
                        sb.Append(System.Environment.NewLine);
                    }

                    // When compression is on, the UTF-8 bytes of the whole text pass through the
                    // zipper straight into the file stream.
                    if ("1".Equals(useCompress))
                    {
                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(sb.ToString())))
                        {
                            DataZipperFactory.getDataZipper().compress(ms, fs);
                        }
                    }
                    else
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.UTF8))
                        {
                            sw.Write(sb.ToString());
                            sw.Flush();
                            sw.Close();
                        }
                    }
                    fs.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 把数据保存到base文件
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="type"></param>
        /// <param name="ExchangeNo"></param>
        /// <param name="ContractNo"></param>
        /// <param name="tradeDay"></param>
        /// <param name="isOverWrite"></param>
        public void saveMarketDataToFile(List<MarketDataForAly> lstData, string type, string ExchangeNo, string ContractNo, DateTime tradeDay, bool isOverWrite)
        {
            // Empty or null input writes nothing, so an existing file is never replaced by an
            // empty one.
            if (lstData == null || lstData.Count == 0)
            {
                return;
            }

            string ktpe = getBaseDataType(type);

            string dataFile = createDataPath(type, ExchangeNo, ContractNo);

            List<MarketDataForAly> lstSavedData = new List<MarketDataForAly>();
            List<MarketDataForAly> lstDataNew = new List<MarketDataForAly>();

            // Unless overwriting, the existing file's rows are loaded and merged with the new
            // data.
            if (!isOverWrite && File.Exists(dataFile))
            {
                String[] fileContent = readDataFileFast(dataFile);
                // An unreadable file returns here, so it is left as it is rather than replaced by
                // only the new rows.
                if (fileContent == null)
                {
                    return;
                }

                if (fileContent != null && fileContent.Length > 0)
                {
                    foreach (string line in fileContent)
                    {
                        string[] data = line.Split(new char[] { ',' });
                        DateTime marketTime = new DateTime();
                        marketTime = DateTime.Parse(data[0]);
                        MarketDataForAly mData = new MarketDataForAly();
                        mData.type = type;
                        mData.marketTime = marketTime;
                        mData.open = GlobalFunctions.PaseFloat(data[1]);
                        mData.close = GlobalFunctions.PaseFloat(data[2]);
                        mData.high = GlobalFunctions.PaseFloat(data[3]);
                        mData.low = GlobalFunctions.PaseFloat(data[4]);
                        mData.tradeVol = GlobalFunctions.PaseFloat(data[5]);

                        mData.holdVol = GlobalFunctions.PaseFloat(data[6]);

                        mData.location = MarketConst.FILE_LOC_FILE;
                        mData.isCal = false;
                        // Bar types keep every stored row; tick-like types keep only rows at or
                        // after tradeDay, which limits tick files to the current trading day.
                        if (!MarketConst.TICK.Equals(type)
                            && !MarketConst.ANY_SECONDS.Equals(type)
                            && !MarketConst.SEC30.Equals(type))
                        {
                            lstSavedData.Add(mData);
                        }
                        else
                        {
                            if (marketTime >= tradeDay)
                            {
                                lstSavedData.Add(mData);
                            }
                        }
                    }
                }
            }
            // New data is merged first and the stored rows last, so when both have a row with the
            // same time the new one is kept. The merged, time-sorted list is then written back.
            mergeMarketDataForAll(ref lstDataNew, lstSavedData, lstData, null);
            saveMarketDataToFile(lstDataNew, dataFile);
        }

        #endregion

        #region 历史行情转换为base文件数据

        /// <summary>
        /// Turns one live quote into a bar item and aggregates it. Day-type bars use the quote's
        /// open, high and low, each falling back to currPrice when empty; other types use currPrice
        /// for all four prices.
        /// </summary>
        public void getDataFromMarket(ref List<MarketDataForAly> lstData, MarketInfo data, string ktype, bool needAddMinute = false)
        {
            MarketDataForAly mInfo = new MarketDataForAly();
            if (data == null)
            {
                return;
            }

            if (MarketConst.DAY.Equals(ktype) || MarketConst.ANY_DAYS.Equals(ktype)
                || MarketConst.WEEK.Equals(ktype) || MarketConst.MONTH.Equals(ktype)
                || MarketConst.YEAR.Equals(ktype))
            {
                if (string.IsNullOrEmpty(data.open))
                {
                    mInfo.open = GlobalFunctions.PaseFloat(data.currPrice);
                }
                else
                {
                    mInfo.open = GlobalFunctions.PaseFloat(data.open);
                }

                if (string.IsNullOrEmpty(data.high))
                {
                    mInfo.high = GlobalFunctions.PaseFloat(data.currPrice);
                }
                else
                {
                    mInfo.high = GlobalFunctions.PaseFloat(data.high);
                }

                mInfo.close = GlobalFunctions.PaseFloat(data.currPrice);

                if (string.IsNullOrEmpty(data.low))
                {
                    mInfo.low = GlobalFunctions.PaseFloat(data.currPrice);
                }
                else
                {
                    mInfo.low = GlobalFunctions.PaseFloat(data.low);
                }

                // Only DAY takes the quote's filled volume; the other day-based types keep 0, and
                // calKlineData does not add volume for market-origin day-type items.
                if (MarketConst.DAY.Equals(ktype))
                {
                    mInfo.tradeVol = GlobalFunctions.PaseFloat(data.filledNum);
                }
                else
                {
                    mInfo.tradeVol = 0;
                }
            }
            else
            {
                // Intraday items take the per-quote volume, which calKlineData sums within each
                // bar.
                mInfo.open = GlobalFunctions.PaseFloat(data.currPrice);
                mInfo.close = GlobalFunctions.PaseFloat(data.currPrice);
                mInfo.high = GlobalFunctions.PaseFloat(data.currPrice);
                mInfo.low = GlobalFunctions.PaseFloat(data.currPrice);
                mInfo.tradeVol = GlobalFunctions.PaseFloat(data.currNumber);
            }

            mInfo.holdVol = GlobalFunctions.PaseFloat(data.holdNum);
            mInfo.isCal = false;

            // Only a 19-character time string is accepted (the length of "yyyy-MM-dd HH:mm:ss");
            // anything else drops the quote.
            if (!string.IsNullOrEmpty(data.time) && data.time.Length == 19)
            {
                mInfo.marketTime = Convert.ToDateTime(data.time);
            }
            else
            {
                return;
            }

            // The market-origin tag is what calKlineData checks to skip volume summing on day-type
            // bars.
            mInfo.location = MarketConst.FILE_LOC_MARKET;
            mInfo.type = ktype;
            calKlineData(ref lstData, mInfo, needAddMinute);
        }

        /// <summary>
        /// Stock-quote version of the method above; it differs in using totalNumber as volume for
        /// every day-based type and holdNumber for open interest, and it logs exceptions instead of
        /// throwing them.
        /// </summary>
        public void getDataFromMarket(ref List<MarketDataForAly> lstData, StockInfo data, string ktype)
        {
            try
            {
                MarketDataForAly mInfo = new MarketDataForAly();
                
                if (data == null)
                {
                    return;
                }

                if (MarketConst.DAY.Equals(ktype) || MarketConst.ANY_DAYS.Equals(ktype)
                    || MarketConst.WEEK.Equals(ktype) || MarketConst.MONTH.Equals(ktype)
                    || MarketConst.YEAR.Equals(ktype))
                {
                    if (string.IsNullOrEmpty(data.open))
                    {
                        mInfo.open = GlobalFunctions.PaseFloat(data.currPrice);
                    }
                    else
                    {
                        mInfo.open = GlobalFunctions.PaseFloat(data.open);
                    }

                    if (string.IsNullOrEmpty(data.high))
                    {
                        mInfo.high = GlobalFunctions.PaseFloat(data.currPrice);
                    }
                    else
                    {
                        mInfo.high = GlobalFunctions.PaseFloat(data.high);
                    }

                    mInfo.close = GlobalFunctions.PaseFloat(data.currPrice);

                    if (string.IsNullOrEmpty(data.low))
                    {
                        mInfo.low = GlobalFunctions.PaseFloat(data.currPrice);
                    }
                    else
                    {
                        mInfo.low = GlobalFunctions.PaseFloat(data.low);
                    }

                    // Both branches take totalNumber, so WEEK, MONTH, YEAR and any-days get the
                    // same volume as DAY here.
                    if (MarketConst.DAY.Equals(ktype))
                    {
                        mInfo.tradeVol = GlobalFunctions.PaseFloat(data.totalNumber);
                    }
                    else
                    {
                        mInfo.tradeVol = GlobalFunctions.PaseFloat(data.totalNumber);
                    }
                }
                else
                {
                    mInfo.open = GlobalFunctions.PaseFloat(data.currPrice);
                    mInfo.close = GlobalFunctions.PaseFloat(data.currPrice);
                    mInfo.high = GlobalFunctions.PaseFloat(data.currPrice);
                    mInfo.low = GlobalFunctions.PaseFloat(data.currPrice);
                    mInfo.tradeVol = GlobalFunctions.PaseFloat(data.currNumber);
                }

                mInfo.holdVol = GlobalFunctions.PaseFloat(data.holdNumber);
                mInfo.isCal = false;

                if (!string.IsNullOrEmpty(data.time) && data.time.Length == 19)
                {
                    mInfo.marketTime = Convert.ToDateTime(data.time);
                }
                else
                {
                    return;
                }
                mInfo.location = MarketConst.FILE_LOC_MARKET;
                mInfo.type = ktype;
                // Aggregation runs without needAddMinute, so 1-minute stock bars keep the plain
                // computed end time.
                calKlineData(ref lstData, mInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 历史行情转换为MarketDataForAly

        public void getDataFromMessage(ref List<MarketDataForAly> lstCalData, List<MarketDataForAly> lstUnCalData, string ktype, bool needAddMinute = false)
        {
            // Marks each incoming item as open and message-origin, which changes the caller's
            // objects, then aggregates clones of them in order.
            foreach (MarketDataForAly calData in lstUnCalData)
            {
                calData.isCal = false;
                calData.location = MarketConst.FILE_LOC_MESSAGE;
                calKlineData(ref lstCalData, calData, needAddMinute);
            }
        }

        public List<MarketDataForAly> getTimeDataFromMessage(List<MarketDataForAly> lstUnCalData)
        {
            // Rebuilds a one-minute time line from bars: each bar's close, volume and holdVol
            // become a quote fed to getTimeDataFromMarket. Null input returns null instead of an
            // empty list.
            List<MarketDataForAly> lstData = new List<MarketDataForAly>();

            if (lstUnCalData == null)
            {
                return null;
            }

            foreach (MarketDataForAly calData in lstUnCalData)
            {
                MarketInfo mInfo = new MarketInfo();
                mInfo.currPrice = calData.close.ToString();
                // The time passes through the default ToString format and is parsed back later, so
                // both steps rely on the same culture.
                mInfo.time = calData.marketTime.ToString();
                mInfo.currNumber = calData.tradeVol.ToString();
                mInfo.holdNum = calData.holdVol.ToString();

                getTimeDataFromMarket(ref lstData, mInfo, MarketConst.FILE_LOC_MESSAGE);
            }
            return lstData;
        }

        #endregion

        #region 历史行情转换为TICK

        /// <summary>
        /// 把行情数据保存到数组中
        /// </summary>
        /// <param name="data"></param>
        public void getTickDataFromMarket(ref List<MarketDataForAly> lstData, MarketDataForAly data)
        {
            // Appends the item as it is, creating the list when null; no aggregation is done.
            if (lstData == null)
            {
                lstData = new List<MarketDataForAly>();
            }

            lstData.Add(data);
        }

        /// <summary>
        /// 获取当前到此刻要补的数据
        /// </summary>
        public void getTimeDataFromMarket(ref List<MarketDataForAly> lstData, MarketInfo data, string location)
        {
            // Adds one quote to a minute-by-minute time line and fills gaps. Null or blank times
            // are ignored, and any exception is swallowed.
            try
            {
                if (data == null || data.time == null || string.IsNullOrEmpty(data.time.Trim()))
                {
                    return;
                }

                // A time with seconds rounds up to the next whole minute; for example, 10:03:15
                // becomes 10:04:00, while 10:03:00 stays as it is.
                DateTime time = DateTime.Parse(data.time);
                if (time.Second > 0)
                {
                    time = time.AddMinutes(1);
                }
                time = DateTime.Parse(time.ToString("yyyy-MM-dd HH:mm:00"));

                MarketDataForAly mInfo = convertMinfoToMAly(data, location);
                mInfo.marketTime = time;

                // An empty or null list starts with this quote.
                if (lstData == null || lstData.Count == 0)
                {
                    if (lstData == null)
                    {
                        lstData = new List<MarketDataForAly>();
                    }
                    lstData.Add(mInfo);
                }
                else
                {
                    // The last entry's time is cut to its minute for the comparison.
                    DateTime lastTime = DateTime.Parse(lstData[lstData.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:00"));
                    // Same minute: the last entry is replaced by the new quote, but the volume
                    // carries the running sum, for example 3 plus 2 gives 5.
                    if (time == lastTime)
                    {
                        float tradeVol = lstData[lstData.Count - 1].tradeVol;
                        tradeVol += mInfo.tradeVol;
                        lstData[lstData.Count - 1] = mInfo;
                        lstData[lstData.Count - 1].tradeVol = tradeVol;
                    }
                    else if (time > lastTime)
                    {
                        //补时间
                        TimeSpan ts = time - lastTime;
                        // Example: last 10:01, new 10:04, so 3 iterations add fillers at 10:02 and
                        // 10:03 and then the quote at 10:04. A quote earlier than the last entry
                        // is ignored.
                        for (int a = 0; a < (int)ts.TotalMinutes; a++)
                        {
                            DateTime ltb = lstData[lstData.Count - 1].marketTime.AddMinutes(1);
                            if (ltb == time)
                            {
                                lstData.Add(mInfo);
                            }
                            else
                            {
                                // A filler repeats the previous close and holdVol with zero
                                // volume; its open, high and low stay at their defaults.
                                MarketDataForAly tmp = new MarketDataForAly();
                                tmp.marketTime = DateTime.Parse(ltb.ToString("yyyy-MM-dd HH:mm:00"));
                                tmp.tradeVol = 0;
                                tmp.close = lstData[lstData.Count - 1].close;
                                tmp.holdVol = lstData[lstData.Count - 1].holdVol;
                                tmp.location = location;
                                lstData.Add(tmp);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Orders items by marketTime ascending; used with List.Sort after merges.
        /// </summary>
        private int SortA(MarketDataForAly a1, MarketDataForAly a2)
        {
            return a1.marketTime.CompareTo(a2.marketTime);
        }
        /// <summary>
        /// 合并不同路的同种K线数据
        /// </summary>
        /// <param name="lstMerged"></param>
        /// <param name="lstUnMerged"></param>
        public void mergeMarketData(ref List<MarketDataForAly> lstMerged, List<MarketDataForAly> lstUnMerged)
        {
            // Nothing to merge leaves lstMerged as it is, even when it is null.
            if (lstUnMerged == null || lstUnMerged.Count == 0)
            {
                return;
            }

            // An empty target is filled by copy, so duplicates inside lstUnMerged stay in this
            // case.
            if (lstMerged == null || lstMerged.Count == 0)
            {
                lstMerged = new List<MarketDataForAly>();
                lstMerged.AddRange(lstUnMerged);
            }
            else
            {
                // Union keeps the first item for each marketTime, so entries already in lstMerged
                // win; for example, merged A@09:05 with B@09:05 and C@09:10 gives A and C, then
                // sorted. The ref parameter receives a new list object.
                lstMerged = lstMerged.Union(lstUnMerged, new MarketComparer()).ToList();
                lstMerged.Sort(SortA);
            }
        }

        /// <summary>
        /// 合并不同路的同种K线数据
        /// </summary>
        /// <param name="lstMerged"></param>
        /// <param name="lstFile"></param>
        /// <param name="lstMessage"></param>
        /// <param name="lstMarket"></param>
        public void mergeMarketDataForAll(ref List<MarketDataForAly> lstMerged, List<MarketDataForAly> lstFile, List<MarketDataForAly> lstMessage, List<MarketDataForAly> lstMarket)
        {
            // Because earlier merges win on equal times, priority is message data, then market
            // data, then file data.
            mergeMarketData(ref lstMerged, lstMessage);
            mergeMarketData(ref lstMerged, lstMarket);
            mergeMarketData(ref lstMerged, lstFile);
        }

        #endregion

        #region 从MessageData转为MarketAly

        /// <summary>
        /// Parses each message string and concatenates the results in order; null or empty input
        /// gives an empty list.
        /// </summary>
        public List<MarketDataForAly> convertMarketDataFromMessage(List<string> strMarket, string ktype)
        {
            List<MarketDataForAly> retList = new List<MarketDataForAly>();
            if (strMarket != null && strMarket.Count > 0)
            {
                foreach (string str in strMarket)
                {
                    retList.AddRange(convertMarketDataFromMessage(str, ktype));
                }
            }
            return retList;
        }

        /// <summary>
        /// Same as above but uses the minute parser, which neither truncates times nor filters out
        /// zero prices.
        /// </summary>
        public List<MarketDataForAly> convertMarketDataFromMessageMinute(List<string> strMarket, string ktype)
        {
            List<MarketDataForAly> retList = new List<MarketDataForAly>();
            if (strMarket != null && strMarket.Count > 0)
            {
                foreach (string str in strMarket)
                {
                    retList.AddRange(convertMarketDataFromMessageMinute(str, ktype));
                }
            }
            return retList;
        }

        /// <summary>
        /// Records are split by ';' and fields by ','. Records with too few fields are skipped, and
        /// only records with all four prices above zero are returned.
        /// </summary>
        public List<MarketDataForAly> convertMarketDataFromMessage(string strMarket, string ktype)
        {
            List<MarketDataForAly> lstDataRet = new List<MarketDataForAly>();

            if (!string.IsNullOrEmpty(strMarket))
            {
                foreach (string linestr in strMarket.Split(new char[] { ';' }))
                {
                    string[] data = linestr.Split(new char[] { ',' });
                    MarketDataForAly lineData = new MarketDataForAly();
                    lineData.location = MarketConst.FILE_LOC_MESSAGE;
                    // Tick-like records are time,price,volume; the single price fills open, close,
                    // high and low, and open interest is set to 0.
                    if (MarketConst.TICK.Equals(ktype)
                        || MarketConst.SEC30.Equals(ktype)
                        || MarketConst.ANY_SECONDS.Equals(ktype))
                    {
                        if (data.Length < 3)
                        {
                            continue;
                        }
                        lineData.marketTime = GlobalFunctions.PaseDateTime(data[0]);
                        lineData.close = GlobalFunctions.PaseFloat(data[1]);
                        lineData.tradeVol = GlobalFunctions.PaseFloat(data[2]);
                        lineData.open = GlobalFunctions.PaseFloat(data[1]);
                        lineData.high = GlobalFunctions.PaseFloat(data[1]);
                        lineData.low = GlobalFunctions.PaseFloat(data[1]);
                        lineData.holdVol = 0;
                        lineData.type = ktype;
                    }
                    else
                    {
                        // Bar records need at least time,open,close,high,low,volume,holdVol; an
                        // optional eighth field is the previous close.
                        if (data.Length < 7)
                        {
                            continue;
                        }

                        if (ktype == MarketConst.MIN01)
                        {
                            lineData.marketTime = GlobalFunctions.PaseDateTime(data[0]);
                        }
                        else
                        {
                            lineData.marketTime = GlobalFunctions.PaseDateTime(data[0]);
                        }

                        // Day, week, month and any-days bars are cut to midnight so they match
                        // date-keyed bars from other sources when merged.
                        if (ktype == MarketConst.DAY || ktype == MarketConst.WEEK
                            || ktype == MarketConst.MONTH || ktype == MarketConst.ANY_DAYS)
                        {
                            DateTime time = new DateTime();
                            time = DateTime.Parse(lineData.marketTime.ToString("yyyy-MM-dd"));
                            lineData.marketTime = time;
                        }
                        lineData.open = GlobalFunctions.PaseFloat(data[1]);
                        lineData.close = GlobalFunctions.PaseFloat(data[2]);
                        lineData.high = GlobalFunctions.PaseFloat(data[3]);
                        lineData.low = GlobalFunctions.PaseFloat(data[4]);
                        lineData.tradeVol = GlobalFunctions.PaseFloat(data[5]);
                        lineData.holdVol = GlobalFunctions.PaseFloat(data[6]);

                        if (data.Length >= 8)
                        {
                            lineData.yClose = GlobalFunctions.PaseFloat(data[7]);
                        }

                        lineData.type = ktype;
                    }

                    if (lineData.open > 0f
                        && lineData.close > 0f
                        && lineData.high > 0f
                        && lineData.low > 0f)
                    {
                        lstDataRet.Add(lineData);
                    }
                }
            }

            return lstDataRet;
        }

        /// <summary>
        /// Same record format as convertMarketDataFromMessage, but bar times keep their time of day
        /// and rows with zero prices are kept too.
        /// </summary>
        public List<MarketDataForAly> convertMarketDataFromMessageMinute(string strMarket, string ktype)
        {
            List<MarketDataForAly> lstDataRet = new List<MarketDataForAly>();

            if (!string.IsNullOrEmpty(strMarket))
            {
                foreach (string linestr in strMarket.Split(new char[] { ';' }))
                {
                    string[] data = linestr.Split(new char[] { ',' });
                    MarketDataForAly lineData = new MarketDataForAly();
                    lineData.location = MarketConst.FILE_LOC_MESSAGE;
                    if (MarketConst.TICK.Equals(ktype)
                        || MarketConst.SEC30.Equals(ktype)
                        || MarketConst.ANY_SECONDS.Equals(ktype))
                    {
                        if (data.Length < 3)
                        {
                            continue;
                        }
                        lineData.marketTime = GlobalFunctions.PaseDateTime(data[0]);
                        lineData.close = GlobalFunctions.PaseFloat(data[1]);
                        lineData.tradeVol = GlobalFunctions.PaseFloat(data[2]);
                        lineData.open = GlobalFunctions.PaseFloat(data[1]);
                        lineData.high = GlobalFunctions.PaseFloat(data[1]);
                        lineData.low = GlobalFunctions.PaseFloat(data[1]);
                        lineData.holdVol = 0;
                        lineData.type = ktype;
                    }
                    else
                    {
                        if (data.Length < 7)
                        {
                            continue;
                        }
                        lineData.marketTime = GlobalFunctions.PaseDateTime(data[0]);
                        lineData.open = GlobalFunctions.PaseFloat(data[1]);
                        lineData.close = GlobalFunctions.PaseFloat(data[2]);
                        lineData.high = GlobalFunctions.PaseFloat(data[3]);
                        lineData.low = GlobalFunctions.PaseFloat(data[4]);
                        lineData.tradeVol = GlobalFunctions.PaseFloat(data[5]);
                        lineData.holdVol = GlobalFunctions.PaseFloat(data[6]);

                        if (data.Length >= 8)
                        {
                            lineData.yClose = GlobalFunctions.PaseFloat(data[7]);
                        }

                        lineData.type = ktype;
                    }

                    // Every record with enough fields is kept, with no price check.
                    lstDataRet.Add(lineData);
                }
            }

            return lstDataRet;
        }

        #endregion

        #region 计算小数点位数

        /// <summary>
        /// Returns the larger of dotLength and the number of digits after the first '.'; for
        /// example, "12.345" with 2 gives 3, and "12" with 2 gives 2.
        /// </summary>
        public int calPriceDot(string price, int dotLength)
        {
            string[] lines = price.Split(new char[] { '.' });

            if (lines.Length > 1)
            {
                if (lines[1].Length > dotLength)
                {
                    dotLength = lines[1].Length;
                }
            }
            return dotLength;
        }

        #endregion

        #region tick数据合并

        public void mergeTickData(ref List<MarketDataForAly> lstFile, List<MarketDataForAly> lstMessage, DateTime tradeDay)
        {
            // With no file ticks, the message list itself is used (same reference, not a copy).
            if (lstFile == null || lstFile.Count == 0)
            {
                lstFile = lstMessage;
                return;
            }

            // The kept window runs from tradeDay to 23 hours 59 minutes later; if tradeDay is a
            // midnight, that is 00:00 to 23:59 of that day.
            DateTime dayBeginTime = tradeDay;
            DateTime daylastTime = tradeDay.AddHours(23).AddMinutes(59);

            if (lstFile == null || lstFile.Count == 0)
            {
                return;
            }

            // Walks backwards so RemoveAt does not shift entries still to be checked; ticks at or
            // before the start, or at or after the end, are removed.
            for (int i = lstFile.Count - 1; i >= 0; i--)
            {
                if (lstFile[i].marketTime <= dayBeginTime || lstFile[i].marketTime >= daylastTime)
                {
                    lstFile.RemoveAt(i);
                }
            }

            // Message ticks are appended without a duplicate check and the whole list is re-sorted
            // by time.
            lstFile.AddRange(lstMessage);
            lstFile.Sort(SortA);
        }

        #endregion

        #region 转换code

        /// <summary>
        /// Copies price, volume and open interest from a quote; open, high and low are not set. An
        /// unparsable time is logged and marketTime keeps its default.
        /// </summary>
        public MarketDataForAly convertMinfoToMAly(MarketInfo marketData, string location)
        {
            MarketDataForAly dataForAly = new MarketDataForAly();
            dataForAly.close = GlobalFunctions.PaseFloat(marketData.currPrice);
            DateTime time;
            if (DateTime.TryParse(marketData.time, out time))
            {
                dataForAly.marketTime = DateTime.Parse(marketData.time);
            }
            else
            {
                GlobalFunctions.logOperation("历史行情数据日期格式不正确：" + marketData.time);
            }
            dataForAly.tradeVol = GlobalFunctions.PaseFloat(marketData.currNumber);

            dataForAly.holdVol = GlobalFunctions.PaseFloat(marketData.holdNum);

            dataForAly.location = location;

            return dataForAly;
        }

        /// <summary>
        /// Parses "date,yClose,holdVol" records separated by ';' into a dictionary keyed by the raw
        /// date text. A repeated date makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, MarketDataForAly> convertYCloseFromMessage(string strMarket)
        {
            Dictionary<string, MarketDataForAly> dataDic = new Dictionary<string, MarketDataForAly>();
            if (!string.IsNullOrEmpty(strMarket))
            {
                foreach (string linestr in strMarket.Split(new char[] { ';' }))
                {
                    string[] data = linestr.Split(new char[] { ',' });
                    MarketDataForAly yClose = new MarketDataForAly();
                    yClose.marketTime = DateTime.Parse(data[0]);
                    yClose.yClose = GlobalFunctions.PaseFloat(data[1]);
                    yClose.holdVol = GlobalFunctions.PaseFloat(data[2]);
                    // getYCloseData looks keys up in "yyyy-MM-dd" form, so the message dates must
                    // use exactly that text to be found.
                    dataDic.Add(data[0], yClose);
                }
            }
            return dataDic;
        }

        #endregion

        #region 计算交易日

        /// <summary>
        /// Times from 00:00 through 05:59 belong to the previous trading day; for example, 02:30
        /// moves back one date and keeps its time, while 06:00 is unchanged.
        /// </summary>
        public DateTime calTradeDay(DateTime ucCalDay)
        {
            if (ucCalDay.Hour >= 0 && ucCalDay.Hour <= 5)
            {
                return ucCalDay.AddDays(-1);
            }
            return ucCalDay;
        }

        #endregion

        #region 获取昨收数据的方法

        /// <summary>
        /// Applies the same 00:00-05:59 rule as calTradeDay, then looks up the previous-close entry
        /// for that date.
        /// </summary>
        public MarketDataForAly getYCloseData(Dictionary<string, MarketDataForAly> lstData, DateTime time)
        {
            if (time.Hour >= 0 && time.Hour <= 5)
            {
                time = time.AddDays(-1);
            }

            // Returns null when the dictionary is null or has no entry for the date.
            if (lstData != null && lstData.ContainsKey(time.ToString("yyyy-MM-dd")))
            {
                return lstData[time.ToString("yyyy-MM-dd")];
            }
            return null;
        }

        #endregion

        #region 是否需要压缩文件

        /// <summary>
        /// Decides whether the span from startDay to tradeDay has reached the reload threshold for
        /// the type. Defaults are 5 days, 5 and 2; non-numeric INI values make int.Parse throw.
        /// </summary>
        public bool needCompress(DateTime startDay, DateTime tradeDay, string ktype)
        {
            string type = getBaseDataType(ktype);
            int day = 5;
            int minute = 5;
            int tick = 2;

            if (!string.IsNullOrEmpty(configFileDayReload))
            {
                day = int.Parse(configFileDayReload);
            }

            if (!string.IsNullOrEmpty(configFileMinuteReload))
            {
                minute = int.Parse(configFileMinuteReload);
            }

            if (!string.IsNullOrEmpty(configFileTickReload))
            {
                tick = int.Parse(configFileTickReload);
            }

            // The dates are compared as fixed-width strings, which sort in time order. For
            // example, startDay plus 5 days at or before tradeDay returns true.
            if (MarketConst.DAY.Equals(type))
            {
                if (startDay.AddDays(day).ToString("yyyy-MM-dd").CompareTo(tradeDay.ToString("yyyy-MM-dd")) <= 0)
                {
                    return true;
                }
            }
            else if (MarketConst.MIN01.Equals(type) || MarketConst.MIN05.Equals(type) || MarketConst.MIN60.Equals(type))
            {
                // For MIN01, MIN05 and MIN60 the threshold is added as hours, not minutes; other
                // minute types fall through to false.
                if (startDay.AddHours(minute).ToString("yyyy-MM-dd HH:mm:00").CompareTo(tradeDay.ToString("yyyy-MM-dd HH:mm:00")) <= 0)
                {
                    return true;
                }
            }
            else if (MarketConst.TICK.Equals(type))
            {
                // Example with the default 2: start 09:00 and trade time 11:00 gives true, and
                // 10:59 gives false.
                if (startDay.AddHours(tick).ToString("yyyy-MM-dd HH:mm:00").CompareTo(tradeDay.ToString("yyyy-MM-dd HH:mm:00")) <= 0)
                {
                    return true;
                }
            }

            // Any other storage type, including weekly, monthly and any-N types, never reports a
            // reload.
            return false;
        }

        #endregion

        #region private method

        /// <summary>
        /// Creates each configured data folder under the current directory when it is missing;
        /// CreateDirectory also creates any missing parent folders.
        /// </summary>
        private void createDataFolder()
        {
            string dayFath = CommonFunction.getCurrentDir() + configFileDay;
            string minute1Fath = CommonFunction.getCurrentDir() + configFileMin01;
            string minute2Fath = CommonFunction.getCurrentDir() + configFileMin03;
            string minute3Fath = CommonFunction.getCurrentDir() + configFileMin05;
            string minute5Fath = CommonFunction.getCurrentDir() + configFileMin15;
            string minute15Fath = CommonFunction.getCurrentDir() + configFileMin30;
            string minute30Fath = CommonFunction.getCurrentDir() + configFileMin60;
            string tickFath = CommonFunction.getCurrentDir() + configFileTick;
            string weekFath = CommonFunction.getCurrentDir() + configFileWeek;
            string monthFath = CommonFunction.getCurrentDir() + configFileMonth;
            string yearFath = CommonFunction.getCurrentDir() + configFileYear;
            string anydayFath = CommonFunction.getCurrentDir() + configFileAnyDay;
            string anyminFath = CommonFunction.getCurrentDir() + configFileAnyMin;

            if (!Directory.Exists(dayFath))
            {
                Directory.CreateDirectory(dayFath);
            }

            if (!Directory.Exists(minute1Fath))
            {
                Directory.CreateDirectory(minute1Fath);
            }

            if (!Directory.Exists(minute2Fath))
            {
                Directory.CreateDirectory(minute2Fath);
            }

            if (!Directory.Exists(minute3Fath))
            {
                Directory.CreateDirectory(minute3Fath);
            }

            if (!Directory.Exists(minute5Fath))
            {
                Directory.CreateDirectory(minute5Fath);
            }

            if (!Directory.Exists(minute15Fath))
            {
                Directory.CreateDirectory(minute15Fath);
            }

            if (!Directory.Exists(minute30Fath))
            {
                Directory.CreateDirectory(minute30Fath);
            }

            if (!Directory.Exists(tickFath))
            {
                Directory.CreateDirectory(tickFath);
            }

            if (!Directory.Exists(weekFath))
            {
                Directory.CreateDirectory(weekFath);
            }

            if (!Directory.Exists(monthFath))
            {
                Directory.CreateDirectory(monthFath);
            }

            if (!Directory.Exists(yearFath))
            {
                Directory.CreateDirectory(yearFath);
            }

            if (!Directory.Exists(anydayFath))
            {
                Directory.CreateDirectory(anydayFath);
            }

            if (!Directory.Exists(anyminFath))
            {
                Directory.CreateDirectory(anyminFath);
            }
        }

        /// <summary>
        /// Replaces the shared DST list with all the given entries; null or empty input leaves it
        /// empty.
        /// </summary>
        public void setSingeDstInfoStockHK(List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                singleDstinfo.AddRange(dstinfo);
            }
        }

        public void setSingeDstInfoStockKRX(List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                singleDstinfo.AddRange(dstinfo);
            }
        }

        public void setSingeDstInfoStockSGXQ(List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                singleDstinfo.AddRange(dstinfo);
            }
        }

        /// <summary>
        /// Keeps only entries whose exchangeCode equals the fixed code below.
        /// </summary>
        public void setSingeDstInfoStockAM(List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                singleDstinfo.AddRange(dstinfo.FindAll(p => p.exchangeCode == "NASD"));
            }
        }

        public void setSingeDstInfoStockCN(List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                singleDstinfo.AddRange(dstinfo);
            }
        }

        /// <summary>
        /// Replaces the DST list with entries matching commodityNo. The exchange number is used
        /// only when commodityNo is empty, so a commodity with no entries leaves the list empty.
        /// </summary>
        public void setSingeDstInfo(string exChangeNo, string commodityNo, List<DstInfo> dstinfo)
        {
            if (singleDstinfo != null)
            {
                singleDstinfo.Clear();
            }

            if (dstinfo != null && dstinfo.Count > 0)
            {
                if (!string.IsNullOrEmpty(commodityNo))
                {
                    List<DstInfo> lstInfo = dstinfo.FindAll(p => p != null && p.exchangeCode == commodityNo);
                    if(lstInfo != null && lstInfo.Count > 0)
                    {
                        singleDstinfo.AddRange(lstInfo);
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(exChangeNo))
                {
                    List<DstInfo> lstInfo = dstinfo.FindAll(p => p != null && p.exchangeCode == exChangeNo);
                    if (lstInfo != null && lstInfo.Count > 0)
                    {
                        singleDstinfo.AddRange(lstInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the session list with a new filtered list. When the input is empty or
        /// commodityNo is blank, the list is only cleared (or stays null if it was never set).
        /// </summary>
        public void setSingeTradeTime(string commodityNo, List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            // FindAll returns a new list, so a later Clear on this field does not touch the
            // caller's list.
            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0 && !string.IsNullOrEmpty(commodityNo))
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.commodityNo == commodityNo);
            }
        }

        /// <summary>
        /// Keeps only sessions whose exchangeNo equals the fixed code; the same pattern repeats in
        /// the next setters with other codes.
        /// </summary>
        public void setSingeTradeTimeStockHK(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0)
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.exchangeNo == "HKEX");
            }
        }

        public void setSingeTradeTimeStockKRX(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0)
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.exchangeNo == "KRX");
            }
        }

        public void setSingeTradeTimeStockSGXQ(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0)
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.exchangeNo == "SGXQ");
            }
        }

        /// <summary>
        /// 交易所自己的交易时间表（TradeConfigData.TradeTimeInfoList），整表使用
        /// </summary>
        public void SetSingeTradeTimeStock(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            // Uses the whole table without filtering; null becomes an empty list, and a non-null
            // input is copied.
            singleTradeTimeinfo = tardeTimeinfo == null ? new List<CommodityTradeTimeInfo>() : new List<CommodityTradeTimeInfo>(tardeTimeinfo);
        }

        /// <summary>
        /// Filters the session table on its fixed exchange code, in the same pattern as the other
        /// stock setters.
        /// </summary>
        public void setSingeTradeTimeStockAM(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0)
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.exchangeNo == "NASD");
            }
        }

        /// <summary>
        /// Takes the whole table unfiltered; empty or null input leaves the previous list cleared.
        /// </summary>
        public void setSingeTradeTimeStockCN(List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            if (singleTradeTimeinfo != null)
            {
                singleTradeTimeinfo.Clear();
            }

            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0)
            {
                // Keeps a copy of the caller's list, so the next setter's Clear() leaves the
                // caller's list intact.
                singleTradeTimeinfo = new List<CommodityTradeTimeInfo>(tardeTimeinfo);
            }
        }

        /// <summary>
        /// Returns the session that contains the time of day, or null. Session bounds are "HHmm"
        /// strings compared as text, so all values must keep four digits or more with zero padding.
        /// </summary>
        public CommodityTradeTimeInfo calCommodityTradeTime(DateTime marketTime)
        {
            CommodityTradeTimeInfo tradeTimeInfo = null;

            List<CommodityTradeTimeInfo> singleTradeTimeInfoBySW = getSingleTradeTimeInfoBySW(marketTime);

            if (singleTradeTimeInfoBySW != null && singleTradeTimeInfoBySW.Count > 0)
            {
                string marketHHMM = marketTime.ToString("HHmm");

                // A time before the first open is treated as after midnight and gets 24 added to
                // its hours; for example, with a first open of "2100", 01:30 becomes "2530" and
                // can match a cross-day session ending at "2630".
                if (marketHHMM.CompareTo(singleTradeTimeInfoBySW[0].open) < 0)
                {
                    marketHHMM = (int.Parse(marketHHMM.Substring(0, 2)) + 24).ToString() + marketHHMM.Substring(2, 2);
                }

                // The first session in list order whose open and close bound the value wins.
                tradeTimeInfo = singleTradeTimeInfoBySW.FirstOrDefault(a =>
                marketHHMM.CompareTo(a.open) >= 0 && marketHHMM.CompareTo(a.close) <= 0);
            }

            return tradeTimeInfo;
        }

        /// <summary>
        /// 策略说明：
        /// 会判断夏令时回到交易
        /// </summary>
        public List<CommodityTradeTimeInfo> getSingleTradeTimeInfoBySW(DateTime marketTime)
        {
            // Picks the session set in force on the given date, applies the DST season, and
            // converts cross-day sessions. Returns null when no row's expireDate is on or after
            // the time.
            List<CommodityTradeTimeInfo> lstTradeTimeInfo = null;
            List<CommodityTradeTimeInfo> tradeTimeInfo = null;
            DstInfo dTp = null;
            string summerType = MarketConst.DST_NONE;
            // The DST entry is the first one whose year string equals the bar's year.
            if (singleDstinfo != null && singleDstinfo.Count > 0)
            {
                dTp = singleDstinfo.FirstOrDefault(a => a.year.Equals(marketTime.Year.ToString()));
            }
            if (singleTradeTimeinfo != null && singleTradeTimeinfo.Count > 0)
            {
                // Among rows whose expireDate is not before the time, the last one in list order
                // fixes the expireDate, and then all rows with that date form the set.
                CommodityTradeTimeInfo tradeTime = singleTradeTimeinfo.LastOrDefault(a => a.expireDate.CompareTo(marketTime) >= 0);
                if (tradeTime != null)
                {
                    lstTradeTimeInfo = singleTradeTimeinfo.FindAll(a => a.expireDate.CompareTo(tradeTime.expireDate) == 0);
                    if (lstTradeTimeInfo != null && lstTradeTimeInfo.Count > 0)
                    {
                        tradeTimeInfo = new List<CommodityTradeTimeInfo>();

                        foreach (CommodityTradeTimeInfo s in lstTradeTimeInfo)
                        {
                            // The rows are cloned because calcTradeSessionForCrossDay rewrites
                            // open and close; working on clones keeps the stored rows unchanged
                            // between calls.
                            tradeTimeInfo.Add((CommodityTradeTimeInfo)s.Clone());
                        }
                    }
                    else
                    {
                        return tradeTimeInfo;
                    }

                    // This clears the FindAll result, a separate list, not singleTradeTimeinfo.
                    lstTradeTimeInfo.Clear();
                    if (tradeTimeInfo != null && tradeTimeInfo.Count > 0)
                    {
                        // The first row's summerType decides the mode. Without a DST entry for the
                        // year, summerType stays DST_NONE, and the filter below keeps only rows
                        // marked that way.
                        if (tradeTimeInfo[0].summerType == int.Parse(MarketConst.DST_NONE))
                        {
                            summerType = MarketConst.DST_NONE;
                        }
                        else if (tradeTimeInfo[0].summerType == int.Parse(MarketConst.DST_SUMMER)
                            || tradeTimeInfo[0].summerType == int.Parse(MarketConst.DST_WINTER))
                        {
                            if (dTp != null)
                            {
                                // summerFrom and winterFrom are placed after the year and '-' to
                                // form a date, with the first session's open as the time; the
                                // winter switch point is one hour later.
                                DateTime summerDt = DateTime.Parse(dTp.year + "-" + dTp.summerFrom
                                + " " + tradeTimeInfo[0].open.Substring(0, 2) + ":" + tradeTimeInfo[0].open.Substring(2, 2));
                                DateTime winterDt = DateTime.Parse(dTp.year + "-" + dTp.winterFrom
                                    + " " + tradeTimeInfo[0].open.Substring(0, 2) + ":" + tradeTimeInfo[0].open.Substring(2, 2)).AddHours(1);

                                // When the winter switch falls before the summer switch in the
                                // year, dates from winter start up to summer start count as
                                // winter; otherwise, dates from summer start up to winter start
                                // count as summer.
                                if (winterDt.CompareTo(summerDt) < 0)
                                {
                                    if (marketTime.Date.CompareTo(winterDt.Date) >= 0 && marketTime.Date.CompareTo(summerDt.Date) < 0)
                                    {
                                        summerType = MarketConst.DST_WINTER;
                                    }
                                    else
                                    {
                                        summerType = MarketConst.DST_SUMMER;
                                    }
                                }
                                else
                                {
                                    if (marketTime.Date.CompareTo(summerDt.Date) >= 0 && marketTime.Date.CompareTo(winterDt.Date) < 0)
                                    {
                                        summerType = MarketConst.DST_SUMMER;
                                    }
                                    else
                                    {
                                        summerType = MarketConst.DST_WINTER;
                                    }
                                }
                            }
                        }
                        // Only rows of the chosen season stay, and they then get their cross-day
                        // hours.
                        tradeTimeInfo = tradeTimeInfo.FindAll(a => a.summerType == int.Parse(summerType));
                        calcTradeSessionForCrossDay(tradeTimeInfo);
                    }
                }
            }
            return tradeTimeInfo;
        }

        /// <summary>
        /// Rewrites session times in place so that later sessions in the day carry hours of 24 or
        /// more, which keeps the string comparisons in calCommodityTradeTime in time order.
        /// </summary>
        private void calcTradeSessionForCrossDay(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            for (int i = 0; i < lstTradeTimeInfo.Count; i++)
            {
                CommodityTradeTimeInfo record = lstTradeTimeInfo[i];
                // An explicit crossday count adds 24 hours per day to the unadjusted close; for
                // example, "0230" with crossday 1 becomes "2630".
                if (record.crossday > 0)
                {
                    string hour = record.closeUncalc.Substring(0, 2);
                    string minute = record.closeUncalc.Substring(2, 2);
                    hour = (record.crossday * 24
                            + CommonFunction.StringToInt(hour))
                            .ToString().PadLeft(2, '0');
                    record.close = hour + minute;
                }
                else if (record.stage != "a")
                {
                    // Rows other than stage "a" are shifted by a day when the previous session
                    // closed past midnight or closes at or after this session's open. For example,
                    // a previous close of "2330" and this row "0000"-"0230" become "2400"-"2630".
                    if (i > 0)
                    {
                        if (lstTradeTimeInfo[i - 1]
                                .close
                                .Substring(0, 2)
                                .CompareTo("24") >= 0
                                || lstTradeTimeInfo[i - 1].close
                                        .CompareTo(lstTradeTimeInfo[i].open) >= 0)
                        {
                            string hour = record.closeUncalc
                                    .Substring(0, 2);
                            string minute = record.closeUncalc
                                    .Substring(2, 2);
                            hour = (24 + CommonFunction.StringToInt(hour))
                                    .ToString().PadLeft(2, '0');
                            record.close = hour + minute;

                            string open_hour = record.open.Substring(0,
                                    2);
                            string open_minute = record.open
                                    .Substring(2, 2);
                            open_hour = (24 + CommonFunction
                                    .StringToInt(open_hour))
                                    .ToString().PadLeft(2, '0');
                            record.open = open_hour + open_minute;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Groups every anyDays consecutive input bars into one bar; for example, with anyDays "3",
        /// seven daily bars give groups 1-3, 4-6 and 7. A group takes its open from its first bar
        /// and its time, close and holdVol from its last bar, with high and low as extremes. An
        /// anyDays of "0" throws on the modulo.
        /// </summary>
        public List<MarketDataForAly> calAnyDaysData(List<MarketDataForAly> lstUnCal)
        {
            List<MarketDataForAly> lstCal = new List<MarketDataForAly>();
            int daysFlag = 0;
            MarketDataForAly data = new MarketDataForAly();

            foreach (MarketDataForAly al in lstUnCal)
            {
                // A new group starts when the running count is a multiple of anyDays; the finished
                // group is stored closed (isCal true).
                if (daysFlag % int.Parse(anyDays) == 0)
                {
                    if (daysFlag > 0)
                    {
                        data.isCal = true;
                        lstCal.Add(data);
                    }

                    data = new MarketDataForAly();

                    // The first bar of a group is cloned, so the later updates do not change the
                    // input list.
                    data = (MarketDataForAly)al.Clone();
                    data.isCal = false;
                }
                else
                {
                    data.marketTime = al.marketTime;

                    if (data.high < al.high)
                    {//赋予最大值给当前K线的铂顶
                        data.high = al.high;
                    }

                    if (data.low > al.low)
                    {//赋予最小值给当前K线的低点
                        data.low = al.low;
                    }

                    data.close = al.close;

                    // Market-origin bars add no volume, in line with how live day quotes are
                    // handled elsewhere.
                    if (!MarketConst.FILE_LOC_MARKET.Equals(al.location))
                    {
                        //累加成交量
                        data.tradeVol = data.tradeVol + al.tradeVol;
                    }

                    data.holdVol = al.holdVol;
                }
                daysFlag++;
            }

            // The last, possibly partial, group is added open unless its time is not later than
            // the last stored group.
            if (lstCal == null || lstCal.Count == 0 || data.marketTime.CompareTo(lstCal[lstCal.Count - 1].marketTime) > 0)
            {
                lstCal.Add(data);
            }

            return lstCal;
        }

        /// <summary>
        /// Applies one live quote to an any-days daily list: the quote's date (moved back a day for
        /// after-midnight times) is compared with the last bar, which is either updated or closed
        /// before a new bar is appended.
        /// </summary>
        public void calAnyDaysDataFromMarket(ref List<MarketDataForAly> lstUnCal, MarketInfo marketlInfo)
        {
            DateTime now = DateTime.Parse(marketlInfo.time);

            DateTime dayFrom = new DateTime(now.Year, now.Month, now.Day);
            DateTime dayTo = new DateTime(9999, 12, 31);

            CommodityTradeTimeInfo tradeTimeInfo = calCommodityTradeTime(now);

            // Without a matching session, dayFrom stays at midnight, so the shift below never
            // applies.
            if (tradeTimeInfo != null)
            {
                dayFrom = dayFrom.AddHours(int.Parse(tradeTimeInfo.open.Substring(0, 2)));
                dayFrom = dayFrom.AddMinutes(int.Parse(tradeTimeInfo.open.Substring(2, 2)));

                dayTo = new DateTime(now.Year, now.Month, now.Day);
                dayTo = dayTo.AddHours(int.Parse(tradeTimeInfo.close.Substring(0, 2)));
                dayTo = dayTo.AddMinutes(int.Parse(tradeTimeInfo.close.Substring(2, 2)));
            }

            // A time before the session's open HHmm is counted toward the previous date's trading
            // day.
            if (now.ToString("HHmm").CompareTo(dayFrom.ToString("HHmm")) < 0)
            {
                dayFrom = dayFrom.AddDays(-1);
                dayTo = dayTo.AddDays(-1);
                now = now.AddDays(-1);
            }

            MarketDataForAly calData = new MarketDataForAly();

            if (string.IsNullOrEmpty(marketlInfo.open))
            {
                calData.open = GlobalFunctions.PaseFloat(marketlInfo.currPrice);
            }
            else
            {
                calData.open = GlobalFunctions.PaseFloat(marketlInfo.open);
            }

            if (string.IsNullOrEmpty(marketlInfo.high))
            {
                calData.high = GlobalFunctions.PaseFloat(marketlInfo.currPrice);
            }
            else
            {
                calData.high = GlobalFunctions.PaseFloat(marketlInfo.high);
            }

            calData.close = GlobalFunctions.PaseFloat(marketlInfo.currPrice);

            if (string.IsNullOrEmpty(marketlInfo.low))
            {
                calData.low = GlobalFunctions.PaseFloat(marketlInfo.currPrice);
            }
            else
            {
                calData.low = GlobalFunctions.PaseFloat(marketlInfo.low);
            }

            // The new bar starts with zero volume, and updates below never add volume.
            calData.tradeVol = 0;

            calData.marketTime = now.Date;

            calData.holdVol = GlobalFunctions.PaseFloat(marketlInfo.holdNum);

            calData.location = MarketConst.FILE_LOC_MARKET;

            if (lstUnCal != null && lstUnCal.Count > 0)
            {
                // The last bar is updated when it is still open or has the same date; only time,
                // high, low, close and holdVol change, and the open is kept.
                if (!lstUnCal[lstUnCal.Count - 1].isCal || lstUnCal[lstUnCal.Count - 1].marketTime.ToString("yyyyMMdd").Equals(now.ToString("yyyyMMdd")))
                {
                    lstUnCal[lstUnCal.Count - 1].marketTime = now.Date;
                    if (lstUnCal[lstUnCal.Count - 1].high < calData.high)
                    {
                        lstUnCal[lstUnCal.Count - 1].high = calData.high;
                    }
                    if (lstUnCal[lstUnCal.Count - 1].low > calData.low)
                    {
                        lstUnCal[lstUnCal.Count - 1].low = calData.low;
                    }
                    lstUnCal[lstUnCal.Count - 1].close = calData.close;
                    lstUnCal[lstUnCal.Count - 1].holdVol = calData.holdVol;
                }
                else
                {
                    // Otherwise the previous bar is closed and the quote starts a new daily bar.
                    lstUnCal[lstUnCal.Count - 1].isCal = true;
                    lstUnCal.Add(calData);
                }
            }
            else
            {
                lstUnCal.Add(calData);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the interval table so that changed anySeconds or anyMinutes values are used by
        /// later aggregation.
        /// </summary>
        public void createInterVals()
        {
            interVals = createInterVal();
        }

        /// <summary>
        /// Treats two items as equal when their marketTime is equal; the hash uses the same field,
        /// so Union keeps one item per time.
        /// </summary>
        private class MarketComparer : IEqualityComparer<MarketDataForAly>
        {
            public bool Equals(MarketDataForAly x, MarketDataForAly y)
            {
                if (x.marketTime.CompareTo(y.marketTime) == 0)
                {
                    return true;
                }
                return false;
            }

            public int GetHashCode(MarketDataForAly data)
            {
                return data.marketTime.GetHashCode();
            }
        }

        /// <summary>
        /// Absolute open and close times of one session on a given trading day, built in
        /// calCellingDatTime for AddRestTimeToDayFrom.
        /// </summary>
        private class TradeTime
        {
            public DateTime from { get; set; }
            public DateTime to { get; set; }
        }
    }
}
