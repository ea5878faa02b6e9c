using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonClassLib;
using System.Security.Cryptography;
using System.IO.Compression;
using BaseLib.Bean;
using System.Linq;
using BaseLib.CustomControl;
using BaseLib.Input;
using System.Media;
using DRABEMEX_PROTypes;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        public static void logStrategyRunLog(StrategyRunLogInfo data)
        {
            if (GlobalValues.strategyRunLog != null)
            {
                string data_tmp;
                if (GlobalValues.strategyRunLog.s.Length > GlobalValues.OptionLogSize * 1024)
                {
                    lock (GlobalValues.strategyRunLog.sw)
                    {
                        string folderName = "";
                        string fileName = "";
                        bool hasEmptyFileFlag = true;
                        int subIndex = 1;
                        Encoding fileEnconing = new UTF8Encoding(false);
                        folderName = GlobalValues.strategyRunLog.logFile.Substring(0, GlobalValues.strategyRunLog.logFile.LastIndexOf("\\") + 1);
                        fileName = GlobalValues.strategyRunLog.logFile.Substring(GlobalValues.strategyRunLog.logFile.LastIndexOf("\\") + 1);
                        string dirName = DateTime.Now.ToString("yyyyMMdd");
                        while (hasEmptyFileFlag)
                        {
                            if (fileName.IndexOf("sub") != -1)
                            {
                                fileName = fileName.Substring(0, fileName.LastIndexOf("_sub") + 4) + subIndex + ".txt";
                            }
                            else
                            {
                                fileName = fileName.Substring(0, fileName.LastIndexOf(".")) + "_sub" + subIndex + ".txt";
                            }
                            string tmpPath = folderName + dirName + "\\" + fileName;
                            if (!File.Exists(tmpPath))
                            {
                                folderName = folderName + fileName;
                                GlobalValues.strategyRunLog.close();
                                GlobalValues.strategyRunLog = new WriteLog(folderName, GlobalValues.Loglevel, fileEnconing);
                                hasEmptyFileFlag = false;
                            }
                            subIndex++;
                        }
                    }
                }
                data_tmp = EncryptDES("@" + data.logTime + "@" + data.logContent);
                GlobalValues.strategyRunLog.log(LogLevel.IMPORTANT, data_tmp);
            }
        }

        public static void logMarketMakerRunLog(StrategyRunLogInfo data)
        {
            if (GlobalValues.marketMakerRunLog != null)
            {
                string data_tmp;
                if (GlobalValues.marketMakerRunLog.s.Length > GlobalValues.OptionLogSize * 1024)
                {
                    lock (GlobalValues.marketMakerRunLog.sw)
                    {
                        string folderName = "";
                        string fileName = "";
                        bool hasEmptyFileFlag = true;
                        int subIndex = 1;
                        Encoding fileEnconing = new UTF8Encoding(false);
                        folderName = GlobalValues.marketMakerRunLog.logFile.Substring(0, GlobalValues.marketMakerRunLog.logFile.LastIndexOf("\\") + 1);
                        fileName = GlobalValues.marketMakerRunLog.logFile.Substring(GlobalValues.marketMakerRunLog.logFile.LastIndexOf("\\") + 1);
                        string dirName = DateTime.Now.ToString("yyyyMMdd");
                        while (hasEmptyFileFlag)
                        {
                            if (fileName.IndexOf("sub") != -1)
                            {
                                fileName = fileName.Substring(0, fileName.LastIndexOf("_sub") + 4) + subIndex + ".txt";
                            }
                            else
                            {
                                fileName = fileName.Substring(0, fileName.LastIndexOf(".")) + "_sub" + subIndex + ".txt";
                            }
                            string tmpPath = folderName + dirName + "\\" + fileName;
                            if (!File.Exists(tmpPath))
                            {
                                folderName = folderName + fileName;
                                GlobalValues.marketMakerRunLog.close();
                                GlobalValues.marketMakerRunLog = new WriteLog(folderName, GlobalValues.Loglevel, fileEnconing);
                                hasEmptyFileFlag = false;
                            }
                            subIndex++;
                        }
                    }
                }
                data_tmp = EncryptDES("@" + data.logTime + "@" + data.logContent);
                GlobalValues.marketMakerRunLog.log(LogLevel.IMPORTANT, data_tmp);
            }
        }

        public static void logReceived(string data)
        {
            if (GlobalValues.receivedLog != null)
            {
                data = EncryptDES(data);
                GlobalValues.receivedLog.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void msgLogReceived(string data)
        {
            if (GlobalValues.receivedLogMsg != null)
            {
                data = EncryptDES(data);
                GlobalValues.receivedLogMsg.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void allLogReceived(string data)
        {
            if (GlobalValues.receivedLogAll != null)
            {
                data = EncryptDES(data);
                GlobalValues.receivedLogAll.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void logReceivedObj(Object data)
        {
            if (GlobalValues.receivedLog != null)
            {
                GlobalValues.receivedLog.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void logTradeData(string title, string data = null, Object obj = null)
        {
            if (GlobalValues.tradeLog != null)
            {
                string data_tmp = title;
                if (!string.IsNullOrEmpty(data))
                {
                    data_tmp = data_tmp + " " + data;
                }
                data_tmp = EncryptDES(data_tmp);

                GlobalValues.tradeLog.log(LogLevel.IMPORTANT, data_tmp);
                if (obj != null)
                {
                    GlobalValues.tradeLog.log(LogLevel.IMPORTANT, obj);
                }
            }
        }

        public static void logSended(string data)
        {
            if (GlobalValues.requestLog != null)
            {
                data = EncryptDES(data);
                GlobalValues.requestLog.log(LogLevel.IMPORTANT, data);
            }
        }

        public static void logSendedObj(Object data)
        {
            if (GlobalValues.requestLog != null)
            {
                GlobalValues.requestLog.log(LogLevel.IMPORTANT, data);
            }
        }

        //load指定ini文件内容
        public static ConcurrentDictionary<string, Dictionary<string, string>> getIniFileContent(string fileName, bool needDecrypt = false)
        {
            ConcurrentDictionary<string, Dictionary<string, string>> myDic = new ConcurrentDictionary<string, Dictionary<string, string>>();
            try
            {
                if (!File.Exists(fileName))
                {
                    return myDic;
                }

                Encoding fileEnconing = getFileEncoding(fileName);
                if (fileEnconing != null && fileEnconing.EncodingName.IndexOf("UTF") >= 0)
                {
                    return getIniFileContent(fileName, needDecrypt, fileEnconing);
                }
                else
                {
                    return getIniFileContent(fileName, needDecrypt, Encoding.GetEncoding("GB2312"));
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return myDic;
            }
        }

        //load指定ini文件内容
        public static ConcurrentDictionary<string, Dictionary<string, string>> getIniFileContent(string fileName, bool needDecrypt, Encoding encoding)
        {
            ConcurrentDictionary<string, Dictionary<string, string>> myDic = new ConcurrentDictionary<string, Dictionary<string, string>>();
            try
            {
                string[] fileInfo = getFileContent(fileName);
                if (fileInfo != null)
                {
                    string sectionName = "";
                    for (int n = 0; n < fileInfo.Length; n++)
                    {
                        string info = fileInfo[n].Replace("\r", "").Trim();
                        if (info.StartsWith("[") && info.EndsWith("]"))
                        {
                            sectionName = info.Substring(1, info.Length - 2);
                            if (!myDic.ContainsKey(sectionName))
                            {
                                myDic.TryAdd(sectionName, new Dictionary<string, string>());
                            }
                        }
                        else
                        {
                            int index = info.IndexOf("=");
                            if (index > 0)
                            {
                                string key = info.Substring(0, index);

                                string value = info.Substring(index + 1);
                                Dictionary<string, string> sectionDic = null;
                                if (myDic.ContainsKey(sectionName))
                                {
                                    sectionDic = myDic[sectionName];
                                }
                                else
                                {
                                    sectionDic = new Dictionary<string, string>();
                                    if (string.IsNullOrEmpty(sectionName))
                                    {
                                        myDic.TryAdd("undefined section", sectionDic);
                                    }
                                    else
                                    {
                                        myDic.TryAdd(sectionName, sectionDic);
                                    }
                                }

                                if (sectionDic.ContainsKey(key))
                                {
                                    sectionDic[key] = value;
                                }
                                else
                                {
                                    sectionDic.Add(key, value);
                                }
                            }
                        }
                    }
                }

                return myDic;
            }
            catch (Exception ex)
            {
                logException(ex);
                return myDic;
            }
        }

        public static string EncryptDES(string encryptString)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }

        public static string DecryptDES(string decryptString)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                logException(ex);
                return decryptString;
            }
        }

        //获取指定文件的文件内容
        public static string[] getFileContent(string fileName)
        {
            try
            {
                string[] returnStr = null;
                if (!File.Exists(fileName))
                {
                    return returnStr;
                }

                //兼容以前的程序
                if (GlobalValues.SystemSetConfig.Count != 0)
                {
                    fileName = checkSelfPathModifyTime(fileName);
                }

                Encoding fileEnconing = getFileEncoding(fileName);
                if (fileEnconing != null && fileEnconing.EncodingName.IndexOf("UTF") >= 0)
                {
                    returnStr = getFileContent_UTF8(fileName);
                }
                else
                {
                    returnStr = getFileContent_GB2312(fileName);
                }
                if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName) && returnStr != null)
                {
                    for (int n = 0; n < returnStr.Length; n++)
                    {
                        returnStr[n] = DecryptDES(returnStr[n]);
                    }
                }
                return returnStr;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        //以GB2312读取指定文件的文件内容
        public static string[] getFileContent_GB2312(string fileName)
        {
            try
            {
                string result = "";
                if (!File.Exists(fileName))
                {
                    return null;
                }

                using (Stream iFileStream = new FileStream(fileName, FileMode.Open))
                {
                    using (StreamReader sReader = new StreamReader(iFileStream, Encoding.GetEncoding("GB2312")))
                    {
                        result = sReader.ReadToEnd();
                        sReader.Close();
                    }

                    iFileStream.Close();
                }

                if (result != "")
                {
                    string[] rr = result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int n = 0; n < rr.Length; n++)
                    {
                        rr[n] = rr[n].TrimEnd(new char[0]);
                    }
                    return rr;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        //以UTF-8读取指定文件的文件内容
        public static string[] getFileContent_UTF8(string fileName)
        {
            try
            {
                string result = "";
                if (!File.Exists(fileName))
                {
                    return null;
                }

                using (Stream iFileStream = new FileStream(fileName, FileMode.Open))
                {
                    using (StreamReader sReader = new StreamReader(iFileStream, new UTF8Encoding(false)))
                    {
                        result = sReader.ReadToEnd();
                        sReader.Close();
                    }

                    iFileStream.Close();
                }

                if (result != "")
                {
                    //必须去掉字符串首部的"\n"
                    string[] rr = result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int n = 0; n < rr.Length; n++)
                    {
                        rr[n] = rr[n].Trim();
                    }
                    return rr;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        //得到当前文件的编码类型
        public static Encoding getFileEncoding(string fileName)
        {
            try
            {
                IdentifyEncoding fileEncoder = new IdentifyEncoding();
                FileInfo file = new FileInfo(fileName);
                return fileEncoder.GetEncoding(fileEncoder.GetEncodingName(file));
            }
            catch (Exception ex)
            {
                logException(ex);
                return System.Text.Encoding.Default;
            }
        }

        public static bool updateDictionaryValue(string section, string key, string value, ConcurrentDictionary<string, Dictionary<string, string>> dic, bool addOrReplaceFlag = true)
        {
            try
            {
                if (dic == null || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(key))
                {
                    return false;
                }

                if (!dic.ContainsKey(section))
                {
                    dic.TryAdd(section, new Dictionary<string, string>());
                }

                if (!dic[section].ContainsKey(key))
                {
                    if (addOrReplaceFlag)
                    {
                        dic[section].Add(key, value);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    dic[section][key] = value;
                    return true;
                }
            }
            catch (Exception e)
            {
                logException(e);
                return false;
            }
        }

        public static List<string> changeDictionaryToListString(ConcurrentDictionary<string, Dictionary<string, string>> dic)
        {
            try
            {
                if (dic == null)
                {
                    return null;
                }

                List<string> saveInfo = new List<string>();

                foreach (KeyValuePair<string, Dictionary<string, string>> d in dic)
                {
                    saveInfo.Add("[" + d.Key + "]");
                    foreach (KeyValuePair<string, string> s in d.Value)
                    {
                        saveInfo.Add(s.Key + "=" + s.Value);
                    }
                }
                return saveInfo;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        //保存文件信息,以UTF-8文件格式保存
        public static void saveFileContent_UTF8(string fileName, List<string> infoList)
        {
            try
            {
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch (Exception e)
                {
                    logException(e);
                }

                Stream iFileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(iFileStream, new UTF8Encoding(true));
                for (int n = 0; n < infoList.Count; n++)
                {
                    string infoList_tmp = infoList[n].Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                    if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName))
                    {
                        //配置文件加密
                        infoList_tmp = EncryptDES(infoList_tmp);
                    }
                    sWriter.WriteLine(infoList_tmp);
                }
                sWriter.Flush();
                sWriter.Close();
                iFileStream.Close();
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        //保存文件信息,以UTF-8文件格式保存
        public static void SaveFileContent(string fileName, string content)
        {
            try
            {
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch (Exception e)
                {
                    logException(e);
                }

                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                Stream iFileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(iFileStream, new UTF8Encoding(true));
                sWriter.WriteLine(content);

                sWriter.Flush();
                sWriter.Close();
                iFileStream.Close();
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        //保存文件信息,以GB2312文件格式保存
        public static void saveFileContent_GB2312(string fileName, List<string> infoList)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                Stream iFileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(iFileStream, Encoding.GetEncoding("GB2312"));
                for (int n = 0; n < infoList.Count; n++)
                {
                    string infoList_tmp = infoList[n].Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                    if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName))
                    {
                        //配置文件加密
                        infoList_tmp = EncryptDES(infoList_tmp);
                    }
                    sWriter.WriteLine(infoList_tmp);
                }
                sWriter.Flush();
                sWriter.Close();
                iFileStream.Close();
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        //保存文件信息,以指定文件编码保存该文件
        public static void saveFileContent(string fileName, List<string> infoList)
        {
            try
            {
                Encoding fileEnconing = null;
                if (File.Exists(fileName))
                {
                    fileEnconing = getFileEncoding(fileName);
                    File.Delete(fileName);
                }

                if (fileEnconing == null || fileEnconing.EncodingName.IndexOf("UTF") >= 0)
                {
                    saveFileContent_UTF8(fileName, infoList);
                }
                else
                {
                    saveFileContent_GB2312(fileName, infoList);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="player">声音播放只能一次只播一条消息</param>
        /// <param name="fileName">声音文件</param>
        public static void playVoice(SoundPlayer player, string fileName)
        {
            try
            {
                if (player == null)
                {
                    player = new SoundPlayer();
                    player.SoundLocation = fileName;

                    player.Load();
                }

                player.Play();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// 加载配置信息
        /// </summary>
        public static string getIniValueFromDic(string section, string key, ConcurrentDictionary<string, Dictionary<string, string>> content)
        {
            string returnValue = "";
            try
            {
                if (content == null)
                {
                    return "";
                }

                Dictionary<string, string> secDic = new Dictionary<string, string>();
                if (content.TryGetValue(section, out secDic))
                {
                    if (!secDic.TryGetValue(key, out returnValue))
                    {
                        returnValue = "";
                    }
                }

                return returnValue;
            }
            catch (Exception e)
            {
                logException(e);
                return returnValue;
            }
        }
        public static string GetValue(string section, string key, ConcurrentDictionary<string, Dictionary<string, string>> content, bool multiLanguage = false)
        {
            if (multiLanguage)
            {
                key = key + string.Format("_{0}", GlobalValues.Language);
            }

            return getIniValueFromDic(section, key, content);
        }

        //通过股票信息类获取对应单位名称
        public static string getUnitNameByStockInfo(StockInfo stock)
        {
            string unitName = "";
            try
            {
                if (stock == null)
                {
                    return "";
                }
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut || stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    unitName = getTxtByKey("Common_UnitName_Futures");
                }
                else
                {
                    unitName = getTxtByKey("Common_UnitName_Stock");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return unitName;
        }

        //通过Key值获取资源文件中的value
        public static string getTxtByKey(string key, string[] param = null)
        {
            try
            {
                if (GlobalValues.multiLanDic.Count == 0)
                {
                    //初始化时还没有载入资源文件信息，需要手动读取
                    loadResourceData();
                }

                if (GlobalValues.multiLanDic.ContainsKey(key))
                {
                    if (param == null)
                    {
                        return GlobalValues.multiLanDic[key].getValue(GlobalValues.currentLanguage);
                    }
                    else
                    {
                        string temp = GlobalValues.multiLanDic[key].getValue(GlobalValues.currentLanguage);
                        for (int n = 0; n < param.Length; n++)
                        {
                            temp = temp.Replace("{" + n + "}", param[n]);
                        }
                        return temp;
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                logException(e);
                return "";
            }
        }

        //获取资源文件中所有包含指定索引的value
        public static List<KeyValuePair<string, MultiLanTxt>> getListByKey(string key)
        {
            List<KeyValuePair<string, MultiLanTxt>> returnLst = new List<KeyValuePair<string, MultiLanTxt>>();
            try
            {
                if (GlobalValues.multiLanDic.Count == 0)
                {
                    //初始化时还没有载入资源文件信息，需要手动读取
                    loadResourceData();
                }

                foreach (KeyValuePair<string, MultiLanTxt> d in GlobalValues.multiLanDic)
                {
                    if (d.Key.StartsWith(key))
                    {
                        returnLst.Add(d);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return returnLst;
        }

        //循环修改下拉菜单中的文字
        public static void changeTxt(System.Windows.Forms.ToolStripMenuItem dropdownMenu)
        {
            try
            {
                if (dropdownMenu != null)
                {
                    foreach (object item in dropdownMenu.DropDownItems)
                    {
                        if (item is System.Windows.Forms.ToolStripMenuItem)
                        {
                            System.Windows.Forms.ToolStripMenuItem menu = (System.Windows.Forms.ToolStripMenuItem)item;
                            string txt = getTxtByKey(menu.Name);
                            if (!string.IsNullOrEmpty(txt))
                            {
                                menu.Text = txt;
                                if ((GlobalValues.CurrentUserType == "1") && (txt.IndexOf(GlobalValues.codeNameFutures) >= 0))
                                {
                                    menu.Text = txt.Replace(GlobalValues.codeNameFutures, GlobalValues.codeNameStockHK);
                                }
                            }
                            if (menu.DropDownItems.Count > 0)
                            {
                                changeTxt(menu);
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

        public static void changeCodeName(object ctl)
        {

        }
        public static void changeTxt(System.Windows.Forms.MenuStrip item)
        {
            try
            {
                if (item != null)
                {
                    foreach (object ctl in item.Items)
                    {
                        if (ctl is System.Windows.Forms.ToolStripMenuItem)
                        {
                            System.Windows.Forms.ToolStripMenuItem menu = (System.Windows.Forms.ToolStripMenuItem)ctl;
                            string txt = getTxtByKey(menu.Name);
                            if (!string.IsNullOrEmpty(txt))
                            {
                                menu.Text = txt;
                            }
                            changeCodeName(menu);
                            if (menu.DropDownItems.Count > 0)
                            {
                                changeTxt(menu);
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

        /// <summary>
        /// 声明：如果TabControl的TabPage控件Name有"_"分割符，那么修改语言时以"_"前的Name为标准
        /// </summary>
        private static void changeTabControlLanguage(TabControl tabControl, Control form)
        {
            try
            {
                foreach (TabPage ctlPage in tabControl.TabPages)
                {
                    string ctlPageTMP = ctlPage.Name;
                    int splitIndex = ctlPageTMP.LastIndexOf("_");
                    if (splitIndex > 0)
                    {
                        ctlPageTMP = ctlPageTMP.Substring(0, splitIndex);
                    }
                    if (GlobalValues.multiLanDicCommon.ContainsKey(ctlPageTMP))
                    {
                        Dictionary<string, MultiLanTxt> dicTmp = GlobalValues.multiLanDicCommon[ctlPageTMP];
                        List<string> lanKeys = dicTmp.Keys.ToList<string>();
                        for (int keyIndex = 0; keyIndex < lanKeys.Count; keyIndex++)
                        {
                            string ctlText = dicTmp[lanKeys[keyIndex]].getValue(GlobalValues.currentLanguage);
                            if (!string.IsNullOrEmpty(ctlText))
                            {
                                ctlPage.Text = ctlText;
                                changeCodeName(ctlPage);
                            }
                        }
                    }
                    else
                    {
                        string ctlText = getTxtByKey(tabControl.Name + "_" + ctlPage.Name);
                        if (!string.IsNullOrEmpty(ctlText))
                        {
                            ctlPage.Text = ctlText;
                            changeCodeName(ctlPage);
                        }
                    }
                    changeFormLanguage(ctlPage);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        public static void ChangeControlColorMenu(Control control)
        {
            try
            {
                control.BackColor = GlobalValues.MainMenuBackColor;
                control.ForeColor = GlobalValues.MainMenuFontColor;
                foreach (Control ctl in control.Controls)
                {
                    if (ctl.Name == "FormLoginPanel_button_Login" || ctl.Name == "FormLoginPanel_button_LoginInner")
                    {
                        ctl.BackColor = Color.Transparent;
                    }
                    else if (ctl is DoubleBufferDataGridView)
                    {
                        DoubleBufferDataGridView dg = ctl as DoubleBufferDataGridView;
                        dg.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainMenuBackColor;
                        dg.BackgroundColor = GlobalValues.MainMenuBackColor;
                        dg.GridColor = GlobalValues.DataGridGridColor;
                        dg.Font = new Font(dg.Font.Name, GlobalValues.GridFontSize, FontStyle.Regular);
                    }
                    else if (ctl is ZDComboBoxBack)
                    {
                        (ctl as ZDComboBoxBack).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (ctl is ZDComboBox)
                    {
                        (ctl as ZDComboBox).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (ctl is ZDButton)
                    {
                        ZDButton zdButton = ctl as ZDButton;
                        zdButton.setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.DataGridGridColor);
                        if (zdButton.Tag != null && zdButton.Tag.ToString() == "buy")
                        {
                            zdButton.ForeColor = GlobalValues.buyForeColor;
                        }
                        else if (zdButton.Tag != null && zdButton.Tag.ToString() == "sale")
                        {
                            zdButton.ForeColor = GlobalValues.saleForeColor;
                        }
                    }
                    else if (ctl is ZDTextBoxBack)
                    {
                        (ctl as ZDTextBoxBack).setColor(GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (ctl is ZDTextBoxTouMing)
                    {
                        (ctl as ZDTextBoxTouMing).setColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuFontColor);
                    }
                    else if (ctl is BaseLib.Input.ZDTextBox)
                    {
                        (ctl as BaseLib.Input.ZDTextBox).setColor(GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (ctl is AlphaBlendTextBox)
                    {
                        (ctl as AlphaBlendTextBox).ForeColor = GlobalValues.MainMenuFontColor;
                    }
                    else if (ctl is ZDNumericUpDown)
                    {
                        (ctl as ZDNumericUpDown).setColor(GlobalValues.MainMenuBackColor, GlobalValues.DataGridGridColor);
                    }
                    else if (ctl is PanelWithCustomBorder)
                    {
                        (ctl as PanelWithCustomBorder).Tag = 9999;
                        (ctl as PanelWithCustomBorder).BorderColor = GlobalValues.MainMenuFontColor;
                    }
                    else if (ctl is TabControlEx)
                    {
                        (ctl as TabControlEx).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.MainSelectBackColor, GlobalValues.MainSelectForeColor, GlobalValues.DataGridGridColor);
                    }
                    else if(ctl is SwitchMenu)
                    {
                        (ctl as SwitchMenu).Tag = 9999;
                        (ctl as SwitchMenu).RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor,
                            GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor,
                            GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor,
                            GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);
                    }
                    //下拉框修改色彩会报错
                    else if (ctl is ComboBox || ctl is TextBox || ctl is DataGridView || ctl is UpDownBase)
                    { }
                    else
                    {
                        ctl.BackColor = GlobalValues.MainMenuBackColor;
                    }

                    ctl.ForeColor = GlobalValues.MainMenuFontColor;

                    if (ctl is Panel || ctl is PanelWithCustomBorder || ctl is TableLayoutPanel)
                    {
                        ChangeControlColorMenu(ctl);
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
