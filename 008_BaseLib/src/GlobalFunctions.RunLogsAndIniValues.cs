/*
 * Writes encrypted entries to the shared strategy, market-maker and trade logs. When a run log's
 * buffered text passes the configured size, it closes that log and opens a new "_subN" file. It
 * also manages INI-style settings held as section-to-key-to-value dictionaries: it updates and
 * reads values, including language-suffixed keys, and flattens them into "[section]" and
 * "key=value" lines. Those lines, or a single string, are saved to disk as UTF-8 or GB2312, and
 * lines are DES-encrypted for files listed in GlobalValues.EncryptFileLst. A helper detects a
 * file's text encoding.
 */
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
using BaseLib.Input;
using System.Media;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        public static void logStrategyRunLog(StrategyRunLogInfo data)
        {
            // Nothing is written while the shared log is null, so callers can log before or
            // without any log being opened.
            if (GlobalValues.strategyRunLog != null)
            {
                string data_tmp;
                // OptionLogSize is in kilobytes and is compared against the character length of
                // the writer's s buffer, e.g. OptionLogSize 1024 rotates once s exceeds 1048576
                // characters.
                if (GlobalValues.strategyRunLog.s.Length > GlobalValues.OptionLogSize * 1024)
                {
                    // The rotation runs under the current writer's sw lock, and
                    // GlobalValues.strategyRunLog is swapped for a new writer before the lock is
                    // released.
                    lock (GlobalValues.strategyRunLog.sw)
                    {
                        string folderName = "";
                        string fileName = "";
                        bool hasEmptyFileFlag = true;
                        int subIndex = 1;
                        Encoding fileEnconing = new UTF8Encoding(false);
                        // Splits logFile at its last backslash, e.g. "C:\logs\run.txt" gives
                        // folderName "C:\logs\" and fileName "run.txt".
                        folderName = GlobalValues.strategyRunLog.logFile.Substring(0, GlobalValues.strategyRunLog.logFile.LastIndexOf("\\") + 1);
                        fileName = GlobalValues.strategyRunLog.logFile.Substring(GlobalValues.strategyRunLog.logFile.LastIndexOf("\\") + 1);
                        string dirName = DateTime.Now.ToString("yyyyMMdd");
                        // Tries _sub1, _sub2 and so on until it finds a name with no existing
                        // file. For "run.txt" the first try is "run_sub1.txt"; if that exists, the
                        // name now contains "sub", so the part up to "_sub" is kept and the next
                        // try is "run_sub2.txt".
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
                            // Existence is checked inside today's yyyyMMdd subfolder of the log
                            // folder.
                            string tmpPath = folderName + dirName + "\\" + fileName;
                            if (!File.Exists(tmpPath))
                            {
                                // The new writer is opened at folderName plus the chosen name, and
                                // the old writer is closed first so the two never write at the
                                // same time.
                                folderName = folderName + fileName;
                                GlobalValues.strategyRunLog.close();
                                GlobalValues.strategyRunLog = new WriteLog(folderName, GlobalValues.Loglevel, fileEnconing);
                                hasEmptyFileFlag = false;
                            }
                            subIndex++;
                        }
                    }
                }
                // Each entry is "@" + logTime + "@" + logContent, encrypted as one string and then
                // written at IMPORTANT level.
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





        /// <summary>
        /// Joins title and data with a space, skipping data when it is null or empty, then encrypts
        /// the result and logs it at IMPORTANT level. When obj is given it is logged afterwards as
        /// a separate entry, without encryption.
        /// </summary>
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










        //得到当前文件的编码类型
        public static Encoding getFileEncoding(string fileName)
        {
            try
            {
                IdentifyEncoding fileEncoder = new IdentifyEncoding();
                FileInfo file = new FileInfo(fileName);
                // IdentifyEncoding guesses an encoding name from the file's contents, and that
                // name is turned back into an Encoding. Any failure is logged and Encoding.Default
                // is returned instead.
                return fileEncoder.GetEncoding(fileEncoder.GetEncodingName(file));
            }
            catch (Exception ex)
            {
                logException(ex);
                return System.Text.Encoding.Default;
            }
        }

        /// <summary>
        /// Returns false for a null dictionary or an empty section or key. A missing section is
        /// always created first. An existing key is always overwritten. A new key is added only
        /// when addOrReplaceFlag is true, so passing false limits the call to replacing keys that
        /// already exist.
        /// </summary>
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
                    // TryAdd leaves an existing section untouched when it has already been added
                    // between the check and this call.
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

        /// <summary>
        /// Flattens the dictionary into INI lines: each section becomes "[name]" followed by its
        /// "key=value" lines, e.g. section Main with A=1 gives "[Main]" then "A=1". It returns null
        /// for a null input or on error. Sections come out in the ConcurrentDictionary's
        /// enumeration order, which is not the insertion order.
        /// </summary>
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
        public static void SaveFileContent(string fileName, string content)
        {
            try
            {
                // Deleting any existing file lets the later FileMode.CreateNew succeed. A failed
                // delete is only logged, and then CreateNew throws and the outer catch logs that
                // too.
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

                // Missing parent folders are created so that a path into a new directory can be
                // saved.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                Stream iFileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // UTF8Encoding(true) writes a byte-order mark. WriteLine also adds a trailing line
                // break after the content.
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
                // Unlike SaveFileContent, this method does not create missing folders, so a path
                // into a nonexistent directory fails and is logged.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                Stream iFileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                StreamWriter sWriter = new StreamWriter(iFileStream, Encoding.GetEncoding("GB2312"));
                for (int n = 0; n < infoList.Count; n++)
                {
                    // Line breaks inside an entry are removed so each list item becomes exactly
                    // one line in the file, which also keeps each encrypted line whole.
                    string infoList_tmp = infoList[n].Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                    // Encryption applies only when the exact fileName string appears in
                    // EncryptFileLst, so the same file reached through a differently written path
                    // is saved in plain text.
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




        /// <summary>
        /// 加载配置信息
        /// </summary>
        public static string getIniValueFromDic(string section, string key, ConcurrentDictionary<string, Dictionary<string, string>> content)
        {
            // Returns "" when the content is null, the section is missing or the key is missing.
            // TryGetValue sets returnValue to null on a miss, which is why it is reset to "" just
            // after.
            string returnValue = "";
            try
            {
                if (content == null)
                {
                    return "";
                }

                // The new dictionary is only a placeholder, because TryGetValue always overwrites
                // secDic.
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
        /// <summary>
        /// With multiLanguage set, the key gets "_" plus GlobalValues.Language appended before
        /// lookup, e.g. key "Title" with Language "EN" looks up "Title_EN". There is no fallback to
        /// the plain key.
        /// </summary>
        public static string GetValue(string section, string key, ConcurrentDictionary<string, Dictionary<string, string>> content, bool multiLanguage = false)
        {
            if (multiLanguage)
            {
                key = key + string.Format("_{0}", GlobalValues.Language);
            }

            return getIniValueFromDic(section, key, content);
        }





        public static void changeCodeName(object ctl)
        {

        }


    }
}
