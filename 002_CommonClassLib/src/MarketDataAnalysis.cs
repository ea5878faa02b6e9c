/*
 * Turns market quotes into candlestick bars and stores them per contract in local files. The
 * constructor reads folder names, compression and retention settings, and custom period lengths
 * from INI files, then builds the interval table. Callers must load the trading-session list
 * (setSingeTradeTime) and the daylight-saving list (setSingeDstInfo) before computing bars,
 * because calCellingDatTime returns DateTime.MinValue when no session matches, and such records
 * are dropped. Live quotes (getDataFromMarket), server message records (getDataFromMessage) and
 * file rows (getDataFromFile with isCal) all go through calKlineData. It maps each record's time
 * to the closing time of its bar, then either folds the record into the last bar or appends a new
 * one. mergeMarketData joins series by timestamp, and saveMarketDataToFile writes them back as
 * comma-separated rows, compressed or plain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace CommonClassLib
{
    /// <summary>
    /// Holds one set of configuration plus the session and daylight-saving rows for the contract
    /// last selected through the set methods. A caller working on several contracts has to call
    /// those setters again before each contract's bars are computed, since every calculation reads
    /// these shared fields.
    /// </summary>
    public class MarketDataAnalysis
    {
        /// <summary>
        /// 配置文件
        /// </summary>
        private static string CONFIG_FILE = "\\config\\SetInfo.ini";
        /// <summary>
        /// Key names looked up in the Data section, also appended by createDataPath as the
        /// file-name suffix, so a stored file's extension shows which base series it holds.
        /// </summary>
        private static string CONFIG_MIN01 = "M01";
        private static string CONFIG_MIN05 = "M05";
        private static string CONFIG_MIN60 = "M60";
        private static string CONFIG_DAY = "DAY";
        private static string CONFIG_TICK = "TICK";
        /// <summary>
        /// 数据保留
        /// </summary>
        //分钟的保留根数
        string configFileMin01;
        /// <summary>
        /// Folder fragments read from the Data section. createDataPath and createDataFolder append
        /// them straight to the current directory, so each value must include its own separators.
        /// </summary>
        string configFileMin05;
        string configFileMin60;
        //日K的保留根数
        string configFileDay;
        string configFileTick;
        //tick保留小时数
        string configFileTickReload;
        /// <summary>
        /// Retention settings kept as text and parsed with int.Parse in needCompress; when a value
        /// is empty, needCompress falls back to 5 days, 5 hours or 2 hours.
        /// </summary>
        string configFileMinuteReload;
        //日K就留根数
        string configFileDayReload;
        /// <summary>
        /// 自定义周期
        /// </summary>
        public string anySeconds = "20";
        /// <summary>
        /// These defaults hold only until the constructor replaces them with INI values, which may
        /// be empty after Trim. anySeconds and anyMinutes become period lengths in createInterVal;
        /// anyMinutes also picks the base series in getBaseDataType; anyDays is parsed with
        /// int.Parse in calAnyDaysData.
        /// </summary>
        public string anyMinutes = "20";
        public string anyDays = "3";

        /// <summary>
        /// 周期间隔
        /// </summary>
        private List<string[]> interVals;
        /// <summary>
        /// Created empty so getSingleTradeTimeInfoBySW can read it before any setSingeDstInfo call;
        /// setSingeDstInfo clears and refills this same list rather than replacing it.
        /// </summary>
        private List<DstInfo> singleDstinfo = new List<DstInfo>();
        /// <summary>
        /// Stays null until a setSingeTradeTime overload runs. While it is null or empty,
        /// getSingleTradeTimeInfoBySW returns null, calCommodityTradeTime returns null, and every
        /// bar calculation yields DateTime.MinValue.
        /// </summary>
        private List<CommodityTradeTimeInfo> singleTradeTimeinfo;
        //是否压缩数据，1：压缩，0：不压缩
        private string useCompress = "1";
        /// <summary>
        /// 初始化
        /// </summary>
        public MarketDataAnalysis()
        {
            // Program-folder settings (folders, compression, reload periods) come from the INI
            // under the current directory. The custom period lengths come from the per-user copy.
            string CONFIG_APPID = "Data";
            string myIni = CommonFunction.getCurrentDir() + CONFIG_FILE;
            // SpecialFolderOption.Create makes sure the base application-data folder exists; the
            // INI file under it may still be missing.
            string myMarketHisIni = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) + @"\ZDMarket" + CONFIG_FILE;
            configFileMin01 = CommonFunction.IniReadValue(CONFIG_APPID, CONFIG_MIN01, myIni).Trim();
            configFileMin05 = CommonFunction.IniReadValue(CONFIG_APPID, CONFIG_MIN05, myIni).Trim();
            configFileMin60 = CommonFunction.IniReadValue(CONFIG_APPID, CONFIG_MIN60, myIni).Trim();
            configFileDay = CommonFunction.IniReadValue(CONFIG_APPID, CONFIG_DAY, myIni).Trim();
            configFileTick = CommonFunction.IniReadValue(CONFIG_APPID, CONFIG_TICK, myIni).Trim();


            //自定义保存配置
            anySeconds = CommonFunction.IniReadValue("SELF_OPTION", "ANY_SECONDS", myMarketHisIni).Trim();
            anyMinutes = CommonFunction.IniReadValue("SELF_OPTION", "ANY_MINUTES", myMarketHisIni).Trim();
            anyDays = CommonFunction.IniReadValue("SELF_OPTION", "ANY_DAYS", myMarketHisIni).Trim();
            // Both reading and saving compare this value with "1" exactly, and any other value,
            // including empty, means plain text. A file written under one setting is read wrongly
            // under the other.
            useCompress = CommonFunction.IniReadValue("OPTION", "COMPRESS", myIni).Trim();

            //保存数据
            configFileDayReload = CommonFunction.IniReadValue("OPTION", "DAY_RELOAD", myIni).Trim();
            configFileMinuteReload = CommonFunction.IniReadValue("OPTION", "MINUTES_RELOAD", myIni).Trim();
            configFileTickReload = CommonFunction.IniReadValue("OPTION", "TICK_RELOAD", myIni).Trim();

            // Built after the custom lengths are loaded so the ANY_SECONDS and ANY_MINUTES rows
            // use the INI values. Later changes to those fields only take effect after
            // createInterVals.
            interVals = createInterVal();
        }

      

        /// <summary>
        /// 本地文件中读取数据
        /// </summary>
        /// <param name="dataFile"></param>
        /// <returns></returns>
        public string[] readDataFileFast(string dataFile)
        {
            // Returns null when the file cannot be opened, decoded or decompressed, because the
            // catch block discards every exception. getDataFromFile skips null, and the saving
            // overload returns without writing.
            string[] lst = null;
            try
            {

                using (System.IO.Stream FSr = new System.IO.FileStream(dataFile, System.IO.FileMode.Open))
                {
                    using (StreamReader SR = new System.IO.StreamReader(FSr, Encoding.GetEncoding("utf-8")))
                    {
                        var stringContent = "";
                        // In compressed mode the raw FileStream is handed to the zipper and the
                        // StreamReader is not read. In plain mode only the reader is used, so the
                        // two paths never share stream position.
                        if ("1".Equals(useCompress))
                        {
                            using (MemoryStream outStream = new MemoryStream())
                            {
                                DataZipperFactory.getDataZipper().decompress(FSr, outStream);
                                // GetBuffer can return a buffer longer than the data written, so
                                // the decoded length is limited to outStream.Length.
                                stringContent = Encoding.UTF8.GetString(outStream.GetBuffer(), 0, (int)outStream.Length);
                            }
                        }
                        else
                        {
                            stringContent = SR.ReadToEnd();
                        }
                        // Rows are split on '\n' only, and empty entries are dropped, so a
                        // trailing newline adds no empty row. Rows written with
                        // Environment.NewLine on Windows keep a trailing '\r' on their last field,
                        // which is passed to getFloat as-is.
                        lst = stringContent.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
            }
            catch
            {

            }
            return lst;
        }


        /// <summary>
        /// 查询本地最后一笔数据时间
        /// </summary>
        /// <param name="fileContent"></param>
        /// <returns></returns>
        public DateTime findLastTime(string[] fileContent)
        {
            // Reads the first comma field of the last row. For a last row "2014-07-04
            // 14:02:00,403.2,..." it returns 14:02:00 on that date. An empty array or an
            // unparseable time throws.
            return DateTime.Parse(fileContent[fileContent.Length - 1].Split(new char[] { ',' })[0]);
        }

        /// <summary>
        /// 整理被加工的数据
        /// </summary>
        /// <param name="lstMarketData"></param>
        /// <param name="marketDataForAly"></param>
        /// <param name="type"></param>
        public void getDataFromMarketAly(ref List<MarketDataForAly> lstMarketData, MarketDataForAly marketDataForAly, string type)
        {
            // Tick records are appended unchanged. Every other type goes to calKlineData, which
            // finds the interval from the record's own type field, so that field must be set
            // before this call.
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
        /// 读取本地保留的数据
        /// </summary>
        /// <param name="lstFile"></param>
        /// <param name="type"></param>
        /// <param name="ExchangeNo"></param>
        /// <param name="ContractNo"></param>
        public void getDataFromFile(ref List<MarketDataForAly> lstFile, string type, string ExchangeNo, string ContractNo, bool isCal)
        {
            // The path comes from the base series, so a 15-minute request reads the 5-minute file.
            // When the file is missing, lstFile is left untouched, even if it is null.
            string dataFile = createDataPath(type, ExchangeNo, ContractNo);
            if (!File.Exists(dataFile))
            {
                return;
            }
            if (lstFile == null)
            {
                lstFile = new List<MarketDataForAly>();
            }
            // A null result from a failed read falls through the check below, so lstFile stays an
            // empty new list, or keeps whatever it already held.
            string[] fileContent = readDataFileFast(dataFile);
            if (fileContent != null && fileContent.Length > 0)
            {
                //读取文件内容到list
                string[] strDatasTemp;
                foreach (string strOneLine in fileContent)
                {
                    strDatasTemp = strOneLine.Split(new char[] { ',' });
                    MarketDataForAly dataFileTemp = new MarketDataForAly();
                    DateTime marketTime = DateTime.Parse(strDatasTemp[0]);
                    dataFileTemp.type = type;
                    // The timestamp must be parseable by DateTime.Parse and each row needs at
                    // least seven comma fields; otherwise an exception leaves this method partway
                    // through the file.
                    dataFileTemp.marketTime = DateTime.Parse(strDatasTemp[0]);
                    dataFileTemp.open = CommonFunction.getFloat(strDatasTemp[1]);
                    dataFileTemp.close = CommonFunction.getFloat(strDatasTemp[2]);
                    dataFileTemp.high = CommonFunction.getFloat(strDatasTemp[3]);
                    dataFileTemp.low = CommonFunction.getFloat(strDatasTemp[4]);
                    dataFileTemp.tradeVol = CommonFunction.getFloat(strDatasTemp[5]);
                    dataFileTemp.holdVol = CommonFunction.getFloat(strDatasTemp[6]);
                    // Marking rows as file data matters in calKlineData, where file rows always
                    // add their volume into the bar. Live market rows for day-like types replace
                    // or ignore volume instead.
                    dataFileTemp.location = MarketConst.FILE_LOC_FILE;
                    dataFileTemp.isCal = false;
                    //数据非法偶尔出现0，出现时过滤该数据
                    if (dataFileTemp.open <= 0 || dataFileTemp.close <= 0 || dataFileTemp.high <= 0 || dataFileTemp.low <= 0
                        || dataFileTemp.tradeVol <= 0)
                    {
                        // A row is skipped when open, close, high, low or trade volume is zero or
                        // negative. Open interest is not checked, so a zero holdVol row is still
                        // used.
                        continue;
                    }
                    // With isCal the rows are folded into bars of the requested type. Without it,
                    // each row is added as stored, one list entry per file row.
                    if (isCal)
                    {
                        getDataFromMarketAly(ref lstFile, dataFileTemp, type);
                    }
                    else
                    {
                        lstFile.Add(dataFileTemp);
                    }
                }
                if (lstFile != null && lstFile.Count > 0)
                {
                    //删除最后一笔
                    if (!MarketConst.TICK.Equals(type))
                    {
                        // When rows were folded into bars, the last element is the only bar
                        // calKlineData left open (isCal false). Removing it leaves the last bar
                        // from the file to be built again from later data.
                        lstFile.RemoveAt(lstFile.Count - 1);
                    }
                    else
                    {
                        //所有tick数据的毫秒数都是0，为了保证数据准确性，根据最后一笔tick的时间点，删除本地数据同一分钟内的tick
                        DateTime endTime = lstFile[lstFile.Count - 1].marketTime;
                        // For ticks, rows are removed from the end while their time equals the
                        // last tick's exact time. Example: 10:00:05, 10:00:07, 10:00:07 loses both
                        // 10:00:07 rows and keeps 10:00:05.
                        for (int i = lstFile.Count - 1; i >= 0; i--)
                        {
                            if (endTime.CompareTo(lstFile[i].marketTime) != 0)
                            {
                                break;
                            }
                            lstFile.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a requested period to the stored series it is built from: 3-minute from 1-minute;
        /// 15 and 30 minutes from 5-minute; week, month, year and custom days from daily; 30-second
        /// and custom seconds from ticks. Any other type returns null.
        /// </summary>
        public string getBaseDataType(string type)
        {
            string baseType = null;
            if (MarketConst.MIN01.Equals(type))
            {
                baseType = MarketConst.MIN01;
            }
            else if (MarketConst.MIN03.Equals(type))
            {
                baseType = MarketConst.MIN01;
            }
            else if (MarketConst.MIN05.Equals(type))
            {
                baseType = MarketConst.MIN05;
            }
            else if (MarketConst.MIN15.Equals(type))
            {
                baseType = MarketConst.MIN05;
            }
            else if (MarketConst.MIN30.Equals(type))
            {
                baseType = MarketConst.MIN05;
            }
            else if (MarketConst.MIN60.Equals(type))
            {
                baseType = MarketConst.MIN60;
            }
            else if (MarketConst.DAY.Equals(type))
            {
                baseType = MarketConst.DAY;
            }
            else if (MarketConst.WEEK.Equals(type))
            {
                baseType = MarketConst.DAY;
            }
            else if (MarketConst.MONTH.Equals(type))
            {
                baseType = MarketConst.DAY;
            }
            else if (MarketConst.YEAR.Equals(type))
            {
                baseType = MarketConst.DAY;
            }
            else if (MarketConst.TICK.Equals(type))
            {
                baseType = MarketConst.TICK;
            }
            if (MarketConst.SEC30.Equals(type))
            {
                baseType = MarketConst.TICK;
            }
            if (MarketConst.ANY_SECONDS.Equals(type))
            {
                baseType = MarketConst.TICK;
            }
            if (MarketConst.ANY_MINUTES.Equals(type))
            {
                // The custom-minute series is chosen by its length. For example, anyMinutes "3"
                // uses MIN01, "20" uses MIN05 and "90" uses MIN60.
                if (CommonFunction.getFloat(anyMinutes) >= 5 && CommonFunction.getFloat(anyMinutes) < 60)
                {
                    baseType = MarketConst.MIN05;
                }
                else if (CommonFunction.getFloat(anyMinutes) >= 60)
                {
                    baseType = MarketConst.MIN60;
                }
                else if (CommonFunction.getFloat(anyMinutes) < 5)
                {
                    baseType = MarketConst.MIN01;
                }
            }
            if (MarketConst.ANY_DAYS.Equals(type))
            {
                baseType = MarketConst.DAY;
            }
            return baseType;
        }

        /// <summary>
        ///把周期转换为数据汇数据集类型
        /// </summary>
        /// <param name="ktype"></param>
        /// <returns></returns>
        public string changeKtype(string ktype)
        {
            // Returns the short series code for the request's base series, for example MIN15 gives
            // "M5" and WEEK gives "D1". Types with no base series return null.
            string baseType = getBaseDataType(ktype);
            string type = null;
            //类型
            if (MarketConst.MIN01.Equals(baseType))
            {
                type = "M1";
            }
            else if (MarketConst.MIN05.Equals(baseType))
            {
                type = "M5";
            }
            else if (MarketConst.MIN60.Equals(baseType))
            {
                type = "H1";
            }
            else if (MarketConst.DAY.Equals(baseType))
            {
                type = "D1";
            }
            else if (MarketConst.TICK.Equals(baseType))
            {
                type = "T";
            }
            return type;
        }

        /// <summary>
        /// 计算各种周期图表
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="dataTemp"></param>
        private void calKlineData(ref List<MarketDataForAly> lstData, MarketDataForAly dataTemp)
        {
            // Works on a clone so the caller's record keeps its original time after marketTime is
            // replaced by the bar's closing time below. The clone, not the caller's object, is
            // what gets stored in the list.
            MarketDataForAly data = new MarketDataForAly();
            data = (MarketDataForAly)dataTemp.Clone();
            if (lstData == null)
            {
                lstData = new List<MarketDataForAly>();
            }
            // Only the first interval row whose first element equals the record's type is used,
            // and the loop stops after it. A record whose type matches no row adds nothing.
            foreach (string[] kDataTypeTemp in interVals)
            {
                //只计算给定的数据类型
                if (data.type.Equals(kDataTypeTemp[0]))
                {
                    //计算数据时间
                    DateTime unCalTimeTemp = data.marketTime;
                    //日线以上不考虑夏令时使用然充时间
                    DateTime realTime = calCellingDatTime(unCalTimeTemp, data.location, kDataTypeTemp);
                    // A time outside every known session, or with no session list loaded, returns
                    // without adding anything, so such records are dropped silently.
                    if (realTime.CompareTo(DateTime.MinValue) == 0)
                    {
                        return;

                    }
                    data.marketTime = realTime;
                    // The first record starts a bar left open (isCal false) so later records can
                    // fold into it.
                    if (lstData.Count == 0)
                    {
                        data.isCal = false;
                        lstData.Add(data);
                    }
                    else
                    {
                        DateTime maxTime = lstData[lstData.Count - 1].marketTime;
                        // A list whose last bar is already marked closed accepts no more records
                        // here; the record is dropped.
                        if (lstData[lstData.Count - 1].isCal)
                        {
                            break;
                        }
                        // Same bar: high and low widen, and close and open interest take the
                        // newest values. Open keeps the first record's value. Example: 1-minute
                        // file rows with volumes 5 and 3 in one 3-minute bar give a volume of 8.
                        if (realTime == maxTime)
                        {
                            if (lstData[lstData.Count - 1].high < data.high)
                            {
                                lstData[lstData.Count - 1].high = data.high;
                            }
                            if (lstData[lstData.Count - 1].low > data.low)
                            {
                                lstData[lstData.Count - 1].low = data.low;
                            }
                            lstData[lstData.Count - 1].close = data.close;
                            // Live market records for DAY carry the day's cumulative volume, so it
                            // replaces the bar's volume. Other day-like types keep their volume
                            // unchanged. Intraday market records and all file or message records
                            // add their volume.
                            if (MarketConst.FILE_LOC_MARKET.Equals(data.location))
                            {
                                if (MarketConst.DAY.Equals(data.type)
                                    || MarketConst.ANY_DAYS.Equals(data.type) || MarketConst.WEEK.Equals(data.type)
                                    || MarketConst.MONTH.Equals(data.type) || MarketConst.YEAR.Equals(data.type))
                                {
                                    if (MarketConst.DAY.Equals(data.type))
                                    {
                                        lstData[lstData.Count - 1].tradeVol = data.tradeVol;
                                    }
                                }
                                else
                                {
                                    lstData[lstData.Count - 1].tradeVol = lstData[lstData.Count - 1].tradeVol + data.tradeVol;
                                }
                            }
                            else
                            {
                                lstData[lstData.Count - 1].tradeVol = lstData[lstData.Count - 1].tradeVol + data.tradeVol;
                            }
                            lstData[lstData.Count - 1].holdVol = data.holdVol;
                        }
                        else if (realTime > maxTime)
                        {
                            // A newer bar time closes the previous bar before the record starts a
                            // new one. Records whose bar time is earlier than the last bar match
                            // neither branch and are discarded.
                            lstData[lstData.Count - 1].isCal = true;
                            lstData.Add(data);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 创建价格周期
        /// </summary>
        /// <returns></returns>
        private List<string[]> createInterVal()
        {
            // Each row is {type, unit, length as text}. calCellingDatTime parses the length with
            // double.Parse, so custom lengths must hold plain numbers, and calKlineData matches on
            // the first element.
            List<string[]> intervals = new List<string[]>();
            string[] arrTemp = null;
            arrTemp = new string[3];
            arrTemp[0] = MarketConst.SEC30;
            arrTemp[1] = MarketConst.INETERVAL_SECOND;
            arrTemp[2] = "30";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN01;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN03;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "3";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN05;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "5";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN15;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "15";
            intervals.Add(arrTemp);


            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN30;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "30";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MIN60;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = "60";
            intervals.Add(arrTemp);


            arrTemp = new string[3];
            arrTemp[0] = MarketConst.DAY;
            arrTemp[1] = MarketConst.INETERVAL_DAY;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.WEEK;
            arrTemp[1] = MarketConst.INETERVAL_WEEK;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.MONTH;
            arrTemp[1] = MarketConst.INETERVAL_MONTH;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);

            arrTemp = new string[3];
            arrTemp[0] = MarketConst.YEAR;
            arrTemp[1] = MarketConst.INETERVAL_YEAR;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);


            //自定义项目
            arrTemp = new string[3];
            // The custom-seconds length comes from anySeconds as it was when this table was built.
            arrTemp[0] = MarketConst.ANY_SECONDS;
            arrTemp[1] = MarketConst.INETERVAL_SECOND;
            arrTemp[2] = anySeconds;
            intervals.Add(arrTemp);

            //自定义项目
            arrTemp = new string[3];
            // The custom-minutes length comes from anyMinutes. getBaseDataType picks the stored
            // series for the same value, so both must be kept in step.
            arrTemp[0] = MarketConst.ANY_MINUTES;
            arrTemp[1] = MarketConst.INETERVAL_MINUTE;
            arrTemp[2] = anyMinutes;
            intervals.Add(arrTemp);

            //自定义项目 
            arrTemp = new string[3];
            // Custom days are built here as one-day bars. Grouping them into anyDays-long bars is
            // done later by calAnyDaysData.
            arrTemp[0] = MarketConst.ANY_DAYS;
            arrTemp[1] = MarketConst.INETERVAL_DAY;
            arrTemp[2] = "1";
            intervals.Add(arrTemp);

            return intervals;
        }

        /// <summary>
        /// 计算数据所属时间点
        /// </summary>
        /// <param name="unCalTimeTemp"></param>
        /// <param name="location"></param>
        /// <param name="kDataType"></param>
        /// <returns></returns>
        private DateTime calCellingDatTime(DateTime unCalTimeTemp, string location, string[] kDataType)
        {
            // Returns the closing time of the bar that contains the given time. Intraday bars are
            // counted from the day's first session open, and breaks between sessions are skipped.
            // Day, week, month and year bars end on a calendar date.
            double calInt = 0;
            DateTime calTime = new DateTime();
            DateTime unCalTime = unCalTimeTemp;
            DateTime fromTime = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            DateTime toTime = new DateTime(9999, 12, 31);
            DateTime dayFromTime = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            DateTime dayTotTime = new DateTime(9999, 12, 31);
            // Two lookups: the session containing this time, and the ordered session list valid
            // for this date (with daylight-saving and cross-day adjustments already applied).
            CommodityTradeTimeInfo tradeTimeInfo = calCommodityTradeTime(unCalTime);//当前时间对应的交易时间
            List<TradeTime> dicTradeTimeInfo = new List<TradeTime>();
            List<CommodityTradeTimeInfo> tradeTime = getSingleTradeTimeInfoBySW(unCalTime);//根据当前时间所属交易时间切换时间点，获取适合当前时间的交易时间
            // No session list for this time returns DateTime.MinValue, which calKlineData treats
            // as "drop the record".
            if (tradeTime == null || tradeTime != null && tradeTime.Count == 0)
            {
                return DateTime.MinValue;
            }
            // The first and last sessions give the trading-day bounds used for counting bars and
            // for capping the result.
            CommodityTradeTimeInfo openTimeInfo = tradeTime[0];//适合当前时间的交易开始时间
            CommodityTradeTimeInfo closeTimeInfo = tradeTime[tradeTime.Count - 1];//适合当前时间的交易结束时间
            CommodityTradeTimeInfo tradeTimeInfoNext = null;
            if (tradeTimeInfo != null)
            {
                // Finds the next session by comparing four-digit "HHmm" open strings. These order
                // correctly because both sides have the same fixed width.
                tradeTimeInfoNext = tradeTime.FirstOrDefault(q=>q.open.CompareTo(tradeTimeInfo.open)>0);

                // Session hours can exceed 23 after calcTradeSessionForCrossDay. AddHours then
                // rolls into the next day, so a close of "2630" on 2014-07-04 gives 02:30 on
                // 07-05.
                fromTime = fromTime.AddHours(int.Parse(tradeTimeInfo.open.Substring(0, 2)));
                fromTime = fromTime.AddMinutes(int.Parse(tradeTimeInfo.open.Substring(2, 2)));
                toTime = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
                toTime = toTime.AddHours(int.Parse(tradeTimeInfo.close.Substring(0, 2)));
                toTime = toTime.AddMinutes(int.Parse(tradeTimeInfo.close.Substring(2, 2)));
            }
            else
            {
                // A time that falls in no session, such as a break, also returns
                // DateTime.MinValue.
                return DateTime.MinValue;
            }
            dayFromTime = dayFromTime.AddHours(int.Parse(openTimeInfo.open.Substring(0, 2)));
            dayFromTime = dayFromTime.AddMinutes(int.Parse(openTimeInfo.open.Substring(2, 2)));
            dayTotTime = new DateTime(unCalTime.Year, unCalTime.Month, unCalTime.Day);
            dayTotTime = dayTotTime.AddHours(int.Parse(closeTimeInfo.close.Substring(0, 2)));
            dayTotTime = dayTotTime.AddMinutes(int.Parse(closeTimeInfo.close.Substring(2, 2)));
            //跨天调整时间
            if (unCalTime.ToString("HHmm").CompareTo(dayFromTime.ToString("HHmm")) < 0)
            {
                // A clock time earlier than the day's first open (for example 01:30 when the first
                // open is "2100") belongs to a trading day that began the previous calendar day,
                // so all four bounds move back one day.
                fromTime = fromTime.AddDays(-1);
                dayFromTime = dayFromTime.AddDays(-1);
                toTime = toTime.AddDays(-1);
                dayTotTime = dayTotTime.AddDays(-1);

                if (MarketConst.ANY_DAYS.Equals(kDataType[1])
                    || MarketConst.INETERVAL_MONTH.Equals(kDataType[1])
                    || MarketConst.INETERVAL_DAY.Equals(kDataType[1])
                    || MarketConst.INETERVAL_MONTH.Equals(kDataType[1])
                    || MarketConst.INETERVAL_YEAR.Equals(kDataType[1]))
                {
                    //未行情数据与历史数据时间变化不一致，历史数据按实际计算，行情没秒，时间变化，非行情数据未减1天调整
                    if (MarketConst.FILE_LOC_MARKET.Equals(location))
                    {
                        // For live market records with the listed day, month or year units, the
                        // record's time also moves back a day so the bar takes the trading day's
                        // date. File and message records keep their time.
                        unCalTime = unCalTime.AddDays(-1);
                    }
                }
            }
            // Turns every session into absolute from/to times on the trading day's start date.
            // AddRestTimeToDayFrom uses them to push bar ends across breaks.
            foreach (CommodityTradeTimeInfo tradeTimeTemp in tradeTime)
            {
                DateTime dayFromTimeTemp = new DateTime(dayFromTime.Year, dayFromTime.Month, dayFromTime.Day);
                DateTime dayToTimeTemp = new DateTime(dayFromTime.Year, dayFromTime.Month, dayFromTime.Day);
                dayFromTimeTemp = dayFromTimeTemp.AddHours(int.Parse(tradeTimeTemp.open.Substring(0, 2)));
                dayFromTimeTemp = dayFromTimeTemp.AddMinutes(int.Parse(tradeTimeTemp.open.Substring(2, 2)));

                dayToTimeTemp = dayToTimeTemp.AddHours(int.Parse(tradeTimeTemp.close.Substring(0, 2)));
                dayToTimeTemp = dayToTimeTemp.AddMinutes(int.Parse(tradeTimeTemp.close.Substring(2, 2)));
                TradeTime tt = new TradeTime();
                tt.from = dayFromTimeTemp;
                tt.to = dayToTimeTemp;
                dicTradeTimeInfo.Add(tt);
            }
            // A record exactly at its session open moves one second forward so the ceiling places
            // it in the first bar. With a 09:00 open and 1-minute bars, 09:00:00 gives 09:01
            // instead of 09:00.
            if (unCalTime.CompareTo(fromTime) == 0)
            {
                //如果数据刚好为开始时间要向前偏移一秒
                unCalTime = unCalTime.AddSeconds(1);
            }
            // Seconds: elapsed seconds since the day's open are rounded up to a whole number of
            // periods. Example: open 09:00, 30-second bars, time 09:00:45, so 45 s gives ceil(1.5)
            // = 2 and 60 s, which is 09:01:00.
            if (MarketConst.INETERVAL_SECOND.Equals(kDataType[1]) || MarketConst.ANY_SECONDS.Equals(kDataType[1]))
            {
                //秒为单位
                calInt = unCalTime.Subtract(dayFromTime).TotalSeconds;
                calInt = Math.Ceiling(calInt / double.Parse(kDataType[2]));
                calInt = calInt * double.Parse(kDataType[2]);
                calTime = dayFromTime.AddSeconds(calInt);
                //判断是否超过收盘时间，如有向后偏移休息时间
                calTime = AddRestTimeToDayFrom(dicTradeTimeInfo, tradeTimeInfo, tradeTimeInfoNext, fromTime, toTime, dayFromTime, dayTotTime, calTime, unCalTime, kDataType[2], false);
                //计算当前tick过于靠近收盘时间，周期超过收盘时间
                if (calTime.CompareTo(dayTotTime) > 0)
                {
                    // A bar end past the day's close is capped at the close, so the last bar of
                    // the day ends at closing time.
                    calTime = dayTotTime;
                }
            }
            // Minutes: whole elapsed minutes are rounded up, then rounded up again to a multiple
            // of the length. Example: open 09:00, 5-minute bars, 09:07:30 gives 7.5 minutes, so 8,
            // then ceil(1.6) = 2 and 10, which is 09:10.
            if (MarketConst.INETERVAL_MINUTE.Equals(kDataType[1]) || MarketConst.ANY_MINUTES.Equals(kDataType[1]))
            {
                //分钟为单位
                calInt = Math.Ceiling(unCalTime.Subtract(dayFromTime).TotalMinutes);
                calInt = Math.Ceiling(calInt / double.Parse(kDataType[2]));
                calInt = calInt * double.Parse(kDataType[2]);
                calTime = dayFromTime.AddMinutes(calInt);
                //判断是否超过收盘时间，如有向后偏移休息时间
                calTime = AddRestTimeToDayFrom(dicTradeTimeInfo, tradeTimeInfo, tradeTimeInfoNext, fromTime, toTime, dayFromTime, dayTotTime, calTime, unCalTime, kDataType[2],true);
                //计算当前tick过于靠近收盘时间，周期超过收盘时间
                if (calTime.CompareTo(dayTotTime) > 0)
                {
                    // Same cap at the day's close as for seconds.
                    calTime = dayTotTime;
                }
            }
            // Days: the bar is dated by the record's date (already moved back for night sessions
            // of live records), plus length minus one days. With length "1", 2014-07-04 10:00
            // gives 2014-07-04.
            if (MarketConst.INETERVAL_DAY.Equals(kDataType[1]) || MarketConst.ANY_DAYS.Equals(kDataType[1]))
            {
                //日为单位-向后顺延到最后一个有内容的日
                calInt = double.Parse(kDataType[2]);
                //开盘时间的当天不算
                DateTime calFromTime = DateTime.Parse(unCalTime.ToString("yyyy-MM-dd"));
                calTime = calFromTime.AddDays(calInt - 1);
                if (openTimeInfo.isNextDay == "1")
                {
                    // When the first session is flagged isNextDay "1", the bar date moves forward
                    // one day.
                    calTime = calTime.AddDays(+1);
                }
            }
            if (MarketConst.INETERVAL_WEEK.Equals(kDataType[1]))
            {
                //周为单位
                calInt = double.Parse(kDataType[2]);
                // DayOfWeek counts Sunday as 0, so 5 minus it is the offset to Friday. Wednesday
                // (3) adds 2, Saturday (6) goes back 1 to the Friday just past, and Sunday adds 5.
                int dd = 5 - int.Parse(((int)unCalTime.DayOfWeek).ToString());
                calInt = 7 * (int.Parse(kDataType[2]) - 1) + dd;
                DateTime calFromTime = DateTime.Parse(unCalTime.ToString("yyyy-MM-dd"));
                calTime = calFromTime.AddDays(calInt);
            }
            if (MarketConst.INETERVAL_MONTH.Equals(kDataType[1]))
            {
                //月为单位
                calInt = double.Parse(kDataType[2]);
                // Months: the first of the month plus the length in months, minus one day, gives
                // the month's last day. Example: 2014-07-15 with length 1 gives 2014-07-31. The
                // length must be a whole number for int.Parse.
                DateTime calFromTime = DateTime.Parse(unCalTime.ToString("yyyy-MM-01"));
                calFromTime = calFromTime.AddMonths(int.Parse(calInt.ToString()));
                calTime = calFromTime.AddDays(-1);
            }
            if (MarketConst.INETERVAL_YEAR.Equals(kDataType[1]))
            {
                //年为单位
                calInt = double.Parse(kDataType[2]);
                // Years: the first of the year plus the length, minus one day, gives the year's
                // last day. For example, any date in 2014 gives 2014-12-31.
                DateTime calFromTime = DateTime.Parse(unCalTime.ToString("yyyy-01-01"));
                calFromTime = calFromTime.AddYears(int.Parse(calInt.ToString()));
                calTime = calFromTime.AddDays(-1);
            }
            return calTime;
        }


        /// <summary>
        /// 过滤掉非交易时间
        /// </summary>
        /// <param name="dicTradeTimeInfo"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="dayFrom"></param>
        /// <param name="dayTo"></param>
        /// <param name="calTime"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        private DateTime AddRestTimeToDayFrom(List<TradeTime> dicTradeTimeInfo, CommodityTradeTimeInfo tradeTimeInfo, CommodityTradeTimeInfo tradeTimeInfoNext,
            DateTime from, DateTime to, DateTime dayFrom, DateTime dayTo, DateTime calTime, DateTime unCalTime,string interval,bool isMinute)
        {
            // With fewer than two sessions the incoming calTime is returned as-is. Otherwise the
            // bar end is rebuilt by stepping from the day's open one period at a time until it
            // reaches or passes the record's time, adding each break's length once.
            if (dicTradeTimeInfo != null && dicTradeTimeInfo.Count > 1)
            {
                calTime = dayFrom;
                // The step is the length in seconds; minute lengths are multiplied by 60.
                double seconds = double.Parse(interval);
                if (isMinute)
                {
                    seconds *= 60;
                }
                // Remembers the session opens whose preceding break has already been added, so a
                // break is never added twice across steps.
                List<DateTime> lstdate = new List<DateTime>();
                while (calTime < unCalTime)
                {
                    calTime = calTime.AddSeconds(seconds);
                    // Sessions that have begun by this step. The last two entries give the latest
                    // break, from the earlier close to the later open.
                    List<TradeTime> lstOpens = dicTradeTimeInfo.FindAll(q => q.from.CompareTo(calTime) <= 0);
                    double nextSeconds = -1;

                    // The step falls outside every session. If a later session exists, the break
                    // before it is counted from now on, and the distance from the last close is
                    // used to decide how far to shift.
                    if (dicTradeTimeInfo.FirstOrDefault(p => p.from.CompareTo(calTime) <= 0 && p.to.CompareTo(calTime) >= 0) == null)
                    {
                        if (dicTradeTimeInfo.FirstOrDefault(q => q.from.CompareTo(calTime) > 0) != null)
                        {
                            DateTime nextOpen = dicTradeTimeInfo.FirstOrDefault(q => q.from.CompareTo(calTime) > 0).from;
                            lstOpens = dicTradeTimeInfo.FindAll(q => q.from.CompareTo(nextOpen) <= 0);
                        }
                        if (dicTradeTimeInfo.LastOrDefault(q => q.to.CompareTo(calTime) < 0) != null)
                        {
                            //此处交易时间不一定有，周一到周五交易日交易时间一致，交易到周六和开市一致，周日时间是周一凌晨，数据可能会出现数量不足的情况，单独处理一种周期
                            DateTime unTradeFrom = dicTradeTimeInfo.LastOrDefault(q => q.to.CompareTo(calTime) < 0).to;
                            // nextSeconds is zero when the previous step landed exactly on a
                            // close. It stays -1 when no session closed before this step.
                            nextSeconds = seconds - calTime.Subtract(unTradeFrom).TotalSeconds;

                        }
                    }
                    if (lstOpens != null && lstOpens.Count > 1)
                    {
                        double timeCount = 0;
                        DateTime timeTemp = DateTime.MinValue;

                        // The break is measured from the close of the second-to-last started
                        // session to the open of the last one.
                        DateTime calTimeOpen = lstOpens[lstOpens.Count - 2].to;
                        DateTime nextOpenTime = lstOpens[lstOpens.Count - 1].from;
                        //写死周末时间，因为周一开盘时间和周日一致，此处防止重
                        if (lstdate.FirstOrDefault(p => p.CompareTo(lstOpens[lstOpens.Count - 1].from) == 0) == DateTime.MinValue)
                        {
                            // Example: sessions 09:00-10:15 and 10:30-11:30. With 10-minute bars,
                            // the step 10:20 is in the break and nextSeconds is 300, so it moves
                            // 15 minutes to 10:35. With 5-minute bars, nextSeconds is 0, so it
                            // moves 15 minutes minus 5, to 10:30.
                            timeCount += nextOpenTime.Subtract(calTimeOpen).TotalMinutes;
                            lstdate.Add(lstOpens[lstOpens.Count - 1].from);
                        }
                        // Only the first step that reaches a new session shifts; later steps
                        // inside it find the open already recorded and add nothing.
                        if (timeCount != 0)
                        {
                            if(nextSeconds==0)
                            {
                                calTime = calTime.AddMinutes(timeCount).AddSeconds(-1 * seconds);
                            }
                            else 
                            {
                                calTime = calTime.AddMinutes(timeCount);
                            }
                        }

                    }
                }
            }
            return calTime;
        }

        /// <summary>
        /// 创建本地数据保存路径
        /// </summary>
        /// <param name="ExchangeNo"></param>
        /// <param name="ContractNo"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string createDataPath(string type, string ExchangeNo, string ContractNo)
        {
            // Example: type MIN15 with exchange "EX" and contract "C01" becomes the current dir +
            // configFileMin05 + "EX.C01.M05". An unknown type leaves both parts null, which
            // concatenate as empty text, so the path ends in "EX.C01.".
            string configFile = null;
            string base_type = getBaseDataType(type);
            string configType = null;
            if (MarketConst.MIN01.Equals(base_type))
            {
                configFile = configFileMin01;
                configType = CONFIG_MIN01;
            }
            else if (MarketConst.MIN05.Equals(base_type))
            {
                configFile = configFileMin05;
                configType = CONFIG_MIN05;
            }
            else if (MarketConst.MIN60.Equals(base_type))
            {
                configFile = configFileMin60;
                configType = CONFIG_MIN60;
            }
            else if (MarketConst.DAY.Equals(base_type))
            {
                configFile = configFileDay;
                configType = CONFIG_DAY;
            }
            else if (MarketConst.TICK.Equals(base_type))
            {
                configFile = configFileTick;
                configType = CONFIG_TICK;
            }
            return CommonFunction.getCurrentDir() + configFile + ExchangeNo + "." + ContractNo + "." + configType;
        }

        /// <summary>
        /// 保存数据到本地数据
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="filePath"></param>
        public void saveMarketDataToFile(List<MarketDataForAly> lstData, string filePath)
        {
            // Every exception is discarded, so callers get no sign of a failed save.
            // FileMode.Create truncates an existing file before anything is written.
            try
            {
                // All five series folders are created before the file is opened, so the first save
                // of any type finds its folder in place.
                createDataFolder();
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (MarketDataForAly marketLine in lstData)
                    {
                        // Field order is time, open, close, high, low, volume, open interest, the
                        // same order getDataFromFile and the merging overload parse back.
                        sb.Append(marketLine.marketTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        sb.Append(",");
                        sb.Append(marketLine.open);
                        sb.Append(",");
                        sb.Append(marketLine.close);
                        sb.Append(",");
                        sb.Append(marketLine.high);
                        sb.Append(",");
                        sb.Append(marketLine.low);
                        sb.Append(",");
                        sb.Append(marketLine.tradeVol);
                        sb.Append(",");
                        sb.Append(marketLine.holdVol);
                        sb.Append(Environment.NewLine);
                    }
                    // Compression must match the setting readDataFileFast sees later, as both test
                    // useCompress against "1".
                    if ("1".Equals(useCompress))
                    {
                        using (MemoryStream inStream = new MemoryStream(Encoding.UTF8.GetBytes(sb.ToString())))
                        {
                            DataZipperFactory.getDataZipper().compress(inStream, fs);
                        }
                    }
                    else
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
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
        /// 加载本地数据
        /// </summary>
        /// <param name="ExchangeNo"></param>
        /// <param name="ContractNo"></param>
        /// <param name="lstData"></param>
        public void saveMarketDataToFile(List<MarketDataForAly> lstData, string type, string ExchangeNo, string ContractNo, DateTime tradeDay, bool isOverWrite)
        {
            // Empty or null input returns at once, so the existing file is left untouched.
            if (lstData == null || lstData.Count == 0)
            {
                return;
            }
            string base_type = getBaseDataType(type);
            // createDataPath maps the type to its base series again; passing a base type maps it
            // to itself, so the path stays the same.
            string dataFile = createDataPath(base_type, ExchangeNo, ContractNo);


            List<MarketDataForAly> lstMarketFile = new List<MarketDataForAly>();
            List<MarketDataForAly> lstMarketAll = new List<MarketDataForAly>();
            // With isOverWrite, or when no file exists, only the new data is written. Otherwise
            // the stored rows are read and merged in.
            if (!isOverWrite && File.Exists(dataFile))
            {
                string[] fileContent = readDataFileFast(dataFile);
                if (fileContent == null)
                {
                    // An unreadable file stops the save, so a file that fails to decompress is not
                    // replaced by the new data alone.
                    return;
                }
                if (fileContent != null && fileContent.Length > 0)
                {
                    //读取文件内容到list
                    string[] strDatasTemp;
                    foreach (string strOneLine in fileContent)
                    {
                        strDatasTemp = strOneLine.Split(new char[] { ',' });
                        MarketDataForAly dataFileTemp = new MarketDataForAly();
                        DateTime marketTime;
                        marketTime = new DateTime();
                        marketTime = DateTime.Parse(strDatasTemp[0]);

                        // Stored rows take the requested type, not the base type, and are left as
                        // raw rows without being folded into bars.
                        dataFileTemp.type = type;
                        dataFileTemp.marketTime = marketTime;
                        dataFileTemp.open = CommonFunction.getFloat(strDatasTemp[1]);
                        dataFileTemp.close = CommonFunction.getFloat(strDatasTemp[2]);
                        dataFileTemp.high = CommonFunction.getFloat(strDatasTemp[3]);
                        dataFileTemp.low = CommonFunction.getFloat(strDatasTemp[4]);
                        dataFileTemp.tradeVol = CommonFunction.getFloat(strDatasTemp[5]);
                        dataFileTemp.holdVol = CommonFunction.getFloat(strDatasTemp[6]);
                        dataFileTemp.location = MarketConst.FILE_LOC_FILE;
                        dataFileTemp.isCal = false;

                        if (MarketConst.TICK.Equals(type) || MarketConst.ANY_SECONDS.Equals(type) || MarketConst.SEC30.Equals(type))
                        {
                            // For tick-based series only rows at or after tradeDay are kept from
                            // the file, so the tick file holds the current trading day plus the
                            // new data.
                            if (marketTime >= tradeDay)
                            {
                                lstMarketFile.Add(dataFileTemp);
                            }
                        }
                        else
                        {
                            lstMarketFile.Add(dataFileTemp);
                        }
                    }
                }
            }

            // New data is merged first and file rows last. mergeMarketData keeps the first element
            // per timestamp, so a new bar replaces a stored bar with the same time.
            mergeMarketDataForAll(ref lstMarketAll, lstMarketFile, lstData, null);
            saveMarketDataToFile(lstMarketAll, dataFile);
        }

        /// <summary>
        /// 从管道传入的数据
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="data"></param>
        /// <param name="ktype"></param>
        public void getDataFromMarket(ref List<MarketDataForAly> lstData, MarketInfo data, string ktype)
        {
            MarketDataForAly marketTemp = new MarketDataForAly();
            // Null input is ignored, so nothing is added to the list.
            if (data == null)
            {
                return;
            }
            // Day-like periods use the quote's own open, high and low when present, falling back
            // to the current price. Only DAY takes the quote's cumulative filled volume; week,
            // month, year and custom days get volume 0.
            if (MarketConst.DAY.Equals(ktype) || MarketConst.ANY_DAYS.Equals(ktype) || MarketConst.WEEK.Equals(ktype)
                || MarketConst.MONTH.Equals(ktype) || MarketConst.YEAR.Equals(ktype))
            {
                if (string.IsNullOrEmpty(data.open))
                {
                    marketTemp.open = CommonFunction.getFloat(data.currPrice);
                }
                else
                {
                    marketTemp.open = CommonFunction.getFloat(data.open);
                }

                if (string.IsNullOrEmpty(data.high))
                {
                    marketTemp.high = CommonFunction.getFloat(data.currPrice);
                }
                else
                {
                    marketTemp.high = CommonFunction.getFloat(data.high);
                }

                marketTemp.close = CommonFunction.getFloat(data.currPrice);

                if (string.IsNullOrEmpty(data.low))
                {
                    marketTemp.low = CommonFunction.getFloat(data.currPrice);
                }
                else
                {
                    marketTemp.low = CommonFunction.getFloat(data.low);
                }
                if (MarketConst.DAY.Equals(ktype))
                {
                    marketTemp.tradeVol = CommonFunction.getFloat(data.filledNum);
                }
                else
                {
                    marketTemp.tradeVol = 0;
                }
            }
            else
            {
                // Intraday periods start from a single-price record at the current price, with the
                // last trade's quantity as volume.
                marketTemp.open = CommonFunction.getFloat(data.currPrice);
                marketTemp.close = CommonFunction.getFloat(data.currPrice);
                marketTemp.high = CommonFunction.getFloat(data.currPrice);
                marketTemp.low = CommonFunction.getFloat(data.currPrice);
                marketTemp.tradeVol = CommonFunction.getFloat(data.currNumber);

            }
            marketTemp.holdVol = CommonFunction.getFloat(data.holdNum);
            marketTemp.isCal = false;

            // Only timestamps exactly 19 characters long are accepted (for example "2014-07-04
            // 14:02:00"); anything else drops the quote.
            if (!string.IsNullOrEmpty(data.time) && data.time.Length == 19)
            {
                marketTemp.marketTime = Convert.ToDateTime(data.time);
            }
            else
            {
                return;
            }
            // Marking the record as live market data selects the volume rules in calKlineData and
            // the one-day move back in calCellingDatTime.
            marketTemp.location = MarketConst.FILE_LOC_MARKET;
            marketTemp.type = ktype;
            calKlineData(ref lstData, marketTemp);

        }



        /// <summary>
        /// 根据管与数据计算km
        /// </summary>
        /// <param name="lstCalData"></param>
        /// <param name="lstUnCalData"></param>
        /// <param name="ktype"></param>
        public void getDataFromMessage(ref List<MarketDataForAly> lstCalData, List<MarketDataForAly> lstUnCalData, string ktype)
        {
            // The caller's records are changed in place: their isCal and location are reset before
            // each is cloned and folded into bars.
            foreach (MarketDataForAly marketLine in lstUnCalData)
            {
                marketLine.isCal = false;
                marketLine.location = MarketConst.FILE_LOC_MESSAGE;

                calKlineData(ref lstCalData, marketLine);
            }
        }

        /// <summary>
        /// Builds a one-minute price series from message records by sending each through
        /// getTimeDataFromMarket. Null input returns null rather than an empty list.
        /// </summary>
        public List<MarketDataForAly> getTimeDataFromMessage(List<MarketDataForAly> lstUnCalData)
        {
            List<MarketDataForAly> lstData = new List<MarketDataForAly>();
            if (lstUnCalData == null)
            {
                return null;
            }
            foreach (MarketDataForAly marketLine in lstUnCalData)
            {
                MarketInfo mInfo = new MarketInfo();
                mInfo.currPrice = marketLine.close.ToString();
                // The time goes out through ToString() and comes back in through DateTime.Parse in
                // the current culture, so both steps use the same format.
                mInfo.time = marketLine.marketTime.ToString();
                mInfo.currNumber = marketLine.tradeVol.ToString();
                mInfo.holdNum = marketLine.holdVol.ToString();
                getTimeDataFromMarket(ref lstData, mInfo, MarketConst.FILE_LOC_MESSAGE);
            }
            return lstData;
        }


        /// <summary>
        /// Appends the given object itself, without copying or checking it, creating the list when
        /// it is null.
        /// </summary>
        public void getTickDataFromMarket(ref List<MarketDataForAly> lstData, MarketDataForAly data)
        {
            if (lstData == null)
            {
                lstData = new List<MarketDataForAly>();
            }
            lstData.Add(data);
        }


        /// <summary>
        /// 从管道传入的数据
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="data"></param>
        /// <param name="location"></param>
        public void getTimeDataFromMarket(ref List<MarketDataForAly> lstData, MarketInfo data, string location)
        {
            // Any parse failure is discarded, so a bad quote changes nothing in the list.
            try
            {
                if (data == null || data.time == null || string.IsNullOrEmpty(data.time.Trim()))
                {
                    return;

                }

                DateTime tempTime = DateTime.Parse(data.time);
                // A time with seconds is rounded up to the next whole minute: 10:01:20 becomes
                // 10:02:00, while 10:01:00 stays. Milliseconds are not looked at.
                if (tempTime.Second > 0)
                {
                    tempTime = tempTime.AddMinutes(1);
                }
                tempTime = DateTime.Parse(tempTime.ToString("yyyy-MM-dd HH:mm:00"));
                // The converted record keeps close, volume and open interest from the quote, but
                // its time is replaced by the rounded minute.
                MarketDataForAly data1 = convertMinfoToMAly(data, location);
                data1.marketTime = tempTime;

                if (lstData == null || lstData.Count == 0)
                {
                    if (lstData == null)
                    {
                        lstData = new List<MarketDataForAly>();
                    }

                    lstData.Add(data1);
                }
                else
                {
                    // The last point's time is cut to the minute before comparing, so the new
                    // quote's minute is matched against the last entry's minute.
                    DateTime maxTime = DateTime.Parse(lstData[lstData.Count - 1].marketTime.ToString("yyyy-MM-dd HH:mm:00"));
                    // Same minute: the last point is replaced by the new quote and its volume
                    // becomes the sum. Example: stored volume 5 plus new volume 3 gives 8, with
                    // price and open interest from the new quote.
                    if (tempTime == maxTime)
                    {
                        float f = lstData[lstData.Count - 1].tradeVol;
                        f += data1.tradeVol;
                        lstData[lstData.Count - 1] = data1;
                        lstData[lstData.Count - 1].tradeVol = f;
                    }
                    else if (tempTime > maxTime)
                    {
                        TimeSpan ts = tempTime - maxTime;

                        // Missing minutes are filled with placeholder points that have zero volume
                        // and copy the previous close and open interest; the last step adds the
                        // real quote. Example: last 10:01, new 10:04 gives 10:02 and 10:03
                        // placeholders, then 10:04.
                        for (int i = 0; i < (int)ts.TotalMinutes; i++)
                        {
                            DateTime temp2Time = lstData[lstData.Count - 1].marketTime.AddMinutes(1);
                            if (temp2Time == tempTime)
                            {
                                lstData.Add(data1);
                            }
                            else
                            {
                                MarketDataForAly minTemp = new MarketDataForAly();
                                minTemp.marketTime = DateTime.Parse(temp2Time.ToString("yyyy-MM-dd HH:mm:00"));
                                minTemp.tradeVol = 0;
                                minTemp.close = lstData[lstData.Count - 1].close;
                                minTemp.holdVol = lstData[lstData.Count - 1].holdVol;
                                minTemp.location = location;
                                lstData.Add(minTemp);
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
        /// 数据排序
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        private int SortA(MarketDataForAly data1, MarketDataForAly data2)
        {
            // Orders bars by time alone, ascending; used after Union and AddRange so lists stay in
            // time order.
            return data1.marketTime.CompareTo(data2.marketTime);
        }

        /// <summary>
        /// 合并两个K线数据集合
        /// </summary>
        /// <param name="lstMerged"></param>
        /// <param name="lstUnMerged"></param>
        public void mergeMarketData(ref List<MarketDataForAly> lstMerged, List<MarketDataForAly> lstUnMerged)
        {
            // Nothing to add leaves lstMerged as it was, including null.
            if (lstUnMerged == null || lstUnMerged.Count == 0)
            { return; }

            //计算时有可能会重，此处重复自动过滤，过滤掉老值，保留新值，之间逻辑有变化，请注意
            if (lstMerged == null || lstMerged.Count == 0)
            {
                // When the target is null or empty, a fresh list is created, so the caller's
                // reference changes even if it held an empty list.
                lstMerged = new List<MarketDataForAly>();
                lstMerged.AddRange(lstUnMerged);
                return;
            }
            // Union with MarketComparer keeps the first element met for each marketTime, so
            // elements already in lstMerged win over new ones with the same time, and duplicates
            // inside either list drop out. The result is then sorted by time.
            lstMerged = lstMerged.Union(lstUnMerged, new MarketComparer()).ToList();
            lstMerged.Sort(SortA);

        }

        public void mergeMarketDataForAll(ref List<MarketDataForAly> lstMerged, List<MarketDataForAly> lstFile,
            List<MarketDataForAly> lstMessage, List<MarketDataForAly> lstMarket)
        {
            // Merge order sets priority per timestamp: message data first, then live market data,
            // then file data.
            mergeMarketData(ref lstMerged, lstMessage);
            mergeMarketData(ref lstMerged, lstMarket);
            mergeMarketData(ref lstMerged, lstFile);
        }


        /// <summary>
        /// Runs the single-string overload on each message and joins the results in order. Null or
        /// empty input gives an empty list.
        /// </summary>
        public List<MarketDataForAly> convertMarketDataFromMessage(List<string> strMarket, string ktype)
        {
            List<MarketDataForAly> lstMarket = new List<MarketDataForAly>();
            if (strMarket != null && strMarket.Count > 0)
            {
                foreach (string content in strMarket)
                {
                    lstMarket.AddRange(convertMarketDataFromMessage(content, ktype));
                }
            }
            return lstMarket;
        }

        /// <summary>
        /// 转换行情为统一格式
        /// </summary>
        /// <param name="strMarket"></param>
        /// <param name="ktype"></param>
        /// <returns></returns>
        public List<MarketDataForAly> convertMarketDataFromMessage(string strMarket, string ktype)
        {
            // Records are separated by ';' and fields by ','. Records with too few fields are
            // skipped, and a first field DateTime.Parse cannot read throws to the caller.
            List<MarketDataForAly> lstMarket = new List<MarketDataForAly>();
            if (!string.IsNullOrEmpty(strMarket))
            {

                string[] strArry1 = strMarket.Split(';');
                foreach (string str in strArry1)
                {
                    string[] strArry = str.Split(',');
                    MarketDataForAly data = new MarketDataForAly();
                    data.location = MarketConst.FILE_LOC_MESSAGE;
                    // Tick-based periods carry time, price and volume. Open, high, low and close
                    // all take that price, and open interest is set to 0.
                    if (MarketConst.TICK.Equals(ktype) || MarketConst.SEC30.Equals(ktype) || MarketConst.ANY_SECONDS.Equals(ktype))
                    {
                        //1401236998,1343669,17
                        //time,close,tradeQut
                        if (strArry.Length < 3)
                        {
                            continue;
                        }
                        data.marketTime = DateTime.Parse(strArry[0]);
                        data.close = CommonFunction.getFloat(strArry[1]);
                        data.tradeVol = CommonFunction.getFloat(strArry[2]);
                        //给tick时间赋上
                        data.open = CommonFunction.getFloat(strArry[1]);
                        data.high = CommonFunction.getFloat(strArry[1]);
                        data.low = CommonFunction.getFloat(strArry[1]);
                        data.holdVol = 0;
                        data.type = ktype;
                    }
                    else
                    {
                        //2014-07-04 14:02:00,403.2,403.4,403.2,403.4,5,386
                        //time,open,close,high,low,tradeVol,holdVol
                        if (strArry.Length < 7)
                        {
                            // Bar records need seven fields (time, open, close, high, low, volume,
                            // open interest). An eighth field, when present, is stored as the
                            // previous close.
                            continue;
                        }
                        data.marketTime = DateTime.Parse(strArry[0]);
                        data.open = CommonFunction.getFloat(strArry[1]);
                        data.close = CommonFunction.getFloat(strArry[2]);
                        data.high = CommonFunction.getFloat(strArry[3]);
                        data.low = CommonFunction.getFloat(strArry[4]);
                        data.tradeVol = CommonFunction.getFloat(strArry[5]);
                        data.holdVol = CommonFunction.getFloat(strArry[6]);
                        if (strArry.Length >= 8)
                        {
                            data.yClose = CommonFunction.getFloat(strArry[7]);
                        }
                        data.type = ktype;
                    }
                    // Records with a zero or negative price or volume are skipped, as in
                    // getDataFromFile; open interest is not checked.
                    if (data.open > 0 && data.close > 0 && data.high > 0 && data.low > 0 && data.tradeVol > 0)
                    {
                        lstMarket.Add(data);
                    }
                }
            }
            return lstMarket;
        }



        /// <summary>
        /// 计算价格的小数位数
        /// </summary>
        /// <param name="price"></param>
        /// <param name="dotLength"></param>
        public int calPriceDot(string price, int dotLength)
        {
            // Returns the larger of dotLength and the number of digits after the first '.'.
            // Examples: ("403.25", 1) gives 2, and ("403", 2) gives 2. A null price throws.
            string[] strTemp = price.Split(new char[] { '.' });
            if (strTemp.Length > 1)
            {
                if (strTemp[1].Length > dotLength)
                {
                    dotLength = strTemp[1].Length;
                }
            }
            return dotLength;
        }

        /// <summary>
        /// 合并服务器传入数据与本地数据
        /// </summary>
        /// <param name="lstFile"></param>
        /// <param name="lstMessage"></param>
        public void mergeTickData(ref List<MarketDataForAly> lstFile, List<MarketDataForAly> lstMessage, DateTime tradeDay)
        {
            // With no file data the list reference becomes lstMessage itself, so later changes to
            // either list show in both.
            if (lstFile == null || lstFile.Count == 0)
            {
                lstFile = lstMessage;
            }
            else
            {
                DateTime fromDate = tradeDay;
                // File ticks are kept only strictly after tradeDay and strictly before tradeDay
                // plus 23:59. With tradeDay 2014-07-04 00:00, ticks at exactly 00:00 or from 23:59
                // on are removed.
                DateTime toDate = tradeDay.AddHours(23).AddMinutes(59);

                if (lstFile == null || lstFile.Count == 0)
                    return;
                for (int i = lstFile.Count - 1; i >= 0; i--)
                {
                    if (lstFile[i].marketTime <= fromDate || lstFile[i].marketTime >= toDate)
                    {
                        lstFile.RemoveAt(i);
                    }
                }
                // Message ticks are appended without removing duplicate times, then the whole list
                // is sorted by time.
                lstFile.AddRange(lstMessage);
                lstFile.Sort(SortA);
            }
        }
        /// <summary>
        /// 把行情格式转成kml
        /// </summary>
        /// <param name="marketData"></param>
        /// <returns></returns>
        public MarketDataForAly convertMinfoToMAly(MarketInfo marketData, string location)
        {
            // Only close, time, volume, open interest and location are filled; open, high and low
            // keep their defaults. An unparseable time throws.
            MarketDataForAly data = new MarketDataForAly();
            data.close = CommonFunction.getFloat(marketData.currPrice);
            data.marketTime = DateTime.Parse(marketData.time);
            data.tradeVol = CommonFunction.getFloat(marketData.currNumber);
            data.holdVol = CommonFunction.getFloat(marketData.holdNum);
            data.location = location;
            return data;
        }


        public Dictionary<string, MarketDataForAly> convertYCloseFromMessage(string strMarket)
        {
            // Each ';' record is "date,previous close,open interest", keyed by the raw date text.
            // Dictionary.Add throws on a repeated date, and a record with fewer than three fields
            // throws too.
            Dictionary<string, MarketDataForAly> lstMarket = new Dictionary<string, MarketDataForAly>();
            if (!string.IsNullOrEmpty(strMarket))
            {

                string[] strArry1 = strMarket.Split(';');
                foreach (string str in strArry1)
                {
                    string[] strArry = str.Split(',');
                    MarketDataForAly data = new MarketDataForAly();
                    data.marketTime = DateTime.Parse(strArry[0]);
                    data.yClose = CommonFunction.getFloat(strArry[1]);
                    data.holdVol = CommonFunction.getFloat(strArry[2]);
                    lstMarket.Add(strArry[0], data);
                }
            }
            return lstMarket;

        }


        public DateTime calTradeDay(DateTime ucCalDay)
        {
            // Times from 00:00 through 05:59 count as the previous trading day. Example:
            // 2014-07-05 02:30 gives 2014-07-04 02:30, with the clock time kept.
            if (ucCalDay.Hour >= 0 && ucCalDay.Hour <= 5)
            {
                return ucCalDay.AddDays(-1);
            }
            return ucCalDay;
        }

        public MarketDataForAly getYCloseData(Dictionary<string, MarketDataForAly> lstData, DateTime time)
        {
            // Uses the same early-morning rule as calTradeDay, then looks up the "yyyy-MM-dd" key.
            // Keys must therefore be in that form, and a missing key returns null.
            if (time.Hour >= 0 && time.Hour <= 5)
            {
                time = time.AddDays(-1);
            }
            if (lstData != null && lstData.ContainsKey(time.ToString("yyyy-MM-dd")))
            {
                return lstData[time.ToString("yyyy-MM-dd")];
            }
            return null;
        }



        public bool needCompress(DateTime startDay, DateTime tradeDay, string ktype)
        {
            // Returns true when the start time plus its retention period has reached tradeDay.
            // Fixed-format date strings order like the dates they show. Example: DAY, start
            // 2014-07-01, 5 days gives 07-06, which is not after a tradeDay of 07-06, so true.
            string baseType = getBaseDataType(ktype);
            int saveDays = 5;
            //自定义5小时
            int saveHours = 5;
            int saveSecondsHours = 2;
            if (!string.IsNullOrEmpty(configFileDayReload))
            {
                // A non-numeric reload setting makes int.Parse throw here.
                saveDays = int.Parse(configFileDayReload);
            }
            if (!string.IsNullOrEmpty(configFileMinuteReload))
            {
                saveHours = int.Parse(configFileMinuteReload);
            }
            if (!string.IsNullOrEmpty(configFileTickReload))
            {
                saveSecondsHours = int.Parse(configFileTickReload);
            }
            if (MarketConst.DAY.Equals(baseType))
            {
                if (startDay.AddDays(saveDays).ToString("yyyy-MM-dd").CompareTo(tradeDay.ToString("yyyy-MM-dd")) <= 0)
                {
                    return true;
                }
            }
            else if (MarketConst.MIN01.Equals(baseType) || MarketConst.MIN05.Equals(baseType) || MarketConst.MIN60.Equals(baseType))
            {
                // Minute series compare to the minute: a 5-hour retention from 09:00 returns true
                // once tradeDay reaches 14:00. Types with no base series return false.
                if (startDay.AddHours(saveHours).ToString("yyyy-MM-dd HH:mm:00").CompareTo(tradeDay.ToString("yyyy-MM-dd HH:mm:00")) <= 0)
                {
                    return true;
                }
            }
            else if (MarketConst.TICK.Equals(baseType))
            {
                if (startDay.AddHours(saveSecondsHours).ToString("yyyy-MM-dd HH:mm:00").CompareTo(tradeDay.ToString("yyyy-MM-dd HH:mm:00")) <= 0)
                {
                    return true;
                }
            }
            return false;
        }


        private void createDataFolder()
        {
            // Creates every series folder, not only the one being saved, so any base series can be
            // written after one call.
            string DatadayFolder = CommonFunction.getCurrentDir() + configFileDay;
            string DatamyFolderMin01 = CommonFunction.getCurrentDir() + configFileMin01;
            string DatamyFolderMin05 = CommonFunction.getCurrentDir() + configFileMin05;
            string DatamyFolderMin60 = CommonFunction.getCurrentDir() + configFileMin60;
            string DatamyFolderTick = CommonFunction.getCurrentDir() + configFileTick;

            if (!Directory.Exists(DatadayFolder))
            {
                Directory.CreateDirectory(DatadayFolder);
            }
            if (!Directory.Exists(DatamyFolderMin01))
            {
                Directory.CreateDirectory(DatamyFolderMin01);
            }
            if (!Directory.Exists(DatamyFolderMin05))
            {
                Directory.CreateDirectory(DatamyFolderMin05);
            }
            if (!Directory.Exists(DatamyFolderMin60))
            {
                Directory.CreateDirectory(DatamyFolderMin60);
            }
            if (!Directory.Exists(DatamyFolderTick))
            {
                Directory.CreateDirectory(DatamyFolderTick);
            }
        }

        /// <summary>
        /// 本地保存的夏冬令时信息
        /// </summary>
        /// <param name=""></param>
        /// <returns></returns>
        public void setSingeDstInfo(string exChangeNo, string commodityNo, List<DstInfo> dstinfo)
        {
            // A commodity number, when given, takes precedence and is matched against
            // exchangeCode. If it finds nothing, the exchange number is not tried. When nothing
            // matches, the previous list stays in place.
            if (dstinfo != null && dstinfo.Count > 0)
            {
                if (!string.IsNullOrEmpty(commodityNo))
                {
                    List<DstInfo> dstList = dstinfo.FindAll(p => p != null && p.exchangeCode == commodityNo);
                    if (dstList != null && dstList.Count > 0)
                    {
                        // Cleared and refilled in place, so the field keeps the same list object.
                        singleDstinfo.Clear();
                        singleDstinfo.AddRange(dstList);
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(exChangeNo))
                {
                    List<DstInfo> dstList = dstinfo.FindAll(p => p != null && p.exchangeCode == exChangeNo);
                    if (dstList != null && dstList.Count > 0)
                    {
                        singleDstinfo.Clear();
                        singleDstinfo.AddRange(dstList);
                    }
                }
            }
        }

        /// <summary>
        /// 合约/交易所 查找交易时间
        /// </summary>
        /// <param name="commodityNo"></param>
        /// <param name="tardeTimeinfo"></param>
        /// <returns></returns>
        public void setSingeTradeTime(string commodityNo, List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            // The field is replaced by the rows for this commodity, which can be an empty list;
            // null or empty arguments leave the previous rows.
            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0 && !string.IsNullOrEmpty(commodityNo))
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.commodityNo == commodityNo);
            }
        }

        /// <summary>
        /// 交易所/交易所 查找交易时间
        /// </summary>
        /// <param name="commodityNo"></param>
        /// <param name="exchangeNo"></param>
        /// <returns></returns>
        public void setSingeTradeTime(string exchangeNo, string commodityNo, List<CommodityTradeTimeInfo> tardeTimeinfo)
        {
            // Selects the exchange's rows, then writes commodityNo onto each selected row. These
            // are the caller's objects, so the stamp also shows in the list passed in.
            if (tardeTimeinfo != null && tardeTimeinfo.Count > 0 && !string.IsNullOrEmpty(exchangeNo))
            {
                singleTradeTimeinfo = tardeTimeinfo.FindAll(p => p.exchangeNo == exchangeNo);
            }
            if(singleTradeTimeinfo!=null&&singleTradeTimeinfo.Count>0)
            {
                foreach(CommodityTradeTimeInfo cti in singleTradeTimeinfo)
                {
                    cti.commodityNo = commodityNo;
                }
            }
        }

        /// <summary>
        /// 计算行情对应的交易时间
        /// </summary>
        /// <param name="marketTime"></param>
        /// <returns></returns>
        public CommodityTradeTimeInfo calCommodityTradeTime(DateTime marketTime)
        {
            // Returns the session containing the time, or null when none does or no sessions are
            // loaded.
            CommodityTradeTimeInfo info = null;
            List<CommodityTradeTimeInfo> tradeTime = getSingleTradeTimeInfoBySW(marketTime);
            if (tradeTime != null && tradeTime.Count > 0)
            {
                string marketHHMM = marketTime.ToString("HHmm");
                if (marketHHMM.CompareTo(tradeTime[0].open) < 0)
                {
                    // A time earlier than the first open gets 24 added to its hour, so
                    // after-midnight night trading lines up with cross-day closes. Example: first
                    // open "2100" and time 01:30 give "2530", which falls in a "2100"-"2630"
                    // session.
                    marketHHMM = (int.Parse(marketHHMM.Substring(0, 2)) + 24).ToString() + marketHHMM.Substring(2, 2);
                }
                // Both ends are inclusive, and the first session in list order that matches is
                // returned.
                info = tradeTime.FirstOrDefault(a => marketHHMM.CompareTo(a.open) >= 0 && marketHHMM.CompareTo(a.close) <= 0);
            }
            return info;
        }

        public List<CommodityTradeTimeInfo> getSingleTradeTimeInfoBySW(DateTime marketTime)
        {
            List<CommodityTradeTimeInfo> tradeTimeInfoNew = null;
            List<CommodityTradeTimeInfo> tradeTimeinfoTemp = null;
            DstInfo dstLocal = null;
            string summerType = MarketConst.DST_NONE;
            if (singleDstinfo != null && singleDstinfo.Count > 0)
            {
                dstLocal = singleDstinfo.FirstOrDefault(a => a.year.Equals(marketTime.Year.ToString()));
            }
            // Takes the last row, in list order, whose expireDate is on or after the time, then
            // every row sharing that expireDate. The order of the stored list decides which
            // schedule applies.
            if (singleTradeTimeinfo != null && singleTradeTimeinfo.Count > 0)
            {
                //本地读取时间和服务器没有比较，暂未修改按理论仍然符合
                CommodityTradeTimeInfo tradeTime = singleTradeTimeinfo.LastOrDefault(a => a.expireDate.CompareTo(marketTime) >= 0);
                //以expireTime为标准匹配，如在夏令时切换时差导致跨天，时间切换暂时有问题

                if (tradeTime != null)
                {
                    tradeTimeinfoTemp = singleTradeTimeinfo.FindAll(a => a.expireDate.CompareTo(tradeTime.expireDate) == 0);
                    if (tradeTimeinfoTemp != null && tradeTimeinfoTemp.Count > 0)
                    {
                        //depp copy
                        tradeTimeInfoNew = new List<CommodityTradeTimeInfo>();
                        // Clones every row so the cross-day rewrite of open and close below does
                        // not alter the stored rows.
                        foreach (CommodityTradeTimeInfo cti in tradeTimeinfoTemp)
                        {
                            //有序列表，需要深度copy，数据结果改变先copy，再添加，添加时再重新排序
                            tradeTimeInfoNew.Add((CommodityTradeTimeInfo)cti.Clone());
                        }
                    }
                    else
                    {
                        return tradeTimeInfoNew;
                    }
                    // Clears only the list FindAll just built; the stored rows are not affected.
                    tradeTimeinfoTemp.Clear();
                    if (tradeTimeInfoNew != null && tradeTimeInfoNew.Count > 0)
                    {
                        // Schedules marked DST_NONE keep rows of that kind. Daylight-saving
                        // schedules pick summer or winter rows by the year's DST row. With no DST
                        // row for the year, summerType stays DST_NONE.
                        if (tradeTimeInfoNew[0].summerType == int.Parse(MarketConst.DST_NONE))
                        {
                            summerType = MarketConst.DST_NONE;
                        }
                        else if (tradeTimeInfoNew[0].summerType == int.Parse(MarketConst.DST_SUMMER))
                        {
                            if (dstLocal != null)
                            {
                                // The summer window runs from the summerFrom date at the first
                                // session's open to the winterFrom date at that open plus one
                                // hour. Times inside it use summer rows, all others winter rows.
                                DateTime summerFrom = DateTime.Parse(dstLocal.year + "-" + dstLocal.summerFrom + " " + tradeTimeInfoNew[0].open.Substring(0, 2) + ":" + tradeTimeInfoNew[0].open.Substring(2, 2));
                                DateTime winterFrom = DateTime.Parse(dstLocal.year + "-" + dstLocal.winterFrom + " " + tradeTimeInfoNew[0].open.Substring(0, 2) + ":" + tradeTimeInfoNew[0].open.Substring(2, 2)).AddHours(1);
                                if (marketTime.CompareTo(summerFrom) >= 0 && marketTime.CompareTo(winterFrom) < 0)
                                {
                                    summerType = MarketConst.DST_SUMMER;
                                }
                                else
                                {
                                    summerType = MarketConst.DST_WINTER;
                                }
                            }
                        }
                        tradeTimeInfoNew = tradeTimeInfoNew.FindAll(a => a.summerType == int.Parse(summerType));
                        // Rewrites the clones' open and close into hours past 24 where sessions
                        // cross midnight, which calCommodityTradeTime and calCellingDatTime depend
                        // on.
                        calcTradeSessionForCrossDay(tradeTimeInfoNew);
                    }
                }
            }
            return tradeTimeInfoNew;
        }

        /// <summary>
        /// 计算跨天交易日交易时间
        /// </summary>
        /// <param name="lstTradeTimeInfo"></param>
        private void calcTradeSessionForCrossDay(List<CommodityTradeTimeInfo> lstTradeTimeInfo)
        {
            // Relies on sessions being in trading order, as each session is checked against the
            // one before it.
            for (int i = 0; i < lstTradeTimeInfo.Count; i++)
            {
                var tradeTimeInfo = lstTradeTimeInfo[i];
                if (tradeTimeInfo.crossday > 0)
                {
                    // A session flagged to cross days gets 24 hours per crossed day added to its
                    // raw close. For example, "0230" with crossday 1 becomes "2630".
                    string hh = tradeTimeInfo.closeUncalc.Substring(0, 2);
                    string mm = tradeTimeInfo.closeUncalc.Substring(2, 2);
                    hh = ((tradeTimeInfo.crossday * 24) + CommonFunction.StringToInt(hh)).ToString().PadLeft(2, '0');
                    tradeTimeInfo.close = hh + mm;
                }
                else if (tradeTimeInfo.stage != "a")
                {
                    if (i > 0)
                    {
                        // A session not marked "a" that starts no later than the previous close,
                        // or follows a close already past 24, moves 24 hours later. Example:
                        // "2100"-"2330" followed by "0000"-"0100" turns the second into
                        // "2400"-"2500".
                        if (lstTradeTimeInfo[i - 1].close.Substring(0, 2).CompareTo("24") >= 0
                            || lstTradeTimeInfo[i - 1].close.CompareTo(lstTradeTimeInfo[i].open) >= 0)
                        {
                            string hh = tradeTimeInfo.closeUncalc.Substring(0, 2);
                            string mm = tradeTimeInfo.closeUncalc.Substring(2, 2);
                            hh = (24 + CommonFunction.StringToInt(hh)).ToString().PadLeft(2, '0');

                            tradeTimeInfo.close = hh + mm;
                            hh = tradeTimeInfo.open.Substring(0, 2);
                            mm = tradeTimeInfo.open.Substring(2, 2);
                            hh = (24 + CommonFunction.StringToInt(hh)).ToString().PadLeft(2, '0');
                            tradeTimeInfo.open=hh + mm;
                        }
                    }
                }
            }
        }

        public List<MarketDataForAly> calAnyDaysData(List<MarketDataForAly> lstUnCal)
        {
            // Groups consecutive daily bars into bars of anyDays records, counting entries rather
            // than calendar days. anyDays must parse as an integer, and a value of 0 makes the
            // modulo throw.
            List<MarketDataForAly> lstResult = new List<MarketDataForAly>();
            //计数
            int monthTimeTemp = 0;
            MarketDataForAly mTemp = new MarketDataForAly();

            foreach (MarketDataForAly data in lstUnCal)
            {

                // Example: anyDays 3 and five daily bars give a closed group of days 1-3, dated
                // day 3, then an open group of days 4-5.
                if ((monthTimeTemp % int.Parse(anyDays)) == 0)
                {
                    if (monthTimeTemp > 0)
                    {
                        // A group is marked closed only when a later group starts.
                        mTemp.isCal = true;
                        //存储值
                        lstResult.Add(mTemp);
                    }
                    //重新初始化
                    mTemp = new MarketDataForAly();
                    // Each group starts from a clone of its first day, so the source bars are not
                    // changed when the group is extended.
                    mTemp = (MarketDataForAly)data.Clone();
                    mTemp.isCal = false;
                }
                else
                {
                    mTemp.marketTime = data.marketTime;
                    if (mTemp.high < data.high)
                    {
                        mTemp.high = data.high;
                    }
                    if (mTemp.low > data.low)
                    {
                        mTemp.low = data.low;
                    }
                    mTemp.close = data.close;
                    //自定义日线成交量处理：历史成交量需要累加，每日开盘后第一笔成交量为最新成交量
                    //行情的成交量第一笔以后就是变化量，在计算日的时候特别处理；历史成交量在日计算的基础重也会计算成交量总数
                    if (!MarketConst.FILE_LOC_MARKET.Equals(data.location))
                    {
                        // Live market days are not summed, because their volume is handled when
                        // day bars are built. File and message days add their volume into the
                        // group.
                        mTemp.tradeVol = mTemp.tradeVol + data.tradeVol;
                    }
                    mTemp.holdVol = data.holdVol;
                }
                monthTimeTemp++;
            }
            //遍历结束，存储末尾数据
            if (monthTimeTemp > 0 && (lstResult.Count == 0 || mTemp.marketTime.CompareTo(lstResult[lstResult.Count - 1].marketTime) > 0))
            {
                // The last group is added when any input existed and it is later than the last
                // stored group; it stays open (isCal false).
                lstResult.Add(mTemp);
            }
            return lstResult;
        }

        public void calAnyDaysDataFromMarket(ref List<MarketDataForAly> lstUnCal, MarketInfo marketlInfo)
        {
            // A null quote or an unparseable time throws here.
            DateTime marketTime = DateTime.Parse(marketlInfo.time);
            DateTime dayFromTime = new DateTime(marketTime.Year, marketTime.Month, marketTime.Day);
            DateTime daytotTime = new DateTime(9999, 12, 31);
            CommodityTradeTimeInfo tradeTimeInfo = calCommodityTradeTime(marketTime);
            // With no matching session, dayFromTime stays at midnight, and no clock time is
            // earlier than that, so the date is not moved back.
            if (tradeTimeInfo != null)
            {
                dayFromTime = dayFromTime.AddHours(int.Parse(tradeTimeInfo.open.Substring(0, 2)));
                dayFromTime = dayFromTime.AddMinutes(int.Parse(tradeTimeInfo.open.Substring(2, 2)));
                daytotTime = new DateTime(marketTime.Year, marketTime.Month, marketTime.Day);
                daytotTime = daytotTime.AddHours(int.Parse(tradeTimeInfo.close.Substring(0, 2)));
                daytotTime = daytotTime.AddMinutes(int.Parse(tradeTimeInfo.close.Substring(2, 2)));
            }
            //跨天调整时间
            if (marketTime.ToString("HHmm").CompareTo(dayFromTime.ToString("HHmm")) < 0)
            {
                // A time before the session open belongs to the trading day that began the
                // previous date, so the quote is dated one day earlier.
                dayFromTime = dayFromTime.AddDays(-1);
                daytotTime = daytotTime.AddDays(-1);
                marketTime = marketTime.AddDays(-1);
            }
            MarketDataForAly marketDataTemp = new MarketDataForAly();
            if (string.IsNullOrEmpty(marketlInfo.open))
            {
                marketDataTemp.open = CommonFunction.getFloat(marketlInfo.currPrice);
            }
            else
            {
                marketDataTemp.open = CommonFunction.getFloat(marketlInfo.open);
            }

            if (string.IsNullOrEmpty(marketlInfo.high))
            {
                marketDataTemp.high = CommonFunction.getFloat(marketlInfo.currPrice);
            }
            else
            {
                marketDataTemp.high = CommonFunction.getFloat(marketlInfo.high);
            }

            marketDataTemp.close = CommonFunction.getFloat(marketlInfo.currPrice);
            if (string.IsNullOrEmpty(marketlInfo.low))
            {
                marketDataTemp.low = CommonFunction.getFloat(marketlInfo.currPrice);
            }
            else
            {
                marketDataTemp.low = CommonFunction.getFloat(marketlInfo.low);
            }
            // Volume is set to 0 and is not changed when the quote updates an existing bar.
            marketDataTemp.tradeVol = 0;
            marketDataTemp.marketTime = marketTime.Date;
            marketDataTemp.holdVol = CommonFunction.getFloat(marketlInfo.holdNum);
            marketDataTemp.location = MarketConst.FILE_LOC_MARKET;

            if (lstUnCal != null && lstUnCal.Count > 0)
            {
                //最后是非结束统计和是同一天即进行计算
                if (!(lstUnCal[lstUnCal.Count - 1].isCal) || (lstUnCal[lstUnCal.Count - 1].marketTime.ToString("yyyyMMdd").Equals(marketTime.ToString("yyyyMMdd"))))
                {
                    lstUnCal[lstUnCal.Count - 1].marketTime = marketTime.Date;
                    if (lstUnCal[lstUnCal.Count - 1].high < marketDataTemp.high)
                    {
                        lstUnCal[lstUnCal.Count - 1].high = marketDataTemp.high;
                    }
                    if (lstUnCal[lstUnCal.Count - 1].low > marketDataTemp.low)
                    {
                        lstUnCal[lstUnCal.Count - 1].low = marketDataTemp.low;
                    }
                    lstUnCal[lstUnCal.Count - 1].close = marketDataTemp.close;
                    lstUnCal[lstUnCal.Count - 1].holdVol = marketDataTemp.holdVol;
                }
                else
                {
                    lstUnCal[lstUnCal.Count - 1].isCal = true;
                    lstUnCal.Add(marketDataTemp);
                }
            }
            else
            {
                if (lstUnCal == null)
                {
                    lstUnCal = new List<MarketDataForAly>();
                }
                lstUnCal.Add(marketDataTemp);
            }

        }





        /// <summary>
        /// 计算区间信息-主要处理由于用户自定义周期导致的前后存储不一致
        /// </summary>
        public void createInterVals()
        {
            // Rebuilds the table so that changes to anySeconds or anyMinutes take effect, since
            // the table holds the lengths it was built with.
            interVals = createInterVal();
        }

        /// <summary>
        /// 用于去重的设置
        /// </summary>
        class MarketComparer : IEqualityComparer<MarketDataForAly>
        {
            /// <summary>
            /// Two bars are equal when their times are equal; type, prices and volume are ignored.
            /// This is what makes Union in mergeMarketData deduplicate by timestamp.
            /// </summary>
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
                // Hashes on marketTime only, consistent with Equals, so bars with equal times land
                // in the same bucket.
                return data.marketTime.GetHashCode();
            }
        }
        /// <summary>
        /// A session as absolute start and end times on one trading day, built in calCellingDatTime
        /// for the break calculations.
        /// </summary>
        class TradeTime
        {
            public DateTime from { set; get; }
            public DateTime to { set; get; }
        }
    }
}
