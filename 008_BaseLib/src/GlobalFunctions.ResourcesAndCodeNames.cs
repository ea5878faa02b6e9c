/*
 * Loads multi-language display text into shared dictionaries in GlobalValues and provides small
 * lookups that turn stored codes into display names and back. loadResourceData reads every file in
 * the resource folder, or three embedded resources if the folder is missing, and sends each
 * trimmed line to addOneResourceData. That method splits the line into a key and a value and
 * merges it into multiLanDic, and also into the two-level multiLanDicCommon for keys starting with
 * "Common_". The other helpers parse values, map fonts and colours, check order types per
 * exchange, and hand out message IDs under a shared lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonClassLib;
using AuthCommon;
using System.Reflection;
using System.Drawing;
using BaseLib.TelnoRio.Communication;
using System.Text;
using System.Diagnostics;

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        /// <summary>
        /// Stores the path before trying to create it, so SelfConfigPath is set even if creation
        /// fails. A null or empty path is stored but no directory is created. Exceptions are logged
        /// and not rethrown.
        /// </summary>
        public static void setSelfConfigDirectory(string path)
        {
            try
            {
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
                // This is the folder the application was loaded from, not the process working
                // directory. On failure the caller gets an empty string.
                return System.AppDomain.CurrentDomain.BaseDirectory;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return "";
            }
        }
        /// <summary>
        /// Merges one "key=value" line, tagged with the language lan, into the shared dictionaries.
        /// For an existing key, setValue is called again on the same MultiLanTxt, so files for
        /// other languages add to the entry instead of replacing it. Exceptions are logged and the
        /// line is skipped.
        /// </summary>
        private static void addOneResourceData(string line,string lan)
        {
            try
            {
                // The split is at the first "=", so the value may contain further "=" signs. Lines
                // with no "=", or with "=" as the first character (index 0, an empty key), are
                // ignored. Blank lines are therefore ignored too.
                int index = line.IndexOf("=");
                if (index > 0)
                {


                    string key = line.Substring(0, index);
                    string value = line.Substring(index + 1);

                    // A "Common_" key is stored twice: grouped under a shortened key in
                    // multiLanDicCommon, and under its full key in multiLanDic below.
                    if (key.StartsWith("Common_"))//通用控件翻译，可以不必多次添加
                    {
                        string middlekey = key.Replace("Common_", "");
                        string topkey = middlekey;
                        // Example: key "Common_Button_OK" gives middlekey "Button_OK" and topkey
                        // "Button". If middlekey has no underscore after its first character,
                        // topkey equals middlekey.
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
                            lan2.setValue(value, lan);
                            middleMap.Add(middlekey, lan2);

                            GlobalValues.multiLanDicCommon.TryAdd(topkey, middleMap);
                        }
                        else
                        {
                            middleMap = GlobalValues.multiLanDicCommon[topkey];
                            // A null group is left as it is, so that key's text is dropped from
                            // the common map but is still added to multiLanDic below.
                            if (middleMap != null)
                            {
                                MultiLanTxt translations = null;
                                if (!middleMap.ContainsKey(middlekey))
                                {
                                    translations = new MultiLanTxt();
                                    translations.key = middlekey;
                                    translations.setValue(value, lan);
                                    middleMap.Add(middlekey, translations);
                                }
                                else
                                {
                                    translations = middleMap[middlekey];
                                    if (translations != null)
                                    {
                                        translations.setValue(value, lan);
                                    }
                                }
                            }
                        }
                    }

                    MultiLanTxt lanNow = null;
                    // This runs for every key, including "Common_" ones, so any key can be found
                    // by its full name.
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
        /// <summary>
        /// Builds the translation tables once from disk, or from embedded resources if the folder
        /// does not exist. Callers must run it before text is looked up. Errors are logged and
        /// whatever was loaded before the error stays in place.
        /// </summary>
        public static void loadResourceData()
        {
            try
            {
                if (System.IO.Directory.Exists(GlobalValues.resourceFilePath))
                {
                    DirectoryInfo folder = new DirectoryInfo(GlobalValues.resourceFilePath);
                    // Every file in the folder is read, whatever its extension.
                    foreach (FileInfo file in folder.GetFiles())
                    {
                        // Example: "Resource_zh-CN.data" gives the language key "zh-CN". A file
                        // that does not follow the pattern uses its whole name, minus those
                        // substrings, as the language key.
                        string lanKey = file.Name.Replace("Resource_", "").Replace(".data", "");
                        // The path is joined by simple concatenation, so resourceFilePath must end
                        // with a directory separator for the file to be found.
                        string fileName = GlobalValues.resourceFilePath + file.Name;
                        if (File.Exists(fileName))
                        {
                            string[] lineArr = getFileContent_UTF8(fileName);
                            if (lineArr != null)
                            {
                                for (int j = 0; j < lineArr.Length; j++)
                                {
                                    // "\r" is removed and the line is trimmed, so surrounding
                                    // spaces never become part of the key or value.
                                    string ZiDian = lineArr[j].Replace("\r", "").Trim();
                                    addOneResourceData(ZiDian, lanKey);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Assembly parent = Assembly.Load("MyAssembly");
                    Assembly asm = Assembly.GetExecutingAssembly();
                    Stream stream = null;
                    StreamReader stmreader = null;
                    // Each language has its own try block, so a missing or unreadable resource
                    // only skips that language. A missing name makes GetManifestResourceStream
                    // return null, and the StreamReader constructor then throws. The next language
                    // is still loaded.
                    try
                    {
                        // The manifest name must match exactly, with no namespace prefix.
                        // Languages load in the order en-US, zh-CN, zh-TW.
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
                        // The reader and stream are closed in finally, so each language's stream
                        // is released before the variables are reused for the next one.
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








        /// <summary>
        /// Unparseable input returns 0, so "abc", "0" and an out-of-range value such as
        /// "9223372036854775808" all give 0.
        /// </summary>
        public static long PaseLong(string str)
        {
            long parsed = 0L;
            if (long.TryParse(GlobalFunctions.nvl(str), out parsed))
            {
                return parsed;
            }
            return 0L;
        }




        /// <summary>
        /// ColorTranslator.FromHtml accepts forms such as "#FF0000" or a known colour name. Invalid
        /// text throws to the caller because nothing is caught here.
        /// </summary>
        public static Color getColorByStr(string colorStr)
        {
            return ColorTranslator.FromHtml(colorStr);
        }

        /// <summary>
        /// The match is exact and case-sensitive and yields a single style: "bold" or "Bold,
        /// Italic" both give Regular.
        /// </summary>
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










        public static bool isNull(string str)
        {
            // Whitespace-only text counts as null here, so "   " returns true.
            if ((str == null) || str.Trim().Equals(""))
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Decides whether an order with these codes is accepted for the exchange and commodity.
        /// Order type codes follow getOrderTypeByCd ("1" limit, "2" market, "3" stop limit, "4"
        /// stop market); validate "2" is GTD and "1" is day. A hard rejection returns false at
        /// once, while per-exchange rules clear support and fall through. Any exception is logged
        /// and the current value of support is returned.
        /// </summary>
        public static bool checkIsSupportOrderType(string exchangeNo, string commodityNo, string orderType, string validate)
        {
            bool support = true;
            try
            {
                //不支持的：
                if (validate == "2")//GTD
                {
                    if (orderType == "2" || orderType == "4")//GTD不支持市价或止损市价
                    {
                        // Only these exchanges accept GTD market or stop-market orders; eCBOT
                        // accepts only plain market. Example: eCBOT with orderType "4" and
                        // validate "2" is not allowed, so the method returns false.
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
                // The domestic futures exchanges reject market, stop market and any GTD order
                // outright, whatever the commodity.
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
                            // For these two commodities, GTD is refused with either stop order
                            // type; limit and market GTD pass this check.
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
                            // For BRN, GAS and WBS, only day orders of type limit, market or stop
                            // limit pass.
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
                        // These four commodities reject GTD for every order type.
                        if ((commodityNo == "JB" || commodityNo == "TW" || commodityNo == "NK" || commodityNo == "CN") && (validate == "2"))//“成交即取消” 和 “当日有效“可用
                        {
                            support = false;
                        }
                    }
                    else if (exchangeNo == "TOCOM")
                    {
                        // RSS commodities reject GTD for every order type. The first check already
                        // rejects GTD market orders for them.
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
                            // HKEX accepts only day limit orders, for every commodity.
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
                            // Limit orders pass with any validity, and market orders pass only as
                            // day orders. Example: orderType "2" with validate "2" makes both
                            // parts true, so support becomes false.
                            if (orderType != "1" && (validate != "1" || orderType != "2"))
                            {
                                support = false;
                            }
                        }
                    }
                    else if (exchangeNo == "KRX")
                    {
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
                        // The self-defined strategy commodity follows the same rule as KRX: day
                        // orders, limit or market only.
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


        /// <summary>
        /// Maps "1", "2" and "3" to the latest, buy and sale trigger names. A blank or unknown code
        /// gives an empty string.
        /// </summary>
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

        /// <summary>
        /// The reverse of the method above, except that a blank or unknown name defaults to "1"
        /// (latest). So "" becomes "" and then "1" on a round trip. Only an exception returns an
        /// empty string.
        /// </summary>
        public static string getYingSunSetTriggerTypeCodeByName(string name)
        {
            try
            {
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
                // The text found for this key is used as a composite format string, with
                // TriggerCondition as argument 0. If formatting throws, for example on stray
                // braces in the translation, the bare number is returned instead.
                return string.Format(getTxtByKey("StopLossProfitSet_Trigger_Option_1", null), TriggerCondition);
            }
            catch (Exception ex)
            {
                logException(ex);
                return TriggerCondition.ToString();
            }
        }
        /// <summary>
        /// Any code other than "1" to "4", including blank, falls back to the limit name, so an
        /// unknown code shows as limit.
        /// </summary>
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



        /// <summary>
        /// Unknown or blank codes fall back to option 0, the same default that getCloseFlagCdByName
        /// uses in reverse.
        /// </summary>
        public static string getCloseFlagByCd(string code)
        {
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

        /// <summary>
        /// Names are compared exactly after nvl, and an unmatched name maps to "0".
        /// </summary>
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




        /// <summary>
        /// Measures text by putting it into the shared LabelTest and reading back the label's
        /// width. Callers share and change that one control, so calls belong on the UI thread that
        /// owns it. On failure the text's character count is returned, not pixels.
        /// </summary>
        public static int GetFontWidth(string text,Font f)
        {
            try
            {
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


        public static int getNextMessageID()
        {
            try
            {
                // The lock makes the increment and the read one step, so callers on different
                // threads never receive the same ID from this path.
                lock (GlobalValues.messageIDobj)
                {
                    GlobalValues.messageID++;
                    return GlobalValues.messageID;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                // This fallback reads the counter without incrementing it, so it may repeat an ID
                // already handed out.
                return GlobalValues.messageID;
            }

        }


    }
}
