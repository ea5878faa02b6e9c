using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonClassLib;
using AuthCommon;
using BaseLib.TelnoRio.Information;
using System.Reflection;
using System.Drawing;
using BaseLib.TelnoRio.Communication;
using System.Text;
using ZdWPF;
using System.Diagnostics;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        public static string getSelfConfigDirectory()
        {
            try
            {
                string directory = "";
                // The system ini is loaded lazily, only when the shared config is still empty.
                // IsDescrypted is therefore set only on that first load.
                if (GlobalValues.SystemSetConfig.Count == 0)
                {
                    GlobalValues.SystemSetConfig = GlobalFunctions.getIniFileContent(GlobalValues.SystemSetFile,true);
                    GlobalValues.IsDescrypted = GlobalFunctions.getIniValueFromDic("TradeFlag", "ServerConfigEncrypt", GlobalValues.SystemSetConfig)=="1";
                }
                string VersionType = GlobalFunctions.getIniValueFromDic("VersionType", "Type", GlobalValues.SystemSetConfig);
                // VersionType "1" maps to the ShiPan folder and "2" to the Moni folder, one folder
                // per user and trade type. Any other value leaves directory empty. Creating an
                // empty path then throws, and the method returns "".
                if (VersionType == "1")
                {
                    directory = GlobalFunctions.getCurrentDirectory() + @"\selfconfig\" + "ShiPan\\" + GlobalValues.CurrentUser + "_" + GlobalValues.TradeType + "\\";
                }
                else if (VersionType == "2")
                {
                    directory = GlobalFunctions.getCurrentDirectory() + @"\selfconfig\" + "Moni\\" + GlobalValues.CurrentUser + "_" + GlobalValues.TradeType + "\\";
                }

                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }

                return directory;
            }
            catch (Exception err)
            {
                logException(err);
                return "";
            }
        }

        public static void setSelfConfigDirectory(string path)
        {
            try
            {
                // The path is stored even when it is null or empty, but a directory is created
                // only for a non-empty path.
                GlobalValues.SelfConfigPath = path;
                if (!System.IO.Directory.Exists(path) && !string.IsNullOrEmpty(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        public static string getCurrentDirectory()
        {
            try
            {
                return System.AppDomain.CurrentDomain.BaseDirectory;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return "";
            }
        }
        private static void addOneResourceData(string line,string lan)
        {
            try
            {
                // The key is the text before the first '=', so values may themselves contain '='.
                // Lines with no '=', or with '=' in the first position, are ignored, which covers
                // blank lines.
                int index = line.IndexOf("=");
                if (index > 0)
                {


                    string key = line.Substring(0, index);
                    string value = line.Substring(index + 1);

                    // A key such as "Common_Btn_OK" is also grouped under "Btn" with the inner key
                    // "Btn_OK". A key with no further underscore is grouped under itself. Either
                    // way, the full key is still added to multiLanDic below.
                    if (key.StartsWith("Common_"))//通用控件翻译，可以不必多次添加
                    {
                        string middlekey = key.Replace("Common_", "");
                        string topkey = middlekey;
                        int topindex = topkey.LastIndexOf("_");
                        if (topindex > 0)
                        {
                            topkey = topkey.Substring(0, topindex);
                        }
                        Dictionary<string, MultiLanTxt> middleMap = null;
                        if (!GlobalValues.multiLanDicCommon.ContainsKey(topkey))//通用控件缓存起来
                        {
                            middleMap = new Dictionary<string, MultiLanTxt>();
                            MultiLanTxt lan2 = new MultiLanTxt();
                            lan2.key = middlekey;
                            // setValue is keyed by language, so the same key loaded from several
                            // language files collects every translation in one MultiLanTxt instead
                            // of overwriting it.
                            lan2.setValue(value, lan);
                            middleMap.Add(middlekey, lan2);

                            GlobalValues.multiLanDicCommon.TryAdd(topkey, middleMap);
                        }
                        else
                        {
                            middleMap = GlobalValues.multiLanDicCommon[topkey];
                            if (middleMap != null)
                            {
                                MultiLanTxt value2 = null;
                                if (!middleMap.ContainsKey(middlekey))
                                {
                                    value2 = new MultiLanTxt();
                                    value2.key = middlekey;
                                    value2.setValue(value, lan);
                                    middleMap.Add(middlekey, value2);
                                }
                                else
                                {
                                    value2 = middleMap[middlekey];
                                    if (value2 != null)
                                    {
                                        value2.setValue(value, lan);
                                    }
                                }
                            }
                        }
                    }

                    MultiLanTxt lanNow = null;
                    if (!GlobalValues.multiLanDic.ContainsKey(key))
                    {
                        lanNow = new MultiLanTxt();
                        lanNow.key = key;
                        lanNow.setValue(value, lan);
                        GlobalValues.multiLanDic.TryAdd(key, lanNow);
                    }
                    else
                    {
                        lanNow = GlobalValues.multiLanDic[key];
                        if (lanNow != null)
                        {
                            lanNow.setValue(value, lan);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            
        }
        public static void loadResourceData()
        {
            try
            {
                if (System.IO.Directory.Exists(GlobalValues.resourceFilePath))
                {
                    DirectoryInfo folder = new DirectoryInfo(GlobalValues.resourceFilePath);
                    foreach (FileInfo file in folder.GetFiles())
                    {
                        // The language key comes from the file name, for example
                        // "Resource_zh-TW.data" gives "zh-TW". resourceFilePath must already end
                        // with a directory separator, because it is concatenated directly with the
                        // file name.
                        string lanKey = file.Name.Replace("Resource_", "").Replace(".data", "");
                        string fileName = GlobalValues.resourceFilePath + file.Name;
                        if (File.Exists(fileName))
                        {
                            string[] lineArr = getFileContent_UTF8(fileName);
                            if (lineArr != null)
                            {
                                for (int j = 0; j < lineArr.Length; j++)
                                {
                                    string ZiDian = lineArr[j].Replace("\r", "").Trim();
                                    addOneResourceData(ZiDian, lanKey);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When no resource folder exists, the three built-in languages are read from
                    // resources embedded in the executing assembly.
                    Assembly parent = Assembly.Load("MyAssembly");
                    Assembly asm = Assembly.GetExecutingAssembly();
                    Stream stream = null;
                    StreamReader stmreader = null;
                    // Each language sits in its own try block, so a missing or unreadable embedded
                    // resource is logged without stopping the others. A missing resource makes the
                    // StreamReader constructor throw.
                    try
                    {
                        stream = asm.GetManifestResourceStream("Resource_en-US.data");
                        stmreader = new StreamReader(stream);
                        string lanKey = "en-US";
                        while (!stmreader.EndOfStream)
                        {
                            string ZiDian = stmreader.ReadLine().Replace("\r", "").Trim();
                            addOneResourceData(ZiDian, lanKey);
                        }
                    }
                    catch (Exception sx2)
                    {
                        GlobalFunctions.logException(sx2);
                    }
                    finally
                    {
                        if (stmreader != null)
                        {
                            stmreader.Close();
                        }

                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                    try
                    {
                        stream = asm.GetManifestResourceStream("Resource_zh-CN.data");
                        stmreader = new StreamReader(stream);
                        string lanKey = "zh-CN";
                        while (!stmreader.EndOfStream)
                        {
                            string ZiDian = stmreader.ReadLine().Replace("\r", "").Trim();
                            addOneResourceData(ZiDian, lanKey);
                        }
                    }
                    catch (Exception sx2)
                    {
                        GlobalFunctions.logException(sx2);
                    }
                    finally
                    {
                        if (stmreader != null)
                        {
                            stmreader.Close();
                        }

                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                    try
                    {
                        stream = asm.GetManifestResourceStream("Resource_zh-TW.data");
                        stmreader = new StreamReader(stream);
                        string lanKey = "zh-TW";
                        while (!stmreader.EndOfStream)
                        {
                            string ZiDian = stmreader.ReadLine().Replace("\r", "").Trim();
                            addOneResourceData(ZiDian, lanKey);
                        }
                    }
                    catch (Exception sx2)
                    {
                        GlobalFunctions.logException(sx2);
                    }
                    finally
                    {
                        if (stmreader != null)
                        {
                            stmreader.Close();
                        }

                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                }
            }
            catch (Exception sx)
            {
                GlobalFunctions.logException(sx);
            }
        }

        public static string getCurrentDate(string formatString = "yyyy-MM-dd")
        {
            string dtstr = "";
            try
            {
                // An invalid format string throws inside ToString, and the method then returns "".
                dtstr = DateTime.Now.ToString(formatString);
            }
            catch (Exception e)
            {
                logException(e);
            }
            return dtstr;
        }

        public static string getCurrentDateTime(string formatString = "yyyy-MM-dd HH:mm:ss")
        {
            string dtstr = "";
            try
            {
                dtstr = DateTime.Now.ToString(formatString);
            }
            catch (Exception e)
            {
                logException(e);
            }
            return dtstr;
        }

        public static string getCurrentTime()
        {
            string dtstr = "";
            try
            {
                dtstr = DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception e)
            {
                logException(e);
            }
            return dtstr;
        }

        public static string nvl(string str)
        {
            if (str == null)
            {
                return "";
            }
            return str;
        }

        public static int PaseInt(string str)
        {
            int num = 0;
            // Market_Space_Char is the placeholder for an empty market field. It is treated like
            // an empty string and yields 0 instead of relying on a failed parse.
            if (string.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return 0;
            }
            if (int.TryParse(str, out num))
            {
                return num;
            }
            return 0;
        }

        public static uint PaseUInt(string str)
        {
            uint num = 0;
            if (string.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return 0;
            }
            if (uint.TryParse(str, out num))
            {
                return num;
            }
            return 0;
        }

        public static char PaseChar(string str)
        {
            // Only a string of exactly one character parses. Null, empty or longer input yields
            // '\0'.
            char ch = '\0';
            char.TryParse(GlobalFunctions.nvl(str), out ch);
            return ch;
        }

        public static long PaseLong(string str)
        {
            long num = 0L;
            // Null becomes "" and fails TryParse, so null, empty and unparsable input all return
            // 0.
            if (long.TryParse(GlobalFunctions.nvl(str), out num))
            {
                return num;
            }
            return 0L;
        }

        public static decimal PaseDecimal(string str)
        {
            decimal num=0;
            num = 0;
            if (string.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return decimal.Zero;
            }
            if (decimal.TryParse(str, out num))
            {
                return num;
            }
            return decimal.Zero;
        }

        public static DateTime PaseDateTime(string str)
        {
            // Empty, placeholder or unparsable input returns DateTime.MinValue, which callers can
            // test for.
            DateTime time = DateTime.MinValue;
            if (string.IsNullOrEmpty(str) || str == GlobalConstants.Market_Space_Char)
            {
                return time;
            }
            DateTime.TryParse(str, out time);
            return time;
        }

        public static Decimal AddMinPriceChange(StockInfo stock, Decimal beginPrice, Int32 addNum)
        {
            Decimal currPrice = 0;
            currPrice = beginPrice;

            // The tick is looked up again after every step because it depends on the price just
            // reached. Suppose the tick is 0.01 above a critical price of 0.05 and 0.001 below it.
            // Starting at 0.052 with addNum -3 gives 0.042, then 0.041, then 0.040, not 0.022.
            if (addNum >= 0)
            {
                for (int i = 1; i <= addNum; i++)
                {
                    Decimal curChange = getMinPriceChange(currPrice, stock);
                    currPrice += curChange;
                }
                return currPrice;

            }
            else if (addNum < 0)
            {
                // The stepping direction is passed as false so that a price sitting exactly on the
                // critical price steps down by the smaller tick.
                for (int i = 1; i <= Math.Abs( addNum); i++)
                {
                    Decimal curChange = getMinPriceChange(currPrice, stock,false);
                    currPrice -= curChange;
                }
                return currPrice;
            }
            else
            {
                return 0;
            }

        }
        public static double PaseDouble(string str)
        {
            double num = 0;
            // This parse uses the current culture and does not special-case Market_Space_Char, so
            // the placeholder simply fails to parse and gives 0.
            if (double.TryParse(str, out num))
            {
                return num;
            }
            return 0;
        }

        public static Color getColorByStr(string colorStr)
        {
            return ColorTranslator.FromHtml(colorStr);
        }

        public static System.Drawing.FontStyle getFontStyleByStr(string fontStyleStr)
        {
            System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
            if (fontStyleStr == "Bold")
            {
                fs = System.Drawing.FontStyle.Bold;
            }
            else if (fontStyleStr == "Italic")
            {
                fs = System.Drawing.FontStyle.Italic;
            }
            else if (fontStyleStr == "Strikeout")
            {
                fs = System.Drawing.FontStyle.Strikeout;
            }
            else if (fontStyleStr == "Underline")
            {
                fs = System.Drawing.FontStyle.Underline;
            }
            return fs;
        }

        public static float PaseFloat(string str)
        {
            float num = 0f;
            if (float.TryParse(str, out num))
            {
                return num;
            }
            return 0f;
        }

        //获取最小跳动点
        public static string getMinPriceChange(string currentPrice, string minPriceChange,
            string productType, string defaultMinPriceChange, decimal FCriticalPrice, decimal FCriticalMinChangedPrice, bool addFlag = true)
        {
            string newMinPriceChange = defaultMinPriceChange;
            if ((productType.Equals("O") || productType.Equals("期权"))
                && PaseDecimal(currentPrice) <= FCriticalPrice)
            {
                if (PaseDecimal(currentPrice) == FCriticalPrice)
                {
                    if (addFlag)
                    {
                        newMinPriceChange = defaultMinPriceChange;
                    }
                    else
                    {
                        newMinPriceChange = FCriticalMinChangedPrice.ToString();
                    }
                }
                else
                {
                    newMinPriceChange = FCriticalMinChangedPrice.ToString();
                }
            }
            else
            {
                newMinPriceChange = minPriceChange;
            }

            return newMinPriceChange;
        }

        //获取最小跳动点
        public static string getMinPriceChange(string currentPrice, StockInfo stockInfo, bool addFlag = true)
        {
            // Inner futures, outer futures, strategy and maker instruments follow the option
            // critical-price rule. Spot uses its fixed tick. Every other market type reads the
            // tick table through getUpperTickStockHK, and an empty result becomes "0".
            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut 
                ||stockInfo.MarketType== GlobalConstants.MarketType_FuturesInner
                || stockInfo.MarketType == GlobalConstants.MarketType_Strategy 
                || stockInfo.MarketType == GlobalConstants.MarketType_Maker)
            {
                return getMinPriceChange(currentPrice, stockInfo.minPriceChange, stockInfo.productType,
                    stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice, addFlag);
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return stockInfo.minPriceChange;
            }
            else
            {
                UpperTick upper = stockInfo.getUpperTickStockHK(PaseDecimal(currentPrice), addFlag);
               if(upper!=null)
               {
                   return upper.FUpperTick;
               }
                return "0";
            }
        }

        public static decimal getMinPriceChange(decimal currentPrice, StockInfo stockInfo, bool addOrReduce = true)
        {
            // Unlike the string overload above, this list does not include MarketType_Maker, so
            // maker instruments reach the getUpperTickStockHK branch here.
            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner
                || stockInfo.MarketType == GlobalConstants.MarketType_Strategy)
            {
                return PaseDecimal(getMinPriceChange(currentPrice.ToString(), stockInfo.minPriceChange, stockInfo.productType,
                    stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice, addOrReduce));
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return PaseDecimal(stockInfo.minPriceChange);
            }
            else
            {
                UpperTick upper = stockInfo.getUpperTickStockHK(currentPrice, addOrReduce);
                if (upper != null)
                {
                    return PaseDecimal(upper.FUpperTick);
                }
                return Decimal.Zero;
            }
        }

        public static string getMinPriceChange(StockInfo stockInfo)
        {
            // Only inner and outer futures use the critical-price rule here, evaluated at
            // currPrice. Strategy, maker and stock types all go through getUpperTickStockHK
            // evaluated at lastPrice.
            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner
                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
            {
                return getMinPriceChange(stockInfo.currPrice, stockInfo.minPriceChange, stockInfo.productType,
                    stockInfo.minPriceChange, stockInfo.FCriticalPrice, stockInfo.FCriticalMinChangedPrice, true);
            }
            else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
            {
                return stockInfo.minPriceChange;
            }
            else
            {
                UpperTick upper = stockInfo.getUpperTickStockHK(PaseDecimal(stockInfo.lastPrice), true);
                if (upper != null)
                {
                    return upper.FUpperTick;
                }
                return "0";
            }
        }

        public static void initLogFile(String houzhui)
        {
            try
            {
                string path = GlobalFunctions.getCurrentDirectory() + @"\log\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string optionlog = "operationLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string requestlog = "requestLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string exceptionlog = "exceptionLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string receivedlog = "receivedLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string onereceivedlog = "receivedMsgSvrLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string allreceivedlog = "receivedAllSvrLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string tradelog = "tradeLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string strategyRunlog = "strategyRunLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";
                string marketRunlog = "marketMakerRunLog_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + ".txt";

              
                #region 日志设置

                // These settings are read from GlobalValues.SystemSetConfig, which must already be
                // loaded, for example by getSelfConfigDirectory. Missing values parse to 0.
                GlobalValues.Loglevel =
                    GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("log", "level", GlobalValues.SystemSetConfig));
                GlobalValues.OptionLogSize =
                    GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("log", "OptionLogSize", GlobalValues.SystemSetConfig));
                GlobalValues.writeLog = GlobalFunctions.getIniValueFromDic("WriteLog", "WRITELOG", GlobalValues.SystemSetConfig);

                Encoding LogEncoding = new UTF8Encoding(false);
                // houzhui is inserted before ".txt", so "tradeLog_yyyyMMdd.txt" becomes
                // "tradeLog_yyyyMMdd" + houzhui + ".txt". When WRITELOG is not "1", every file
                // name is emptied and each logger receives only the folder path.
                if (GlobalValues.writeLog == "1")
                {
                    optionlog = optionlog.Substring(0, optionlog.LastIndexOf(".")) + houzhui + ".txt";
                    requestlog = requestlog.Substring(0, requestlog.LastIndexOf(".")) + houzhui + ".txt";
                    exceptionlog = exceptionlog.Substring(0, exceptionlog.LastIndexOf(".")) + houzhui + ".txt";
                    receivedlog =
                            receivedlog.Substring(0, receivedlog.LastIndexOf(".")) + houzhui + ".txt";
                    tradelog = tradelog.Substring(0, tradelog.LastIndexOf(".")) + houzhui + ".txt";
                    strategyRunlog = strategyRunlog.Substring(0, strategyRunlog.LastIndexOf(".")) + houzhui + ".txt";
                    marketRunlog = marketRunlog.Substring(0, marketRunlog.LastIndexOf(".")) + houzhui + ".txt";
                    onereceivedlog =
                    onereceivedlog.Substring(0, onereceivedlog.LastIndexOf(".")) + houzhui + ".txt";
                    allreceivedlog =
                    allreceivedlog.Substring(0, allreceivedlog.LastIndexOf(".")) + houzhui + ".txt";
                }
                else
                {
                    optionlog = "";
                    requestlog = "";
                    exceptionlog = "";
                    receivedlog = "";
                    tradelog = "";
                    strategyRunlog = "";
                    marketRunlog = "";
                    onereceivedlog = "";
                    allreceivedlog = "";
                }
                GlobalValues.receivedLog = new WriteLog(path + receivedlog, GlobalValues.Loglevel, LogEncoding);

                GlobalValues.receivedLogAll = new WriteLog(path + allreceivedlog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.receivedLogMsg = new WriteLog(path + onereceivedlog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.operationLog = new WriteLog(path + optionlog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.exceptionLog = new WriteLog(path + exceptionlog, GlobalValues.Loglevel, LogEncoding);

                GlobalValues.requestLog = new WriteLog(path + requestlog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.tradeLog = new WriteLog(path + tradelog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.strategyRunLog = new WriteLog(path + strategyRunlog, GlobalValues.Loglevel, LogEncoding);
                GlobalValues.marketMakerRunLog = new WriteLog(path + marketRunlog, GlobalValues.Loglevel, LogEncoding);

                // The gateway error log always carries houzhui and level 4, whatever WRITELOG is
                // set to.
                ClientSocket.errorLogger = ZDLoggerFactory.getSynWriteLogger("data",
                    ClientSocket.gatewayErrorFile.Replace(".txt", "") + houzhui + ".txt");
                ClientSocket.errorLogger.setLogLevel(4);
                #endregion
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        public static bool IsDouble(string value)
        {
            double num = 0.0;
            return double.TryParse(value, out num);
        }

        public static bool IsInteger(string value)
        {
            int num = 0;
            return int.TryParse(value, out num);
        }

        public static bool IsNumber(string value)
        {
            int num = 0;
            // Zero and negative integers are rejected, so this is a check for a strictly positive
            // int.
            return (int.TryParse(value, out num) && (num > 0));
        }

        public static bool isNull(string str)
        {
            // A whitespace-only string counts as null here.
            if ((str == null) || str.Trim().Equals(""))
            {
                return true;
            }
            return false;
        }

        public static string getOrderTypeByName(string name)
        {
            // Any name not recognised, including null, maps to "1" (limit). getOrderTypeByCd below
            // falls back the same way, so the two stay inverses for valid input.
            if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_LIMIT))
            {
                return "1";
            }
            if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_MARKET))
            {
                return "2";
            }
            if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT))
            {
                return "3";
            }
            if (nvl(name).Equals(GlobalConstants.TRADE_ORDERTYPE_STOPMARKET))
            {
                return "4";
            }
            return "1";
        }


        /// <summary>
        /// Order type codes follow getOrderTypeByName: "1" limit, "2" market, "3" stop limit, "4"
        /// stop market. A validate of "2" is GTD. An exchange or commodity with no rule here is
        /// reported as supported.
        /// </summary>
        public static bool checkIsSupportOrderType(string exchangeNo, string commodityNo, string orderType, string validate)
        {
            bool support = true;
            try
            {
                //不支持的：
                if (validate == "2")//GTD
                {
                    // GTD combined with a market or stop-market order is rejected unless the
                    // exchange is listed below. eCBOT is allowed only for plain market orders, and
                    // TOCOM only for commodities not starting with "RSS".
                    if (orderType == "2" || orderType == "4")//GTD不支持市价或止损市价
                    {
                        bool allowed = exchangeNo == "CME"
                            || exchangeNo == "CME_CBT"
                            || exchangeNo == "NYBOT"
                            || exchangeNo == "BMD"
                            || (exchangeNo == "eCBOT" && orderType == "2")
                            || (exchangeNo == "TOCOM" && !commodityNo.StartsWith("RSS"));
                        if (!allowed)
                        {
                            return false;
                        }
                    }

                }
                // Inner and Chinese outer futures exchanges never accept market, stop market or
                // GTD, whatever the commodity.
                if (isInnerFuturesContract(exchangeNo) || ExchangeCode.IsFuturesCNOut(exchangeNo))
                {
                    if (orderType == "2" || orderType == "4" || validate == "2")//gtd不支持 市价和止损市价
                    {
                        return false;
                    }
                }
                else
                {
                    if (exchangeNo == "CME")
                    {
                    }
                    else if (exchangeNo == "APEX")
                    {
                        if (orderType == "2" || orderType == "4")
                        {
                            return false;
                        }
                    }
                    else if (exchangeNo == "CME_CBT")
                    {
                    }
                    else if (exchangeNo == "eCBOT")
                    {
                        if (commodityNo == "C-YG")
                        {
                            if (validate == "2" && (orderType == "3" || orderType == "4"))//选择限价成交将合约转让 不支持GTD和止损委托
                            {
                                support = false;
                            }
                        }
                        else if (commodityNo == "C-YI")
                        {
                            if (validate == "2" && (orderType == "3" || orderType == "4"))//选择限价成交将合约转让 不支持GTD和止损委托
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "NYBOT")
                    {
                    }
                    else if (exchangeNo == "ICE")
                    {
                        if ((commodityNo == "BRN" || commodityNo == "GAS" || commodityNo == "WBS"))//BRN GAS时间差价 FOK和当天有效，限价单；WBS当天和有效限价单
                        {
                            // For these ICE commodities, validate must be "1" and the order type
                            // must be limit, market or stop limit. Stop market is refused.
                            if (validate != "1" || (orderType != "3" && orderType != "1" && orderType != "2"))
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "XEurex")
                    {
                        if (commodityNo == "FESX" || commodityNo == "FDAX")//指标期货，IOC,FOK,当天，永久
                        {
                            if (validate != "1" || (orderType != "1" && orderType != "2" && orderType != "3"))
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "SGXQ")
                    {
                        if ((commodityNo == "JB" || commodityNo == "TW" || commodityNo == "NK" || commodityNo == "CN") && (validate == "2"))//“成交即取消” 和 “当日有效“可用
                        {
                            support = false;
                        }
                    }
                    else if (exchangeNo == "TOCOM")
                    {
                        if (commodityNo.StartsWith("RSS"))//不支持GTD
                        {
                            if (validate == "2")
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "HKEX")
                        {
                            // On HKEX, only a limit order with validate "1" passes.
                            if (validate != "1" || orderType != "1")//如果不是当天 && 不是限价 ，不支持
                            {
                                support = false;
                            }
                        }
                    else if (exchangeNo == "LME")
                    {
                        if ((commodityNo == "CA" || commodityNo == "AH" || commodityNo == "PB" || commodityNo == "L-ZS" || commodityNo == "NI" || commodityNo == "SN")
                            && (orderType != "1"))
                        {
                            support = false;
                        }
                    }
                    else if (exchangeNo == "Liffe")
                    {
                        if ((commodityNo == "X-W" || commodityNo == "L-Z" || commodityNo == "FCE"))
                        {
                            // For these Liffe commodities, a limit order is always accepted. A
                            // market order is accepted only with validate "1". Stop orders are
                            // refused.
                            if (orderType != "1" && (validate != "1" || orderType != "2"))
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "KRX")
                    {
                        // On KRX, only limit or market orders with validate "1" pass, for every
                        // commodity.
                        if (validate != "1" || (orderType != "1" && orderType != "2"))//KRX   IOC和FOK 只能限价 市价
                        {
                            support = false;
                        }
                    }
                    else if (exchangeNo == "BMD")
                    {
                    }
                    else if (exchangeNo == GlobalConstants.STARTEGY_NAME
                        && commodityNo == GlobalConstants.STARTEGY_SELF_DEFINE)
                    {
                        if (validate != "1" || (orderType != "1" && orderType != "2"))
                        {
                            support = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return support;
        }


        public static string getYingSunSetTriggerTypeNameByCode(string code)
        {
            try
            {
                if (isNull(code))
                {
                    return "";
                }
                else
                {
                    if (code == "1")
                    {
                        return GlobalConstants.TRADE_TRIGGER_TYPE_LATEST;
                    }
                    else if (code == "2")
                    {
                        return GlobalConstants.TRADE_TRIGGER_TYPE_BUY;
                    }
                    else if (code == "3")
                    {
                        return GlobalConstants.TRADE_TRIGGER_TYPE_SALE;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        public static string getYingSunSetTriggerTypeCodeByName(string name)
        {
            try
            {
                // Empty or unknown names fall back to code "1". In the other direction, an empty
                // or unknown code gives "", so the two lookups are not symmetric for bad input.
                if (isNull(name))
                {
                    return "1";
                }
                else
                {
                    if (name == GlobalConstants.TRADE_TRIGGER_TYPE_LATEST)
                    {
                        return "1";
                    }
                    else if (name == GlobalConstants.TRADE_TRIGGER_TYPE_BUY)
                    {
                        return "2";
                    }
                    else if (name == GlobalConstants.TRADE_TRIGGER_TYPE_SALE)
                    {
                        return "3";
                    }
                    else
                    {
                        return "1";
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        public static string getTriggerConditionDisplay(int TriggerCondition)
        {
            try
            {
                // The resource text is used as a format string with the number as {0}. If the
                // lookup or the format fails, the raw number is shown instead.
                return string.Format(getTxtByKey("StopLossProfitSet_Trigger_Option_1", null), TriggerCondition);
            }
            catch (Exception ex)
            {
                logException(ex);
                return TriggerCondition.ToString();
            }
        }
        public static string getOrderTypeByCd(string code)
        {
            if (nvl(code).Equals("1"))
            {
                return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
            }
            if (nvl(code).Equals("2"))
            {
                return GlobalConstants.TRADE_ORDERTYPE_MARKET;
            }
            if (nvl(code).Equals("3"))
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT;
            }
            if (nvl(code).Equals("4"))
            {
                return GlobalConstants.TRADE_ORDERTYPE_STOPMARKET;
            }
            return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
        }

        public static string getValidityByCode(string code)
        {
            // An unknown or null code shows as today. getValidityCodeByName maps unknown names
            // back to "0", so the two methods round-trip for "0", "1" and "4". The "IOC" literal
            // is not translated.
            if (nvl(code).Equals("1"))
            {
                return GlobalConstants.VALIDATE_FOREVER;
            }
            if (nvl(code).Equals("0"))
            {
                return GlobalConstants.VALIDATE_TODAY;
            }
            if (nvl(code).Equals("4"))
            {
                return "IOC";
            }
            return GlobalConstants.VALIDATE_TODAY;
        }

        public static string getValidityCodeByName(string name)
        {
            if (nvl(name).Equals(GlobalConstants.VALIDATE_FOREVER))
            {
                return "1";
            }
            if (nvl(name).Equals(GlobalConstants.VALIDATE_TODAY))
            {
                return "0";
            }
            if (nvl(name).Equals("IOC"))
            {
                return "4";
            }
            return "0";
        }

        public static string getCloseFlagByCd(string code)
        {
            // An unknown code shows as option 0, and getCloseFlagCdByName maps unknown names back
            // to "0".
            if (nvl(code).Equals("1"))
            {
                return GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_1;
            }
            if (nvl(code).Equals("0"))
            {
                return GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_0;
            }
            if (nvl(code).Equals("2"))
            {
                return GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_2;
            }
            return GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_0;
        }

        public static string getCloseFlagCdByName(string name)
        {
            if (nvl(name).Equals(GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_1))
            {
                return "1";
            }
            if (nvl(name).Equals(GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_0))
            {
                return "0";
            }
            if (nvl(name).Equals(GlobalConstants.TRADE_TRIGGER_QUALITY_OPTION_2))
            {
                return "2";
            }
            return "0";
        }

        public static void logException(Exception ex)
        {
            // Nothing is written before initLogFile has created exceptionLog. Exceptions raised
            // earlier in startup are therefore dropped silently.
            if (GlobalValues.exceptionLog != null)
            {
                GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, string.Concat(new object[] { ex.GetType().ToString(), ":", ex.TargetSite, ex.Message, ex.StackTrace, ";Environment.StackTrace:" + Environment.StackTrace }));
                // While the form with key 2010 is open, each logged exception is also forwarded to
                // it.
                if (FormIsExist(2010))//打开异常警告
                {
                    InfoData iData = new InfoData();
                    iData.Info = ex;
                    iData.InfoType = 1197;
                    getFormByFormKey(2010).SendInfoToFrom(iData);
                }
            }
        }

        public static int GetFontHeight(Graphics g, Font font)
        {
            try
            {
                // The Graphics passed in is disposed after measuring, so the caller must not draw
                // with it afterwards.
                SizeF size = g.MeasureString("X", font);
                g.Dispose();
                return (int)size.Height;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }

        public static int GetFontWidth(Graphics g, Font font, string text)
        {
            try
            {
                // As in GetFontHeight, g is disposed here.
                SizeF size = g.MeasureString(text, font);
                g.Dispose();
                return (int)size.Width;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }

        public static int GetFontWidth(string text,Font f)
        {
            try
            {
                // This reuses the single shared LabelTest control, which keeps the font and text
                // of the last call. On failure it returns the character count, which is not a
                // pixel width.
                GlobalValues.LabelTest.Font = f;
                GlobalValues.LabelTest.Text = text;
                return GlobalValues.LabelTest.Width;
            }
            catch (Exception ex)
            {
                logException(ex);
                return text.Length;
            }
        }

        public static float GetStringWidth(Graphics g, Font font, string text)
        {
            try
            {
                return g.MeasureString(text, font).Width;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }

        public static int getNextMessageID()
        {
            try
            {
                lock (GlobalValues.messageIDobj)
                {
                    GlobalValues.messageID++;
                }
                return GlobalValues.messageID;
            }
            catch (Exception ex)
            {
                logException(ex);
                return GlobalValues.messageID;
            }

        }

        public static void logOperation(string data)
        {
            if (GlobalValues.operationLog != null)
            {
                // Rotation fires once the current operation log grows past OptionLogSize * 1024.
                // For example, an OptionLogSize of 2048 from the ini gives a limit of 2097152. A
                // missing or unreadable setting parses to 0, so the limit is 0.
                if (GlobalValues.operationLog.s.Length > GlobalValues.OptionLogSize * 1024)
                {
                    lock (GlobalValues.operationLog.sw)
                    {
                        string path = "";
                        String filename = "";
                        bool b = true;
                        int sub = 1;
                        Encoding LogEncoding = new UTF8Encoding(false);
                        path = GlobalValues.operationLog.logFile.Substring(0, GlobalValues.operationLog.logFile.LastIndexOf(@"\")+1);
                        filename = GlobalValues.operationLog.logFile.Substring(GlobalValues.operationLog.logFile.LastIndexOf(@"\")+1);
                        String today = DateTime.Now.ToString("yyyyMMdd");
                        // This tries _sub1, _sub2 and so on until a free name is found.
                        // "operationLog_yyyyMMddX.txt" becomes "operationLog_yyyyMMddX_sub1.txt",
                        // and a name that already carries _subN has its number replaced rather
                        // than a second suffix added. sub starts again at 1 on every rotation.
                        while (b)
                        {
                            if (filename.IndexOf("sub") != -1)
                            {
                                filename = filename.Substring(0, filename.LastIndexOf("_sub") + 4) + sub + ".txt";
                            }
                            else
                            {
                                filename = filename.Substring(0, filename.LastIndexOf(".")) + "_sub" + sub + ".txt";
                            }
                            if (!File.Exists(path + today + "\\" + filename))
                            {
                                path = path + filename;
                                // The old logger is closed before the replacement is assigned. Any
                                // code still holding the previous WriteLog instance is left with a
                                // closed logger.
                                GlobalValues.operationLog.close();
                                GlobalValues.operationLog = new WriteLog(path, GlobalValues.Loglevel, LogEncoding);
                                b = false;
                            }
                            sub++;
                        }
                    }
                }
                GlobalValues.operationLog.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void logOperationObj(object data)
        {
            if (GlobalValues.operationLog != null)
            {
                // This is the same rotation as logOperation. The two copies must be changed
                // together, or the two entry points will name and rotate files differently.
                if (GlobalValues.operationLog.s.Length > GlobalValues.OptionLogSize * 1024)
                {
                    lock (GlobalValues.operationLog.sw)
                    {
                        string path = "";
                        String filename = "";
                        bool b = true;
                        int sub = 1;
                        Encoding LogEncoding = new UTF8Encoding(false);
                        path = GlobalValues.operationLog.logFile.Substring(0, GlobalValues.operationLog.logFile.LastIndexOf(@"\") + 1);
                        filename = GlobalValues.operationLog.logFile.Substring(GlobalValues.operationLog.logFile.LastIndexOf(@"\") + 1);
                        String today = DateTime.Now.ToString("yyyyMMdd");
                        while (b)
                        {
                            if (filename.IndexOf("sub") != -1)
                            {
                                filename = filename.Substring(0, filename.LastIndexOf("_sub") + 4) + sub + ".txt";
                            }
                            else
                            {
                                filename = filename.Substring(0, filename.LastIndexOf(".")) + "_sub" + sub + ".txt";
                            }
                            if (!File.Exists(path + today + "\\" + filename))
                            {
                                path = path + filename;
                                GlobalValues.operationLog.close();
                                GlobalValues.operationLog = new WriteLog(path, GlobalValues.Loglevel, LogEncoding);
                                b = false;
                            }
                            sub++;
                        }
                    }
                }
                GlobalValues.operationLog.log(LogLevel.IMPORTANT, data);
            }
        }
    }
}
