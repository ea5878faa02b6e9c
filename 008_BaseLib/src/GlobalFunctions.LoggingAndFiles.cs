/*
 * Collects static helpers for several jobs: writing the application's log files, DES-encrypting
 * packet log entries and listed configuration files, reading and writing text files in UTF-8 or
 * GB2312, parsing INI-style sections, mapping order validity codes and measuring text. Every
 * logger is a field of GlobalValues, and each writer returns quietly while its field is null. File
 * reads run getFileContent, then the encoding check, then getFileContent_UTF8 or
 * getFileContent_GB2312, then a per-line DecryptDES for files named in
 * GlobalValues.EncryptFileLst. saveFileContent_UTF8 encrypts those files line by line so that the
 * reads give the lines back. Most methods catch their own exceptions, pass them to logException
 * and return an empty, null or unchanged value instead of throwing.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Concurrent;
using System.Security.Cryptography;

using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Media;


#endregion

namespace BaseLib
{
    #region

    public partial class GlobalFunctions
    {









        /// <summary>
        /// Maps a validity code to its display name. "1" gives VALIDATE_FOREVER, "4" gives the
        /// literal "IOC", and "0" and every unknown code give VALIDATE_TODAY. getValidityCodeByName
        /// is the reverse mapping.
        /// </summary>
        public static string getValidityByCode(string code)
        {
            //1 GTC, 0 当日
            if (nvl(code).Equals("1"))
            {
                return GlobalConstants.VALIDATE_FOREVER;
            }
            else if (nvl(code).Equals("0"))
            {
                return GlobalConstants.VALIDATE_TODAY;
            }
            else if (nvl(code).Equals("4"))
            {
                return "IOC";
            }
            else
            {
                // Unknown codes fall back to same-day validity, so "7" shows as VALIDATE_TODAY and
                // converts back to "0", not to "7".
                return GlobalConstants.VALIDATE_TODAY;
            }
        }

        /// <summary>
        /// Reverses getValidityByCode. Any name it does not recognise becomes "0", the same-day
        /// code.
        /// </summary>
        public static string getValidityCodeByName(string name)
        {
            if (nvl(name).Equals(GlobalConstants.VALIDATE_FOREVER))
            {
                return "1";
            }
            else if (nvl(name).Equals(GlobalConstants.VALIDATE_TODAY))
            {
                return "0";
            }
            else if (nvl(name).Equals("IOC"))
            {
                return "4";
            }
            // Reached for every unmatched name, so the result is never empty.
            return "0";
        }



        /// <summary>
        /// 异常捕获写入日志
        /// </summary>
        /// <param name="ex"></param>
        public static void logException(Exception ex)
        {
            // While no exception log is assigned, the whole method does nothing, including the
            // forward to the abnormal-message form below.
            if (GlobalValues.exceptionLog != null)
            {
                // The entry joins the exception type, target site, message and the exception's own
                // stack trace. It then appends Environment.StackTrace, the current thread's stack,
                // which also shows the path that led to this logException call.
                GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, ex.GetType().ToString() + ":" + ex.TargetSite + ex.Message + ex.StackTrace + ";Environment.StackTrace:" + System.Environment.StackTrace);
                // The exception object goes to the abnormal-message form only when that form is
                // open, wrapped in InfoData with the SYSTEM_ABNORMAL_MESSAGE type.
                if (FormIsExist(GlobalFormIDDefine.SystemAbnormalMessageForm))
                {
                    InfoData dataInfo = new InfoData();
                    dataInfo.Info = ex;
                    dataInfo.InfoType = CommonMessage.MessageType.SYSTEM_ABNORMAL_MESSAGE;
                    getFormByFormKey(GlobalFormIDDefine.SystemAbnormalMessageForm).SendInfoToFrom(dataInfo);
                }
            }
        }


        /// <summary>
        /// 写开发日志，写入到操作日志中
        /// </summary>
        /// <param name="data">需要写入的日志信息</param>
        public static void LogException(string data)
        {
            // Despite its name, this writes to the operation log through logOperation, at
            // IMPORTANT level and under the same size-based file turnover, not to the exception
            // log.
            GlobalFunctions.logOperation(data);
        }

        /// <summary>
        /// 获取字符串高度
        /// </summary>
        /// <param name="g"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static int GetFontHeight(System.Drawing.Graphics g, System.Drawing.Font font)
        {
            try
            {
                // Measuring the single letter "X" gives the line height of the font. The float
                // height is truncated, so 15.9 becomes 15.
                System.Drawing.SizeF sizeF = g.MeasureString("X", font);
                // The Graphics passed in is disposed here, so callers must hand over one they no
                // longer need. The same holds for GetFontWidth.
                g.Dispose();
                return (int)sizeF.Height;
            }
            catch (Exception ex)
            {
                logException(ex);
                // Zero is returned on any failure, including a Graphics that is already disposed.
                return 0;
            }

        }
        /// <summary>
        /// 获取字符串宽度
        /// </summary>
        /// <param name="g"></param>
        /// <param name="font"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int GetFontWidth(System.Drawing.Graphics g, System.Drawing.Font font, string text)
        {
            try
            {
                System.Drawing.SizeF sizeF = g.MeasureString(text, font);
                g.Dispose();
                return (int)sizeF.Width;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }

        }

        /// <summary>
        /// Unlike GetFontWidth, this leaves the Graphics open and returns the untruncated float
        /// width, so one Graphics can serve several measurements.
        /// </summary>
        public static float GetStringWidth(System.Drawing.Graphics g, System.Drawing.Font font, string text)
        {
            try
            {
                System.Drawing.SizeF sizeF = g.MeasureString(text, font);
                return sizeF.Width;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }


        /// <summary>
        /// 写操作日志
        /// </summary>
        /// <param name="data"></param>
        public static void logOperation(string data)
        {
            // One thread at a time: a turnover closes the log whose size another thread reads here.
            lock (GlobalValues.lockOperationLog)
            {
                // Nothing is written, and no turnover happens, while no operation log is assigned.
                if (GlobalValues.operationLog != null)
                {

                    //Title：操作日志设置大小，超过后会依次新增后缀为sub1,sub2的日志文件
                    //添加日志文件大小设置
                    if (GlobalValues.operationLog.s.Length > GlobalValues.OptionLogSize * 1024)
                    {
                        //新生成一个日志文件，供下次记录名称使用
                        lock (GlobalValues.operationLog.sw)
                        {
                            // This block runs once s.Length of the current log exceeds
                            // GlobalValues.OptionLogSize * 1024. With OptionLogSize 500 the limit
                            // is 512000.
                            string fPath = "";
                            string fName = "";
                            Boolean auxi = true;
                            int subNum = 1;
                            Encoding encoding = new UTF8Encoding(false);
                            // The log path is split at its last backslash into the folder, which
                            // keeps its trailing backslash, and the bare file name.
                            fPath = GlobalValues.operationLog.logFile.Substring(0, GlobalValues.operationLog.logFile.LastIndexOf("\\") + 1);
                            fName = GlobalValues.operationLog.logFile.Substring(GlobalValues.operationLog.logFile.LastIndexOf("\\") + 1);
                            // The current date names a subfolder of the log folder, and the
                            // free-name check below looks inside it.
                            string currentDate = DateTime.Now.ToString(GlobalConstants.DateFormatyyyyMMdd);
                            // Tries sub numbers 1, 2, 3 and so on, and leaves the loop only once a
                            // candidate name is found that does not exist yet.
                            while (auxi)
                            {
                                // A name that already carries a sub suffix keeps everything up to
                                // the last "_sub" plus GlobalConstants.FourNumericalValue
                                // characters, then gets the new number and ".txt" appended.
                                if (fName.IndexOf("sub") != -1)
                                {
                                    fName = fName.Substring(0, fName.LastIndexOf("_sub") + GlobalConstants.FourNumericalValue) + subNum + ".txt";
                                }
                                else
                                {
                                    // A first turnover inserts the suffix before the extension, so
                                    // "operation.txt" becomes "operation_sub1.txt". Any other
                                    // extension is replaced by ".txt".
                                    fName = fName.Substring(0, fName.LastIndexOf(".")) + "_sub" + subNum + ".txt";
                                }
                                // Existence is checked at folder + date + "\\" + name, while the
                                // new writer below is given folder + name.
                                if (!System.IO.File.Exists(fPath + currentDate + "\\" + fName))
                                {
                                    fPath = fPath + fName;
                                    // The old writer is closed before the new one is assigned, all
                                    // inside the locks. No other caller of logOperation or
                                    // logOperationObj can log through the closed writer in
                                    // between.
                                    GlobalValues.operationLog.close();
                                    // The replacement writes UTF-8 without a byte order mark at
                                    // GlobalValues.Loglevel. Every later call logs to it and
                                    // measures its size.
                                    GlobalValues.operationLog = new CommonClassLib.WriteLog(fPath, GlobalValues.Loglevel, encoding);
                                    auxi = false;
                                }
                                // Also incremented after the free name is found, which has no
                                // effect because the loop has already been told to stop.
                                subNum++;
                            }
                        }
                    }
                    //设置好日志文件后再记录日志，以免出现日志不完整情况
                    GlobalValues.operationLog.log(LogLevel.IMPORTANT, data);
                }
            }
        }

        /// <summary>
        /// 写操作日志
        /// </summary>
        /// <param name="data"></param>
        public static void logOperationObj(object data)
        {
            // One thread at a time: a turnover closes the log whose size another thread reads here.
            lock (GlobalValues.lockOperationLog)
            {
                // Follows the same turnover rules and lock as logOperation. The only difference is
                // that the entry is an object handed straight to the log writer.
                if (GlobalValues.operationLog != null)
                {

                    //Title：操作日志设置大小，超过后会依次新增后缀为sub1,sub2的日志文件
                    //添加日志文件大小设置
                    if (GlobalValues.operationLog.s.Length > GlobalValues.OptionLogSize * 1024)
                    {
                        //新生成一个日志文件，供下次记录名称使用
                        lock (GlobalValues.operationLog.sw)
                        {
                            string fPath = "";
                            string fName = "";
                            Boolean auxi = true;
                            int subNum = 1;
                            Encoding encoding = new UTF8Encoding(false);
                            fPath = GlobalValues.operationLog.logFile.Substring(0, GlobalValues.operationLog.logFile.LastIndexOf("\\") + 1);
                            fName = GlobalValues.operationLog.logFile.Substring(GlobalValues.operationLog.logFile.LastIndexOf("\\") + 1);
                            string currentDate = DateTime.Now.ToString(GlobalConstants.DateFormatyyyyMMdd);
                            while (auxi)
                            {
                                if (fName.IndexOf("sub") != -1)
                                {
                                    fName = fName.Substring(0, fName.LastIndexOf("_sub") + GlobalConstants.FourNumericalValue) + subNum + ".txt";
                                }
                                else
                                {
                                    fName = fName.Substring(0, fName.LastIndexOf(".")) + "_sub" + subNum + ".txt";
                                }
                                if (!System.IO.File.Exists(fPath + currentDate + "\\" + fName))
                                {
                                    fPath = fPath + fName;
                                    GlobalValues.operationLog.close();
                                    GlobalValues.operationLog = new CommonClassLib.WriteLog(fPath, GlobalValues.Loglevel, encoding);
                                    auxi = false;
                                }
                                subNum++;
                            }
                        }
                    }
                    //设置好日志文件后再记录日志，以免出现日志不完整情况
                    GlobalValues.operationLog.log(LogLevel.IMPORTANT, data);
                }
            }
        }



        /// <summary>
        /// 写收包日志
        /// </summary>
        /// <param name="data"></param>
        public static void logReceived(string data)
        {
            if (GlobalValues.receivedLog != null)
            {
                // Received packets are DES-encrypted and Base64-encoded before they reach the
                // received-packet log. If encryption fails, EncryptDES returns the text unchanged,
                // so that entry is stored in plain form.
                data = EncryptDES(data);
                GlobalValues.receivedLog.log(LogLevel.IMPORTANT, data);
            }
        }

        /// <summary>
        /// 写收包日志
        /// </summary>
        /// <param name="data">收包</param>
        public static void msgLogReceived(string data)
        {
            // Same as logReceived, but writes to the separate receivedLogMsg log.
            if (GlobalValues.receivedLogMsg != null)
            {
                data = EncryptDES(data);
                GlobalValues.receivedLogMsg.log(LogLevel.IMPORTANT, data);
            }
        }

        /// <summary>
        /// 记录所有收包日志
        /// </summary>
        /// <param name="data">收包</param>
        public static void allLogReceived(string data)
        {
            // Same as logReceived, but writes to receivedLogAll, which collects every received
            // packet.
            if (GlobalValues.receivedLogAll != null)
            {
                data = EncryptDES(data);
                GlobalValues.receivedLogAll.log(LogLevel.IMPORTANT, data);
            }
        }

        /// <summary>
        /// 写收包日志记录数据对象
        /// </summary>
        /// <param name="data">收包数据</param>
        public static void logReceivedObj(object data)
        {
            // The object goes to the received-packet log without EncryptDES, so these entries are
            // not encrypted.
            if (GlobalValues.receivedLog != null)
            {
                GlobalValues.receivedLog.log(LogLevel.IMPORTANT, data);
            }
        }


        public static void logTradeData(ZDFrontServer server, string title, string data = null, object obj = null)
        {
            if (server != null)
            {
                // Prefixes the title with the server's simulation flag, its IP and its port,
                // giving for example "False host:port  title", with two spaces before the original
                // title.
                title = string.Format("{0} {1}:{2}  {3}", server.IsSimulation, server.serverIp, server.serverPort, title);
            }
            // With a null server, the title passes through unchanged.
            logTradeData(title, data, obj);
        }

        /// <summary>
        /// 写发包日志
        /// </summary>
        /// <param name="data"></param>
        public static void logSended(string data)
        {
            if (GlobalValues.requestLog != null)
            {
                // Sent packets are encrypted the same way as received ones before they are logged.
                data = EncryptDES(data);

                GlobalValues.requestLog.log(LogLevel.IMPORTANT, data);
            }
        }

        /// <summary>
        /// 写发包日志,记录数据对象
        /// </summary>
        /// <param name="data"></param>
        public static void logSendedObj(object data)
        {
            // Writes the object without encryption, unlike logSended.
            if (GlobalValues.requestLog != null)
            {
                GlobalValues.requestLog.log(LogLevel.IMPORTANT, data);
            }
        }



        /// <summary>
        /// 从ii文件或者ini文件中按节读入数据
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="needDecrypt">是否需要解密</param>
        /// <returns>按节保存的数据</returns>
        public static ConcurrentDictionary<string, Dictionary<string, string>> getIniFileContent(string fileName, bool needDecrypt = false)
        {
            // The result is never null: a missing file or any exception gives an empty dictionary.
            ConcurrentDictionary<string, Dictionary<string, string>> dicRes = new ConcurrentDictionary<string, Dictionary<string, string>>();
            try
            {
                if (!File.Exists(fileName))
                {
                    return dicRes;
                }
                //获取文件编码类型（UTF-8  ANSI  UINICODE等）
                System.Text.Encoding encoding = GlobalFunctions.getFileEncoding(fileName);
                // An encoding whose name contains the UTF marker is used as detected. Anything
                // else, including a null detection result, is read as GB2312.
                if (encoding != null && encoding.EncodingName.IndexOf(GlobalStrings.UTF) >= 0)
                {//UTF格式读取
                    return getIniFileContent(fileName, needDecrypt, encoding);
                }
                else
                {//GB2312(ANSI格式读取)
                    return getIniFileContent(fileName, needDecrypt, Encoding.GetEncoding(GlobalStrings.GB2312));
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return dicRes;
            }
        }

        /// <summary>
        /// 从ii文件或者ini文件中按节读入数据
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="needDecrypt">是否需要解密</param>
        /// <returns>按节保存的数据</returns>
        public static ConcurrentDictionary<string, Dictionary<string, string>> getIniFileContent(string fileName, bool needDecrypt, System.Text.Encoding encoding)
        {
            // Each outer key is a section name, and each inner dictionary holds that section's
            // key/value pairs.
            ConcurrentDictionary<string, Dictionary<string, string>> dicRes = new ConcurrentDictionary<string, Dictionary<string, string>>();
            try
            {
                // Lines come from getFileContent, which picks its own encoding and decrypts files
                // listed in GlobalValues.EncryptFileLst.
                string[] contentLst = getFileContent(fileName);
                if (contentLst != null)
                {
                    // Pairs are filed under the section header seen most recently. Before any
                    // header, this is the empty string.
                    string tempSection = "";
                    for (int i = 0; i < contentLst.Length; i++)
                    {
                        // Stray carriage returns and surrounding blanks are removed before the
                        // header test, so "  [Login]  " still counts as a header.
                        string d = contentLst[i].Replace("\r", "").Trim();
                        if (d.StartsWith(GlobalStrings.LeftSquareBrace) && d.EndsWith(GlobalStrings.RightSquareBrace))
                        {
                            // The bracket characters are cut off, so "[Login]" gives the section
                            // "Login". A repeated header reuses the existing dictionary, so both
                            // blocks merge into one section.
                            tempSection = d.Substring(1, d.Length - 2);
                            if (!dicRes.ContainsKey(tempSection))
                            {
                                dicRes.TryAdd(tempSection, new Dictionary<string, string>());
                            }
                        }
                        else
                        {
                            int equalPos = d.IndexOf(GlobalStrings.EqualSign);
                            // Lines without the sign are skipped, and so are lines with the sign
                            // in the first position, which would give an empty key. Blank lines
                            // and comment lines drop out here too.
                            if (equalPos > 0)
                            {
                                // Only the first sign splits the line, and neither side is
                                // trimmed. "a=b=c" gives key "a" and value "b=c", while "a = b"
                                // gives key "a " and value " b".
                                string key = d.Substring(0, equalPos);
                                string value = d.Substring(equalPos + 1);
                                Dictionary<string, string> dicTmp = null;
                                if (dicRes.ContainsKey(tempSection))
                                {
                                    dicTmp = dicRes[tempSection];
                                }
                                else
                                {
                                    dicTmp = new Dictionary<string, string>();
                                    if (string.IsNullOrEmpty(tempSection))
                                    {
                                        dicRes.TryAdd("undefined section", dicTmp);
                                    }
                                    else
                                    {
                                        dicRes.TryAdd(tempSection, dicTmp);
                                    }
                                }
                                // A key repeated within one section keeps its last value.
                                if (dicTmp.ContainsKey(key))
                                {
                                    dicTmp[key] = value;
                                }
                                else
                                {
                                    dicTmp.Add(key, value);
                                }
                            }
                        }
                    }
                }
                return dicRes;
            }
            catch (Exception ex)
            {
                logException(ex);
                return dicRes;
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="encryptString">加密内容</param>
        /// <returns>加密结果</returns>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                // The key is the UTF-8 bytes of GlobalValues.ICrypto and the initialisation vector
                // is GlobalValues.Keys. DES needs both to be eight bytes, and other lengths throw
                // inside the try.
                byte[] rgbKeys = ASCIIEncoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                byte[] byteEncryptString = System.Text.Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, cryptoProvider.CreateEncryptor(rgbKeys, rgbIV), CryptoStreamMode.Write);
                cStream.Write(byteEncryptString, 0, byteEncryptString.Length);
                cStream.FlushFinalBlock();
                // The ciphertext is returned as Base64, which holds no line breaks, so one
                // encrypted value still fits on one log or file line.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // Any failure returns the input unchanged and logs nothing, so callers cannot tell
                // plain output from encrypted output.
                return encryptString;
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <returns></returns>
        public static string DecryptDES(string decryptString)
        {
            try
            {
                // Uses the same key and vector as EncryptDES, which a value needs to round-trip.
                byte[] rgbKeys = ASCIIEncoding.UTF8.GetBytes(GlobalValues.ICrypto);
                byte[] rgbIV = GlobalValues.Keys;
                // Text that is not valid Base64 throws here, so a plain line in an encrypted file
                // falls through to the catch below.
                byte[] byteDecryptString = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, cryptoProvider.CreateDecryptor(rgbKeys, rgbIV), CryptoStreamMode.Write);
                cStream.Write(byteDecryptString, 0, byteDecryptString.Length);
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                logException(ex);
                // On failure the exception is logged and the input is returned as it was, so a
                // line that cannot be decrypted passes through unchanged.
                return decryptString;
            }
        }


        /// <summary>
        /// 读取文件数据，按行返回
        /// </summary>
        /// <param name="fileName">文件名</param>
        public static string[] getFileContent(string fileName)
        {
            try
            {
                // Null, not an empty array, signals a missing file, an empty file or a read error,
                // so callers must test for null.
                string[] fileContent = null;
                if (!File.Exists(fileName))
                {
                    return fileContent;
                }
                // Once system settings are loaded, the path is replaced by the one
                // checkSelfPathModifyTime returns. The rest of the method, including the
                // encrypted-file lookup, uses that path.
                if (GlobalValues.SystemSetConfig.Count != 0)
                {
                    fileName = checkSelfPathModifyTime(fileName);
                }
                //读文件
                System.Text.Encoding encoding = GlobalFunctions.getFileEncoding(fileName);
                // Uses the same encoding choice as getIniFileContent: UTF names are read as UTF-8,
                // everything else as GB2312.
                if (encoding != null && encoding.EncodingName.IndexOf(GlobalStrings.UTF) >= 0)
                {//UTF格式读取
                    fileContent = getFileContent_UTF8(fileName);
                }
                else
                {//GB2312(ANSI格式读取)
                    fileContent = getFileContent_GB2312(fileName);
                }
                // Only files whose path exactly matches an EncryptFileLst entry are decrypted.
                // Decryption runs line by line because saveFileContent_UTF8 encrypts these files
                // one line at a time.
                if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName) && fileContent != null)
                {
                    for (int i = 0; i < fileContent.Length; i++)
                    {
                        fileContent[i] = DecryptDES(fileContent[i]);
                    }
                }
                return fileContent;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据文件名fileName读取其中的内容（GB2312格式）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string[] getFileContent_GB2312(string fileName)
        {

            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                string zipData = "";
                using (Stream fsr = new FileStream(fileName, FileMode.Open))
                {
                    using (StreamReader objReader = new StreamReader(fsr, Encoding.GetEncoding(GlobalStrings.GB2312)))
                    {//GB2312格式
                        zipData = objReader.ReadToEnd();
                        objReader.Close();
                    }
                    fsr.Close();
                }
                // An empty file yields null rather than an empty array.
                if (!zipData.Equals(""))
                {
                    // Splitting on line feeds with RemoveEmptyEntries drops empty pieces before
                    // trimming, so a line made only of "\r" or blanks survives as an empty string.
                    string[] content = zipData.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < content.Length; i++)
                    {
                        // Only the end is trimmed. This removes the carriage return of Windows
                        // line ends but keeps leading indentation, whereas the UTF-8 reader trims
                        // both ends.
                        content[i] = content[i].TrimEnd();
                    }
                    return content;
                }
                return null;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据文件名fileName读取其中的内容（UTF-8格式）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string[] getFileContent_UTF8(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                string zipData = "";
                using (Stream fsr = new FileStream(fileName, FileMode.Open))
                {
                    // StreamReader still recognises and skips a byte order mark at the start of
                    // the file. The false flag only affects writing.
                    using (StreamReader objReader = new StreamReader(fsr, new UTF8Encoding(false)))
                    {//UTF-8格式
                        zipData = objReader.ReadToEnd();
                        objReader.Close();
                    }
                    fsr.Close();
                }
                if (!zipData.Equals(""))
                {
                    string[] content = zipData.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < content.Length; i++)
                    {
                        // Both ends are trimmed, unlike in the GB2312 reader, so leading blanks
                        // are lost from UTF-8 files.
                        content[i] = content[i].Trim();
                    }
                    return content;
                }
                return null;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }




        /// <summary>
        /// 根据fileName创建（如果有，直接修改）以UTF-8格式写入相应内容
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="infoList"></param>
        public static void saveFileContent_UTF8(string fileName, List<string> infoList)
        {
            try
            {
                try
                {
                    // Clearing the old file and creating the folder may fail without stopping the
                    // method. The error is logged and the write below is still tried.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    string directory = Path.GetDirectoryName(fileName);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                }
                catch (Exception e)
                {
                    logException(e);
                }

                // CreateNew throws if the file still exists, so a failed delete above ends in the
                // outer catch and nothing is written.
                Stream fsw = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // The file is written with a UTF-8 byte order mark.
                StreamWriter objWriter = new StreamWriter(fsw, new UTF8Encoding(true));
                for (int i = 0; i < infoList.Count; i++)
                {
                    // All line breaks are removed from each entry, so one list entry always
                    // becomes exactly one line. For example, "a\r\nb" is written as "ab".
                    string val = infoList[i].Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                    // Files named in EncryptFileLst get each line encrypted on its own, which
                    // getFileContent undoes line by line on the next read.
                    if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName))
                    {
                        val = EncryptDES(val);
                    }
                    objWriter.WriteLine(val);
                }
                objWriter.Flush();
                objWriter.Close();
                fsw.Close();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }



        /// <summary>
        /// 根据fileName创建相应格式的文件（如果有，直接修改），以GB2312格式/UTF-8格式写入相应内容
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="infoList"></param>
        public static void saveFileContent(string fileName, List<string> infoList)
        {
            try
            {
                Encoding encoding = null;
                // The old file's encoding is read before the file is deleted, so the new content
                // keeps the same format.
                if (File.Exists(fileName))
                {
                    encoding = GlobalFunctions.getFileEncoding(fileName);
                    File.Delete(fileName);
                }
                // A new file, or one detected as UTF, is written as UTF-8. Only an existing
                // non-UTF file is written back through saveFileContent_GB2312.
                if (encoding == null || encoding.EncodingName.IndexOf(GlobalStrings.UTF) >= 0)
                {//UTF格式写
                    saveFileContent_UTF8(fileName, infoList);
                }
                else
                {//GB2312(ANSI格式）格式写
                    saveFileContent_GB2312(fileName, infoList);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="player"></param>
        /// <param name="fileName"></param>
        public static void playVoice(SoundPlayer player, string fileName)
        {
            try
            {
                // With no player given, a new one is loaded from fileName. The caller's variable
                // stays null, so every such call loads the file again. With a player given,
                // fileName is ignored.
                if (player == null)
                {
                    player = new System.Media.SoundPlayer();
                    player.SoundLocation = fileName;
                    player.Load();
                }
                // SoundPlayer.Play returns at once and plays on another thread. Errors such as a
                // missing or unreadable sound file go to logException.
                player.Play();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


    }

    #endregion

}
