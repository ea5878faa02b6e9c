/*
 * Provides static helpers for framed socket reads, UTF-8 text conversion, '^'/'@' text
 * serialization of objects, lenient number and date parsing, DES and MD5 routines, INI access and
 * encoding-aware file reading and writing. INI data goes either straight through the kernel32
 * profile calls or through an in-memory path: getIniFileContentToDic detects the encoding and
 * calls getIniFileContent, which reads lines through getFileContent and builds a section→key→value
 * dictionary. That dictionary is edited with updateDictionaryValue, flattened by
 * changeDictionaryToListString and written back by saveFileContent, which checks the old file's
 * encoding again before replacing it. Shared state is limited to the open log writers in
 * operationWriters and the key text and IV in ICrypto and Keys, which EncryptDES and DecryptDES
 * both read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data;
using System.Net.Sockets;
using System.Globalization;

namespace CommonClassLib
{
    public partial class CommonFunction
    {

        /// <summary>
        /// Writers opened by saveOperationToFileThread stay open for the life of the process. They
        /// are found again by comparing fileName with the full path of their FileStream, so a
        /// caller must pass the same absolute path each time for a writer to be reused.
        /// </summary>
        static List<StreamWriter> operationWriters = new List<StreamWriter>();
        /// <summary>
        /// Key text for EncryptDES and DecryptDES. EncryptDES takes the UTF-8 bytes of its first
        /// eight characters, while DecryptDES uses the UTF-8 bytes of the whole string. DES accepts
        /// only an 8-byte key, and both methods return their input unchanged when key setup throws.
        /// </summary>
        public static string ICrypto = "CHANGEME";
        //默认密钥向量    
        public static byte[] Keys = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        public const string fieldSpar = "[^@^]";
        /// <summary>
        /// PaseInt, PaseDecimal, PaseFloat and PaseDouble strip this prefix before parsing, so
        /// "*12.5" parses as 12.5. They remove it with Substring(1), which only works while the
        /// flag is exactly one character long.
        /// </summary>
        public static string MARKET_HIDE_PRICE_FLAG = "*";

        #region 写ini文件方法
        /// <summary>
        /// 将参数写入INI配置文件
        /// </summary>
        /// <param name="section">节点名称 </param>
        /// <param name="key">键</param>
        /// <param name="val">值</param>
        /// <param name="filePath">ini文件路径</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// 从INI配置文件中获取参数
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键</param>
        /// <param name="def">值</param>
        /// <param name="retVal">返回的参数</param>
        /// <param name="size">参数大小</param>
        /// <param name="filePath">ini文件路径</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region sendCallback的回调线程
        /// <summary>
        /// sendCallback的回调线程
        /// </summary>
        /// <param name="iar"></param>
        public static void SendCallBack(IAsyncResult iar)
        {
            // The async state must be the DataReadWrite object passed to BeginWrite. The cast sits
            // outside the try, so any other state object throws InvalidCastException on the
            // callback thread.
            DataReadWrite data = (DataReadWrite)iar.AsyncState;
            try
            {
                // Completes the asynchronous write that BeginWrite started on data.ns. Every
                // BeginWrite needs a matching EndWrite, and errors here, such as a closed
                // connection, are surfaced by this call.
                data.ns.EndWrite(iar);
            }
            catch (System.Exception ex)
            {
                // The exception is only referenced and then dropped, so a failed send leaves no
                // trace and the caller is not told.
                ex.GetType();
            }
        }
        #endregion

        #region 接收字节数组
        /// <summary>
        /// 接收字节数组
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        public static byte[] Receive(Socket socket)
        {
            // Reads are made in 1024-byte chunks into this reused buffer. Only the numBytes
            // actually received each pass are copied into listData.
            byte[] data = new byte[1024];
            List<byte> listData = new List<byte>();
            int receiveNum = 0;
            int numBytes = 0;
            do
            {
                // Blocks until at least one byte arrives. A chunk boundary can fall anywhere, so
                // one message may take several passes.
                numBytes = socket.Receive(data, data.Length, SocketFlags.None);

                receiveNum = receiveNum + numBytes;

                // The loop ends only when the last three bytes gathered so far are '[', '@', ']',
                // the frame terminator. For example, chunks "abc[@" and then "]" take two passes;
                // after the second, the tail is "[@]" and reading stops.
                listData.AddRange(data.Take(numBytes));
            }
            while (listData.ToArray()[receiveNum - 3] != '[' || listData.ToArray()[receiveNum - 2] != '@' || listData.ToArray()[receiveNum - 1] != ']');

            // The number of bytes removed is listData.Count - receiveNum + 3, which is 3 because
            // Count equals receiveNum. Only the terminator is dropped: with receiveNum = 10,
            // indexes 7 to 9 go and 7 payload bytes are returned.
            listData.RemoveRange(receiveNum - 3, listData.Count - receiveNum + 3);

            data = listData.ToArray();

            return data;
        }

        public static byte[] StringToBytes(string str)
        {
            // Encodes as UTF-8, the same encoding BytesToString decodes. Non-ASCII characters
            // therefore take more than one byte each.
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Builds a fixed-width field of exactly len characters. A null input counts as "", longer
        /// text keeps its leftmost len characters, and shorter text is left-padded with '0'. For
        /// example, ("42", 5) gives "00042" and ("123456", 4) gives "1234".
        /// </summary>
        public static string getNumberForLength(string str, int len)
        {
            string temp = str;

            if (temp == null)
            {
                temp = "";
            }

            int tempLen = temp.Length;

            // A negative len also enters this branch, and Substring(0, len) then throws
            // ArgumentOutOfRangeException.
            if (len - tempLen < 0)
            {
                return temp.Substring(0, len);
            }
            else
            {
                // Prepends one '0' for each missing character. For example, len 5 and "42" run the
                // loop three times.
                for (int index = 0; index < len - tempLen; index++)
                {
                    temp = "0" + temp;
                }

                return temp;
            }
        }
        #endregion

        #region 字节数组到字符串
        /// <summary>
        /// 字节数组到字符串
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] Bytes)
        {
            // Decodes as UTF-8. Byte sequences that are not valid UTF-8 come back as the Unicode
            // replacement character rather than throwing.
            return Encoding.UTF8.GetString(Bytes);
        }
        #endregion

        #region saveOperationToFile
        /// <summary>
        /// Each call starts its own thread and returns at once. Lines from calls made close
        /// together may reach the file in a different order than the calls.
        /// </summary>
        public static void saveOperationToFile(string fileName, string Input)
        {
            Thread st = new Thread(delegate()
            {
                saveOperationToFileThread(fileName,Input);
            });
            // As a background thread it does not keep the process alive, so a write still pending
            // when the application exits may never run.
            st.IsBackground = true;
            st.Start();
        }

        public static void saveOperationToFileThread(string fileName, string Input)
        {
            // Looks for a writer already open on this exact path, using an ordinal string
            // comparison against FileStream.Name.
            StreamWriter sw = operationWriters.Find(delegate(StreamWriter p)
            {
                FileStream fs = (FileStream)p.BaseStream;
                return fs.Name == fileName;
            });

            if (sw == null)
            {
                if (!File.Exists(fileName))
                {
                    // Creates the missing folder chain first. fileName must contain a backslash;
                    // otherwise LastIndexOf returns -1 and Substring throws.
                    createDir(fileName.Substring(0, fileName.LastIndexOf("\\")));
                    // FileStream(path, mode) defaults to FileShare.Read. While this writer is
                    // held, no other stream in or outside the process can open the file for
                    // writing.
                    sw = new StreamWriter(new FileStream(fileName, FileMode.Create), Encoding.UTF8);
                }
                else
                {
                    // Append opens an existing file positioned at its end, so earlier log lines
                    // are kept.
                    sw = new StreamWriter(new FileStream(fileName, FileMode.Append), Encoding.UTF8);
                }

                // The writers are never closed, so AutoFlush pushes each line to the OS as soon as
                // it is written instead of leaving it in the writer's buffer.
                sw.AutoFlush = true;
                operationWriters.Add(sw);
            }

            // Background threads can write to the same file at the same time. Locking on the
            // shared writer keeps their WriteLine calls from interleaving.
            lock (sw)
            {
                try
                {
                    sw.WriteLine(Input);
                }
                catch (Exception ex)
                {
                    // A failed write is dropped silently, and the caller is not told.
                    ex.ToString();
                }
            }
        }
        #endregion

        #region 写INI文件
        /// <summary>
        /// Sets one key in an INI file through the Windows profile API, creating the file's folder
        /// chain first when the file does not exist yet.
        /// </summary>
        public static void IniWriteValue(string Section, string Key, string Value, string filePath)
        {

            // WritePrivateProfileString can create the file but not missing directories, so any
            // folders along the path are made beforehand.
            if (!FileExists(filePath))
            {
                createDir(filePath.Substring(0, filePath.LastIndexOf("\\")));
            }

            // A filePath without a directory part is looked up by the API in the Windows
            // directory, not in the working directory. The API's return value is ignored, so a
            // failed write goes unnoticed.
            WritePrivateProfileString(Section, Key, Value, filePath);
        }
        #endregion

        /// <summary>
        /// Recursively climbs to the nearest existing ancestor and then creates each level on the
        /// way back down. For example, for "C:\a\b" with only "C:\" present, it recurses on "C:\a",
        /// creates it, then creates "C:\a\b". A path with no backslash that does not exist makes
        /// Substring(0, -1) throw.
        /// </summary>
        public static void createDir(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                createDir(folderPath.Substring(0, folderPath.LastIndexOf("\\")));
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// Reads into a 255-character buffer, so longer values come back cut to 254 characters. A
        /// missing section or key returns the "" default.
        /// </summary>
        public static string IniReadValue(string Section, string Key,string filePath)
        {
            StringBuilder temp = new StringBuilder(255);

            // The return value, the number of characters copied, is not used, so "" from a missing
            // key cannot be told apart from a key that is set to "".
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, filePath);
            return temp.ToString();
        }

        /// <summary>
        /// With only three arguments, C# overload resolution picks the overload above, which needs
        /// no default filled in. This one runs only when length is passed explicitly, and values
        /// longer than length - 1 characters are cut.
        /// </summary>
        public static string IniReadValue(string Section, string Key, string filePath, int length = 1024)
        {
            StringBuilder temp = new StringBuilder(length);

            int i = GetPrivateProfileString(Section, Key, "", temp, length, filePath);
            return temp.ToString();
        }

        #region 判断文件是否存在
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="PathName"></param>
        /// <returns></returns>
        public static bool FileExists(string PathName)
        {
            // FileInfo.Exists is false for directories and for paths the process cannot see. A
            // null or empty PathName makes the FileInfo constructor throw.
            FileInfo fileInfo = new FileInfo(PathName);
            if (fileInfo.Exists == true)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 获取当前工作路径

        public static string getCurrentDir()
        {
            // Returns the process's current working directory, which is not necessarily the folder
            // the executable lives in.
            return Directory.GetCurrentDirectory();
        }
        #endregion

        #region md5加密
        /// <summary>  
        /// MD5加密  
        /// </summary>  
        /// <param name="passward">需要加密的字符串</param>  
        /// <returns>32位MD5加密结果字符串</returns>  
        public static string MD5Encrypt(string passward)
        {
            // Null or empty input throws instead of hashing. Other input gives a 32-character
            // hash.
            if (String.IsNullOrEmpty(passward))
                throw new Exception("密文不得为空");
           
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] strSource = Encoding.UTF8.GetBytes(passward);

            string md5Str = "";

            try
            {
                // BitConverter.ToString gives 16 uppercase hex pairs joined by dashes (47
                // characters), and removing the dashes leaves 32 uppercase hex characters.
                md5Str = BitConverter.ToString(md5.ComputeHash(strSource)).Replace("-", "");
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            catch (CryptographicException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the provider's resources whether hashing succeeded or threw.
                md5.Clear();
            }

            return md5Str;
        }
        #endregion

        #region DES加密
        /// <summary>  
        /// DES加密字节数组
        /// </summary>  
        /// <param name="m_btEncryptString">待加密的字节数组</param>  
        /// <param name="EncryptKey">加密密钥,要求为8位</param>  
        /// <returns>加密后的字节数组</returns>  
        public static byte[] DESEncrypt(byte[] m_btEncryptString, string EncryptKey)
        {
            // A null array throws ArgumentNullException from Count(), and an empty array throws
            // with the message shown.
            if (m_btEncryptString.Count() == 0)
                throw new Exception("密文不得为空");

            if (string.IsNullOrEmpty(EncryptKey))
                throw new Exception("密钥不得为空");

            // The check counts characters, but the key bytes come from Encoding.Default. The key
            // should therefore be eight single-byte characters, so that the conversion yields
            // exactly the 8 bytes DES needs.
            if (EncryptKey.Length != 8)
                throw new Exception("密钥必须为8位");

            // This IV must match the one DESDecrypt uses for the ciphertext to decrypt.
            byte[] m_btIV = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] outPutByte = null;
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            try
            {
                MemoryStream mStream = new MemoryStream();
                // CreateEncryptor uses the provider's defaults, CBC mode with PKCS7 padding.
                // Output is padded up to the next multiple of 8 bytes: 5 input bytes become 8, and
                // 8 input bytes become 16 because a full padding block is added.
                CryptoStream cStream = new CryptoStream(mStream, DES.CreateEncryptor(Encoding.Default.GetBytes(EncryptKey), m_btIV), CryptoStreamMode.Write);
                cStream.Write(m_btEncryptString, 0, m_btEncryptString.Length);
                // FlushFinalBlock writes the last padded block. It must run before the buffer is
                // read, or the final block is missing.
                cStream.FlushFinalBlock();
                outPutByte = mStream.GetBuffer();
                mStream.Close();
                mStream.Dispose();
                cStream.Close();
                cStream.Dispose();
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (CryptographicException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DES.Clear();
            }

            string DESbuff = Encoding.UTF8.GetString(outPutByte);

            outPutByte = Encoding.UTF8.GetBytes(DESbuff);

            return outPutByte;
        }


        /// <summary>  
        /// DES解密字节数组
        /// </summary>  
        /// <param name="m_btDecryptString">待解密的字节数组</param>  
        /// <param name="DecryptKey">解密密钥,要求为8位,和加密密钥相同</param>  
        /// <returns>解密后的字节数组</returns>  
        public static byte[] DESDecrypt(byte[] m_btDecryptString, string DecryptKey)
        {

            // Everything after the null-or-empty and key checks mirrors DESEncrypt, with the same
            // key conversion, IV and cipher defaults.
            string str = Encoding.UTF8.GetString(m_btDecryptString);

            m_btDecryptString = Encoding.UTF8.GetBytes(str);

            // The same checks as DESEncrypt: non-empty data and an 8-character key.
            if (m_btDecryptString.Count() == 0)
                throw new Exception("密文不得为空");

            if (string.IsNullOrEmpty(DecryptKey))
                throw new Exception("密钥不得为空");

            if (DecryptKey.Length != 8)
                throw new Exception("密钥必须为8位");

            byte[] m_btIV = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] outPutByte = null;
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            try
            {
                MemoryStream mStream = new MemoryStream();
                // The decryptor must get the same key bytes and IV the data was encrypted with, or
                // the padding check in FlushFinalBlock fails.
                CryptoStream cStream = new CryptoStream(mStream, DES.CreateDecryptor(Encoding.Default.GetBytes(DecryptKey), m_btIV), CryptoStreamMode.Write);
                cStream.Write(m_btDecryptString, 0, m_btDecryptString.Length);
                // Strips the PKCS7 padding. A wrong key or damaged data usually throws
                // CryptographicException here, and the catch below passes it on.
                cStream.FlushFinalBlock();
                outPutByte = mStream.GetBuffer();
                mStream.Close();
                mStream.Dispose();
                cStream.Close();
                cStream.Dispose();
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (CryptographicException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the provider whether decryption succeeded or not.
                DES.Clear();
            }
            
            return outPutByte;
        }
        #endregion

        #region 获取当前日期
        /// <summary>
        /// 获取当前日期
        /// </summary>
        /// <returns></returns>
        public static string getCurrentDate()
        {
            // Uses the current culture's long date pattern, so the text differs from machine to
            // machine.
            return DateTime.Now.ToLongDateString();
        }

        public static string getCurrentDate(string format)
        {
            // format is a standard or custom DateTime format string. An invalid one throws
            // FormatException.
            return DateTime.Now.ToString(format);
        }
        #endregion

        #region 取时间的字符串
        /// <summary>
        /// 取时间的字符串
        /// </summary>
        /// <returns></returns>
        public static string getCurrentTime()
        {
            DateTime now = DateTime.Now;
            // Joins the culture-specific long date and long time with no separator between them.
            return now.ToLongDateString() + now.ToLongTimeString();
        }
        #endregion

        #region 获取字节时，去除长度
        /// <summary>
        /// 获取字节时，去除长度
        /// </summary>
        /// <param name="list"></param>
        /// <param name="totalNum"></param>
        /// <returns></returns>
        public static byte[] addListBytes(List<byte> list, int totalNum)
        {
            // Removes the last two bytes, the highest index first, so index totalNum - 2 still
            // points at the same byte when it is removed. For example, with 10 bytes and totalNum
            // 10, indexes 9 and then 8 are removed, leaving 8.
            list.RemoveAt(totalNum - 1);
            // totalNum must equal list.Count for these to be the trailing two bytes; a smaller
            // value removes bytes from the middle instead. The list passed in is changed in place.
            list.RemoveAt(totalNum - 2);

            return list.ToArray();
        }
        #endregion

        #region 初始化类型转换
        /// <summary>
        /// 初始化类型转换
        /// </summary>
        public static void initClassExchange()
        {
        }

        #region 序列化 将object 转换成字符串
        /// <summary>
        /// 序列化 将object 转换成字符串
        /// </summary>
        /// <param name="ob"></param>
        /// <returns></returns>
        public static string ObjectToString(NetParent ob)
        {
            // A null ob throws NullReferenceException; the text comes entirely from the object's
            // own MyToString.
            return ob.MyToString();
        }
        /// <summary>
        /// 将类数组对象转换成字符串
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string ObjectListToString(List<NetParent> list)
        {
            // Joins each object's MyToString output with '^'. An empty list gives "".
            StringBuilder sb = new StringBuilder();
            // '^' is the same record separator ObjectListFromString splits on, so a record's own
            // text must not contain '^', or it will be read back as two records.
            const string recordSpar = "^";
            foreach (NetParent ob in list)
            {
                if (sb.Length > 0)
                {
                    sb.Append(recordSpar);
                }
                sb.Append(ob.MyToString());
            }
            return sb.ToString();
        }
        #endregion

        #region 反序列化 将字符串转换成object
        /// <summary>
        /// 反序列化 将字符串转换成类数组对象
        /// 使用方法如下：
        /// List<NetHead> repList = CommonFunction.ObjectListFromString<NetHead>(CommonConst.NetHeadNames, netInfo.rep[0]);
        /// </summary>
        /// <param name="propInput"></param>
        /// <param name="inPut"></param>
        /// <returns></returns>
        public static List<T> ObjectListFromString<T>(string propInput, string inPut)
        {
            // Turns '^'-separated records of '@'-separated fields into T objects, matching field j
            // to the property named by entry j of propInput. For example, propInput "Id@Name" and
            // inPut "1@a^2@b" give two objects with Id 1, Name "a" and Id 2, Name "b". T needs a
            // public parameterless constructor for Activator.CreateInstance.
            List<T> TList = new List<T>();

            // Null or empty input gives an empty list, not a list holding one default object.
            if (inPut == null || inPut == "")
            {
                return TList;
            }

            // '@' separates both the property names and the field values, so a field value
            // containing '@' shifts every later field onto the wrong property.
            char[] charSpar = { '@' };
            string[] prop = propInput.Split(charSpar);

            int propNum = prop.ToList().Count;

            char[] ObjList = { '^' };
            // An empty record between two separators, as in "1@a^^2@b", still produces an object;
            // its fields simply keep their defaults.
            string[] Objects = inPut.Split(ObjList);

            foreach (string str in Objects)
            {
                // A new instance is created for every record, even one whose fields all fail to
                // convert.
                T ob = (T)Activator.CreateInstance(typeof(T));
                string[] values2 = str.Split(charSpar);
                for (int j = 0; j < values2.Length; j++)
                {
                    // Fields beyond the number of property names are ignored. Records with fewer
                    // fields leave the remaining properties at their defaults.
                    if (prop.Length <= j)
                    {
                        break;
                    }
                    // The lookup is by exact, case-sensitive public property name. An unknown name
                    // gives null, so reading pi.PropertyType below throws, the catch sets
                    // tempValue to "", and the null check then skips the assignment.
                    PropertyInfo pi = ob.GetType().GetProperty(prop[j]);

                    object tempValue = values2[j];

                    try
                    {
                        // int uses int.Parse, which throws on bad or empty text, while the other
                        // numeric types use the Pase helpers, which return 0. A bad int therefore
                        // ends in the catch, and its property keeps its default.
                        if (pi.PropertyType == typeof(int))
                        {
                            tempValue = int.Parse(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(long))
                        {
                            tempValue = CommonFunction.PaseLong(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(decimal))
                        {
                            tempValue = CommonFunction.PaseDecimal(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(float))
                        {
                            tempValue = CommonFunction.PaseFloat(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(double))
                        {
                            tempValue = CommonFunction.PaseDouble(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(char))
                        {
                            tempValue = CommonFunction.PaseChar(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(DateTime))
                        {
                            tempValue = CommonFunction.PaseDateTime(values2[j]);
                        }
                        else if (pi.PropertyType == typeof(Nullable<DateTime>))
                        {
                            // A DateTime? property is tried first with the fixed "yyyyMMdd
                            // HH:mm:ss" pattern and then with general parsing. Text matching
                            // neither stores null.
                            tempValue = CommonFunction.StringToNullableDateTime(values2[j],"yyyyMMdd HH:mm:ss");
                        }
                        else
                        {
                            tempValue = values2[j];
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a failed conversion the value becomes "". Only a string property
                        // can take it; other types fail in SetValue below and keep their default.
                        tempValue = "";

                        ex.ToString();
                    }

                    // Skips field names that do not match any property.
                    if (null != pi)
                    {
                        try
                        {                            
                            // SetValue throws for a read-only property or a mismatched value type.
                            // The error is swallowed, so one bad field does not abort the rest of
                            // the record.
                            pi.SetValue(ob, tempValue, null);                           
                        }
                        catch (System.Exception ex)
                        {
                            System.Console.Write("");
                            ex.ToString();
                        }
                    }
                }
                // Objects are added in record order, so list index i corresponds to the i-th '^'
                // segment.
                TList.Add(ob);
            }

            return TList;
        }
        #endregion

        #region 序列化相关：将字符串打包成带长度的字节
        /// <summary>
        /// 将一个字符串打包成带长度的字节
        /// </summary>
        /// <param name="inPut"></param>
        /// <returns></returns>
        public static byte[] ObjectStringToBytes(string inPut)
        {
            // The length is the count of UTF-16 characters, not encoded bytes. "abc" becomes
            // "{(len=3)abc}", but "中" becomes "{(len=1)中}" even though it encodes to 3 UTF-8
            // bytes.
            string len = inPut.Length.ToString();

            inPut = "{(len=" + len + ")" + inPut + "}";

            return Encoding.UTF8.GetBytes(inPut);
        }

        public static byte[] ObjectStringToBytes2(string inPut)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{(len=");
            // Unlike ObjectStringToBytes, this counts UTF-8 bytes, so "中" gives "{(len=3)中}",
            // which matches the payload size on the wire.
            sb.Append(System.Text.Encoding.UTF8.GetByteCount(inPut));
            sb.Append(")");
            sb.Append(inPut);
            sb.Append("}");
            return Encoding.UTF8.GetBytes(sb.ToString());
        }
        #endregion

        #region 反序列化 将字符串转换成object
        /// <summary>
        /// 将字符串反序列化为object对象
        /// </summary>
        /// <param name="inPut"></param>
        /// <returns></returns>
        public static object ObjectFromString(string inPut)
        {
            // Always returns a NetInfo, filled in by its own MyReadString; callers cast the result
            // back to NetInfo.
            NetInfo netInfo = new NetInfo();
            netInfo.MyReadString(inPut);
            return netInfo;
        }

        /// <summary>
        /// 将以 @ 分隔的一条记录按属性名（propInput）反序列化为对象；空串得到 null
        /// </summary>
        public static T ObectFromString<T>(string propInput, string inPut)
        {
            // Only the first '^' record is kept; any later records are parsed and then discarded.
            // For value-type T, an empty input gives default(T) rather than null.
            return ObjectListFromString<T>(propInput, inPut).FirstOrDefault();
        }
        #endregion
        #endregion

        #region 类型转换
        /// <summary>
        /// 将字符串类型转换成char
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static char StringToChar(string str)
        {
            // Only a one-character string converts; anything else, null included, gives '\0'.
            return CommonFunction.PaseChar(str);
        }

        /// <summary>
        /// 将字符串类型转换成日期类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DateTime StringToDateTime(string str)
        {
            // Parses with current-culture rules. Text that does not parse gives DateTime.MinValue
            // rather than throwing.
            return CommonFunction.PaseDateTime(str);
        }

        /// <summary>
        /// 将字符串转成可空的时间类型
        /// </summary>
        /// <param name="str"></param>
        /// <param name="formatString"></param>
        /// <returns></returns>
        public static DateTime? StringToNullableDateTime(string str, string formatString = "yyyyMMdd HH:mm:ss")
        {
            DateTime date;
            // A null provider means the current culture. The exact pattern is tried first so that
            // the protocol's compact "yyyyMMdd HH:mm:ss" layout is read reliably.
            if (DateTime.TryParseExact(str, formatString, null, DateTimeStyles.None, out date))
            {
                return date;
            }
            else
            {
                // If the exact pattern fails, general culture parsing is tried next, and null
                // comes back only when both attempts fail.
                if (DateTime.TryParse(str, out date))
                {
                    return date;
                }
                return null;
            }
        }

        /// <summary>
        /// 格式化可空的时间类型
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="formatString"></param>
        /// <returns></returns>
        public static string FormatNullabeDateTime(DateTime? dt, string formatString = "yyyyMMdd HH:mm:ss")
        {
            // A null value formats to "", the form StringToNullableDateTime turns back into null.
            string str = string.Empty;
            if (dt.HasValue)
            {
                str = dt.Value.ToString(formatString);
            }
            return str;
        }

        /// <summary>
        /// 将字符串类型转换成decimal
        /// </summary>
        /// <param name="inPut"></param>
        /// <returns></returns>
        public static decimal StringToDecimal(string inPut)
        {
            // Null, "" and any unparsable text all give 0, so a 0 result cannot be told apart from
            // an input of "0".
            if (inPut == null)
            {
                return 0;
            }

            if (inPut == "")
            {
                return 0;
            }

            try
            {
                // PaseDecimal also strips a leading MARKET_HIDE_PRICE_FLAG, so "*12.5" gives 12.5,
                // and a lone "*" leaves "", which parses as 0.
                return PaseDecimal(inPut);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return 0;
            }
        }
        /// <summary>
        /// 将字符串类型转换成Int
        /// </summary>
        /// <param name="inPut"></param>
        /// <returns></returns>
        public static int StringToInt(string inPut)
        {
            // Unlike PaseInt, this does not strip MARKET_HIDE_PRICE_FLAG, so "*5" gives 0.
            if (inPut == null)
            {
                return 0;
            }

            if (inPut == "")
            {
                return 0;
            }

            try
            {
                // int.Parse accepts surrounding whitespace and a leading sign. Overflow such as
                // "3000000000" or bad text throws, and the catch turns it into 0.
                return int.Parse(inPut);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return 0;
            }
        }
        #endregion

        #region DES加密字符串
        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <returns>加密成功返回加密后的字符串，失败返回源串</returns>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                // The key is the UTF-8 bytes of the first eight characters of ICrypto, which is 8
                // bytes only when those characters are ASCII. If ICrypto is shorter than eight
                // characters, Substring throws and the input is returned unchanged.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(ICrypto.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                // The ciphertext is returned as Base64. For example, 5 ASCII characters pad to one
                // 8-byte block, giving 12 Base64 characters, and 8 characters pad to 16 bytes,
                // giving 24 characters.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch 
            {
                return encryptString;
            }
        }
        #endregion

        #region DES解密字符串
        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
        public static string DecryptDES(string decryptString)
        {
            try
            {
                // The key is the UTF-8 bytes of the whole ICrypto string. DES accepts only an
                // 8-byte key, so a string of any other length throws here and falls through to the
                // catch.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(ICrypto);
                byte[] rgbIV = Keys;
                // Text that is not valid Base64 throws FormatException. The catch then returns it
                // unchanged, so plain text passes straight through.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch 
            {
                // Returning the input on any failure lets getIniFileContent decrypt every line
                // without first checking which lines are encrypted. It also means a wrong key goes
                // unnoticed.
                return decryptString;
            }
        }
        #endregion

        #region 根据文件名确认文件是否存在
        /// <summary>
        /// 根据文件名确认文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ConfirmFileAndModify(string fileName)
        {
            if (!CommonFunction.FileExists(fileName))
            {
                // For a missing file, the path is cut back to start at the first "config", turning
                // an absolute path into a relative one. For example, "D:\app\config\a.ini" becomes
                // "config\a.ini".
                int index = fileName.IndexOf("config");

                // If "config" does not occur, index is -1 and Substring throws
                // ArgumentOutOfRangeException.
                return fileName.Substring(index, fileName.Length - index);
            }
            return fileName;
        }
        #endregion

        #region 判空处理
        /// <summary>
        /// Whitespace is kept; only null is replaced by "".
        /// </summary>
        public static string nvl(string str)
        {
            if (str == null)
            {
                return "";
            }
            return str;        	
        }

        public static bool isNull(string str)
        {
            // Whitespace-only text counts as null as well. For example, "  " gives true and " a "
            // gives false.
            if (str == null || str.Trim().Equals(""))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 类型转换
        public static int PaseInt(string str)
        {
            int parseVal = 0;

            // nvl keeps StartsWith from throwing when str is null; TryParse below then turns null
            // into 0.
            if (CommonFunction.nvl(str).StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
            {
                // Drops exactly one leading flag character, so "*123" parses as 123 and "**1"
                // fails and gives 0.
                str = str.Substring(1);
            }

            if (Int32.TryParse(str, out parseVal))
            {
                return parseVal;
            }
            else
            {
                return 0;
            }
        }

        public static long PaseLong(string str)
        {
            long parseVal = 0;

            // Does not strip MARKET_HIDE_PRICE_FLAG. Overflow, bad text and null all give 0.
            if (Int64.TryParse(str, out parseVal))
            {
                return parseVal;
            }
            else
            {
                return 0;
            }
        }

        public static decimal PaseDecimal(string str)
        {
            decimal parseVal = 0;

            // Strips one leading flag before parsing, as in PaseInt.
            if (CommonFunction.nvl(str).StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
            {
                str = str.Substring(1);
            }

            // Uses current-culture separators and the Number style, so "1,234.5" gives 1234.5
            // under a culture that uses ',' for thousands.
            if (decimal.TryParse(str, out parseVal))
            {
                return parseVal;
            }
            else
            {
                return 0;
            }
        }

        public static float PaseFloat(string str)
        {
            float parseVal = 0;

            if (CommonFunction.nvl(str).StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
            {
                str = str.Substring(1);
            }

            if (float.TryParse(str, out parseVal))
            {
                return parseVal;
            }
            else
            {
                return 0;
            }
        }

        public static double PaseDouble(string str)
        {
            double parseVal = 0;

            if (CommonFunction.nvl(str).StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
            {
                str = str.Substring(1);
            }

            if (double.TryParse(str, out parseVal))
            {
                return parseVal;
            }
            else
            {
                return 0;
            }
        }

        public static char PaseChar(string str)
        {
            char parseVal = char.MinValue;

            // The result is '\0' unless str is exactly one character long.
            char.TryParse(str, out parseVal);

            return parseVal;
        }

        public static DateTime PaseDateTime(string str)
        {
            DateTime parseVal = new DateTime();

            // On failure parseVal is DateTime.MinValue, the same value the new DateTime() above
            // starts with.
            DateTime.TryParse(str, out parseVal);

            return parseVal;
        }
        #endregion

        #region 按中国人的四舍五入
        /// <summary>  
        /// 四舍五入GetChinaRound(1.2145,2)=1.21  
        /// </summary>  
        /// <param name="value">要转换的数字</param>  
        /// <param name="decimals">要保留小数点的位数</param>  
        /// <returns></returns>
        public static decimal ChinaRound(decimal value, int decimals)
        {
            try
            {
                // Negative values use the floor formula below, while positive values use
                // AwayFromZero. For example, 1.215 at 2 decimals gives 1.22, but -1.215 gives
                // -1.21 rather than -1.22.
                if (value < 0)
                {
                    decimal t = value;
                    // Builds 10^-decimals as a decimal with mantissa 1 and scale decimals, for
                    // example 0.01 for 2. A scale above 28, or a negative decimals cast to a large
                    // byte, throws and is caught below.
                    decimal a = new decimal(1, 0, 0, false, (byte)decimals);
                    // Adding 0.5 and flooring rounds a half toward positive infinity. For -1.215:
                    // -1.215 / 0.01 = -121.5, plus 0.5 gives -121, times 0.01 gives -1.21. For
                    // -1.216, the same steps give -1.22.
                    return Math.Floor(t / a + 0.5m) * a;
                }
                else
                    return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            catch (Exception)
            {
                // Any error, such as an out-of-range decimals, returns the value unrounded.
                return value;
            }
        }
        #endregion

        #region 按指定长度返回字符串
        /// <summary>
        /// 按指定长度返回字符串
        /// </summary>
        /// <param name="moneyStr"></param>
        /// <param name="dotLen"></param>
        /// <returns></returns>
        public static string getFormatMoney_DotLen(string moneyStr, int dotLen)
        {
            // Null or empty returns "". Non-numeric text makes double.Parse throw FormatException,
            // which is not caught.
            if (string.IsNullOrEmpty(moneyStr))
            {
                return "";
            }

            if (dotLen == 0)
            {
                // Rounds to a whole number and adds a trailing space. For example, "12.6" gives
                // "13 ".
                return string.Format("{0:0} ", double.Parse(moneyStr));
            }
            NumberFormatInfo NFI = new NumberFormatInfo();
            // "F" without a precision takes its digit count from NumberDecimalDigits, so
            // ("12.3456", 3) gives "12.346". A negative dotLen makes this setter throw. The fresh
            // NumberFormatInfo writes '.' as the separator even though parsing uses the current
            // culture.
            NFI.NumberDecimalDigits = dotLen;
            return double.Parse(moneyStr).ToString("F", NFI);
        }
        #endregion


        #region 获取字符串对应的值

        public static float getFloat(string value)
        {
            float value_ret = 0;
            // Parses with the current culture and does not strip MARKET_HIDE_PRICE_FLAG. Failure
            // or null gives 0.
            if (float.TryParse(value, out value_ret))
            {
                return value_ret;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 读取文件内容

        #region 读取文件内容
        /// <summary>
        /// 读取文件内容，以字符串数组形式返回
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <returns></returns>
        public static string[] getFileContent(string fileName)
        {
            try
            {
                string[] fileContent = null;

                // A missing file returns null, as does an empty one in the readers below, so
                // callers must check for null.
                if (System.IO.File.Exists(fileName))
                {
                    System.Text.Encoding FileEncoding = getFileEncoding(fileName);

                    // Any detected encoding whose display name contains "UTF" is read as UTF-8.
                    // Everything else, including an undetected (null) encoding, is read as GB2312.
                    if (FileEncoding != null && FileEncoding.EncodingName.IndexOf("UTF") >= 0)
                    {
                        fileContent = getFileContent_UTF8(fileName);
                    }
                    else
                    {
                        fileContent = getFileContent_GB2312(fileName);
                    }
                }

                return fileContent;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region ini文件内容以Dictionary形式返回
        /// <summary>
        /// ini文件内容以Dictionary形式返回
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="needDecrypt"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> getIniFileContentToDic(string fileName, bool needDecrypt)
        {
            Dictionary<string, Dictionary<string, string>> iniFileContent = new Dictionary<string,Dictionary<string,string>>();

            try
            {
                // A missing file returns an empty dictionary rather than null.
                if (System.IO.File.Exists(fileName))
                {
                    System.Text.Encoding FileEncoding = getFileEncoding(fileName);

                    if (FileEncoding != null && FileEncoding.EncodingName.IndexOf("UTF") >= 0)
                    {
                        iniFileContent =  getIniFileContent(fileName, needDecrypt, FileEncoding);
                    }
                    else
                    {
                        // getIniFileContent reads the lines through getFileContent, so the actual
                        // decoding follows the detection made there.
                        iniFileContent = getIniFileContent(fileName, needDecrypt, System.Text.Encoding.GetEncoding("GB2312"));
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return iniFileContent;
        }
        #endregion

        #region 返回Ini文件内容，以Dictionary形式返回
        /// <summary>
        /// 返回Ini文件内容，以Dictionary形式返回
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="needDecrypt">是否要解密</param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> getIniFileContent(string fileName, bool needDecrypt, System.Text.Encoding encoding)
        {
            Dictionary<string, Dictionary<string, string>> iniFileContent = new Dictionary<string, Dictionary<string, string>>();

            try
            {
                // Lines arrive trimmed and without '\r', and the result is null when the file is
                // missing or empty.
                string[] fileContent = getFileContent(fileName);

                string currSection = "";

                if (fileContent != null)
                {
                    // The parse rules are: a trimmed "[name]" line starts a section; other lines
                    // split at the first '='. Lines without '=', or starting with '=', such as
                    // ";comment" or "=x", are skipped.
                    for (int i = 0; i < fileContent.Length; i++)
                    {
                        // Each line is trimmed as a whole, so spaces around the '=' stay in the
                        // key and value. For example, "a = 1" gives key "a " and value " 1".
                        string currentLine = fileContent[i].Replace("\r", "").Trim();

                        // 判断当前行行是否需要解密
                        if (needDecrypt)
                        {
                            // Each whole line is decrypted before it is classified. DecryptDES
                            // returns non-Base64 or undecryptable lines unchanged, so a file
                            // mixing plain and encrypted lines still parses.
                            currentLine = DecryptDES(currentLine);
                        }

                        // A header must both start with '[' and end with ']' after trimming. "[S]
                        // ;c" is therefore not a header, and since it has no '=' it is ignored.
                        if (currentLine.StartsWith("[") && currentLine.EndsWith("]"))
                        {
                            currSection = currentLine.Substring(1, currentLine.Length - 2);

                            // 当前Section中没有定义过时，则添加
                            if (!iniFileContent.ContainsKey(currSection))
                            {
                                iniFileContent.Add(currSection, new Dictionary<string, string>());
                            }
                        }
                        else
                        {
                            // Only the first '=' splits the line, so "k=v=w" gives key "k" and
                            // value "v=w".
                            int equalPos = currentLine.IndexOf("=");

                            // equalPos > 0 requires a non-empty key before the '='.
                            if (equalPos > 0)
                            {
                                string key = currentLine.Substring(0, equalPos);
                                string value = currentLine.Substring(equalPos + 1);

                                Dictionary<string, string> subItem = null;

                                if (iniFileContent.ContainsKey(currSection))
                                {
                                    subItem = iniFileContent[currSection];
                                }
                                else
                                {
                                    // 保证section为空时也设置一个section
                                    subItem = new Dictionary<string, string>();

                                    // The first key/value line found before any section header
                                    // creates a section named "undefined section" to hold it.
                                    // changeDictionaryToListString later writes that name as a
                                    // real header.
                                    if(string.IsNullOrEmpty(currSection))
                                    {
                                        iniFileContent.Add("undefined section", subItem);
                                    }
                                    else
                                    {
                                        iniFileContent.Add(currSection, subItem);
                                    }                                
                                }

                                // A repeated key within a section keeps the value from its last
                                // occurrence. A repeated section header merges into the existing
                                // section.
                                if (subItem.ContainsKey(key))
                                {
                                    subItem[key] = value;
                                }
                                else
                                {
                                    subItem.Add(key, value);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return iniFileContent;
        }
        #endregion

        #region 获取文件编码
        /// <summary>
        /// 获取文件编码
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Encoding getFileEncoding(string fileName)
        {
            try
            {
                // The encoding detection is left entirely to IdentifyEncoding, and any exception
                // from it is rethrown.
                IdentifyEncoding itEncoding = new IdentifyEncoding();
                FileInfo file = new FileInfo(fileName);

                return itEncoding.GetEncoding(itEncoding.GetEncodingName(file));
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 读取文件内容[UTF8]-此方法经常读取出中文乱码
        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <returns></returns>
        public static string[] getFileContent_UTF8(string fileName)
        {
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    string fileContent = "";

                    // FileStream(path, FileMode.Open) asks for read-write access with
                    // FileShare.Read, so the file must be writable and not open for writing by
                    // another stream.
                    using (System.IO.Stream streamTemp = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
                    {
                        // StreamReader still detects and skips a byte-order mark by default. The
                        // false only controls writing a BOM, which never happens here.
                        using (System.IO.StreamReader streamReaderTemp = new System.IO.StreamReader(streamTemp, new System.Text.UTF8Encoding(false)))
                        {
                            fileContent = streamReaderTemp.ReadToEnd();
                            streamReaderTemp.Close();
                        }
                        streamTemp.Close();
                    }

                    if (fileContent != "")
                    {
                        // Splitting on '\n' and trimming also removes the '\r' of CRLF endings.
                        // Whitespace-only lines survive the split as empty strings: "a\r\n\r\nb"
                        // gives "a", "", "b".
                        string[] strContent = fileContent.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                        // Trims both ends of every line, so leading indentation is lost.
                        for (int i = 0; i < strContent.Length; i++)
                        {
                            // 删除掉所有头尾空格
                            strContent[i] = strContent[i].Trim();
                        }

                        return strContent;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region  读取文件内容[GB2312]
        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <returns></returns>
        public static string[] getFileContent_GB2312(string fileName)
        {
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    string fileContent = "";

                    using (System.IO.Stream streamTemp = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
                    {
                        // The same reading steps as getFileContent_UTF8, but the bytes are decoded
                        // as GB2312.
                        using (System.IO.StreamReader streamReaderTemp = new System.IO.StreamReader(streamTemp, System.Text.Encoding.GetEncoding("GB2312")))
                        {
                            fileContent = streamReaderTemp.ReadToEnd();
                            streamReaderTemp.Close();
                        }
                        streamTemp.Close();
                    }

                    if (fileContent != "")
                    {
                        // Applies the same splitting and trimming as the UTF-8 reader, so both
                        // return lines in the same form.
                        string[] strContent = fileContent.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                        for (int i = 0; i < strContent.Length; i++)
                        {
                            // 删除掉所有头尾空格
                            strContent[i] = strContent[i].Trim();
                        }

                        return strContent;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 更新【[section], key】所对应的value

        /// <summary>
        /// 更新【[section] [key]】所对应的value
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="dic"></param>
        /// <param name="addOrReplaceFlag">增添或替代标志，true增添，false替代</param>
        public static bool updateDictionaryValue(string section, string key, string value, Dictionary<string, Dictionary<string, string>> dic, bool addOrReplaceFlag)
        {
            try
            {
                // A null dictionary, or an empty section or key, returns false and changes
                // nothing.
                if (dic == null || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(key))
                {
                    return false;
                }

                // 判断Ini配置文件中是否是存在该Section,不存在则添加
                if (!dic.ContainsKey(section))
                {
                    // The section is added before the key is checked. Even when the call returns
                    // false because the key is missing and adding is not allowed, an empty section
                    // may be left behind.
                    dic.Add(section, new System.Collections.Generic.Dictionary<string, string>());
                }

                // 判断Ini配置文件中是否是存在该key，且替代或增添
                if (!dic[section].ContainsKey(key))
                {
                    // With addOrReplaceFlag false, a missing key is not added and false is
                    // returned.
                    if (addOrReplaceFlag)
                    {
                        dic[section].Add(key, value);
                        return true;
                    }

                    return false;
                }
                else
                {
                    // An existing key is always replaced, whatever the flag, and true is returned.
                    dic[section][key] = value;
                    return true;
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region Dictionary 转化成List形式的string
        /// <summary>
        /// Dictionary 转化成List形式的string
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static List<string> changeDictionaryToListString(Dictionary<string, Dictionary<string, string>> dic)
        {
            try
            {
                // A null dictionary gives null, not an empty list.
                if (dic == null)
                {
                    return null;
                }

                List<string> sContent = new System.Collections.Generic.List<string>();

                foreach (KeyValuePair<string, Dictionary<string, string>> info1 in dic)
                {
                    // Writes a "[section]" header, then one "key=value" line per entry, in the
                    // dictionaries' enumeration order. A section with no keys still produces its
                    // header.
                    sContent.Add("[" + info1.Key + "]");

                    foreach (KeyValuePair<string, string> info2 in info1.Value)
                    {
                        sContent.Add(info2.Key + "=" + info2.Value);
                    }
                }
                return sContent;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 保存文件内容到文件[UTF8]
        /// <summary>
        /// 保存文件内容到文件
        /// 如果原来内容有的话，将会全部覆盖
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="infoList">文件内容列表</param>
        public static void saveFileContent_UTF8(string fileName, List<string> infoList)
        {
            try
            {
                // 若文件存在先删除
                if (System.IO.File.Exists(fileName))
                {
                    try
                    {
                        // A failed delete is ignored here, but CreateNew below then throws
                        // IOException because the file still exists.
                        System.IO.File.Delete(fileName);
                    }
                    catch (System.Exception)
                    {
                        // 删除掉文件失败也没有问题
                    }
                }

                // 保存配置文件内容
                using (System.IO.Stream streamTemp = new System.IO.FileStream(fileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                {
                    // UTF8Encoding(true) writes a byte-order mark at the start of the file.
                    using (System.IO.StreamWriter streamWriterTemp = new System.IO.StreamWriter(streamTemp, new System.Text.UTF8Encoding(true))) 
                    {
                        for (int i = 0; i < infoList.Count; i++)
                        {
                            // Line breaks inside an entry are removed, so each list item is
                            // written as exactly one line. WriteLine ends each line with
                            // Environment.NewLine.
                            streamWriterTemp.WriteLine(infoList[i].Replace("\r\n", "").Replace("\r", "").Replace("\n", ""));
                        }

                        streamWriterTemp.Flush();
                        streamWriterTemp.Close();
                    }

                    streamTemp.Close();
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 保存文件内容到文件[GB2312]
        /// <summary>
        /// 保存文件内容到文件
        /// 如果原来内容有的话，将会全部覆盖
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="infoList">文件内容列表</param>
        public static void saveFileContent_GB2312(string fileName, List<string> infoList)
        {
            try
            {
                // 若文件存在先删除
                if (System.IO.File.Exists(fileName))
                {
                    // Unlike the UTF-8 writer, a failed delete here propagates to the caller.
                    System.IO.File.Delete(fileName);
                }

                // 保存配置文件内容
                using (System.IO.Stream streamTemp = new System.IO.FileStream(fileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                {
                    // The GB2312 writer adds no byte-order mark. Characters outside GB2312 are
                    // written as '?'.
                    using (System.IO.StreamWriter streamWriterTemp = new System.IO.StreamWriter(streamTemp, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        for (int i = 0; i < infoList.Count; i++)
                        {
                            streamWriterTemp.WriteLine(infoList[i].Replace("\r\n", "").Replace("\r", "").Replace("\n", ""));
                        }

                        streamWriterTemp.Flush();
                        streamWriterTemp.Close();
                    }

                    streamTemp.Close();
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 如果原来文件存在，则按原先的编码方式对文件进行保存
        /// <summary>
        /// 如果原来文件存在，则按原先的编码方式对文件进行保存
        /// 如果原先文件不存在，则已utf8方式保存
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="infoList"></param>
        public static void saveFileContent(string fileName, List<string> infoList)
        {
            try
            {
                // The old encoding is detected before the file is deleted, since it cannot be read
                // afterwards. The delete also means the writers called below find no existing
                // file. Lines are written exactly as given, so a file read with needDecrypt stays
                // encrypted only if the caller passes EncryptDES output.
                System.Text.Encoding FileEncoding = null;

                // 判断文件是否存在
                if (System.IO.File.Exists(fileName))
                {
                    // 获取文件原先编码
                    FileEncoding = getFileEncoding(fileName);

                    // 删除老文件
                    System.IO.File.Delete(fileName);
                }

                // A new file, or one detected as a UTF encoding, is written as UTF-8 with a BOM.
                // Any other detected encoding is written as GB2312.
                if (FileEncoding == null || FileEncoding.EncodingName.IndexOf("UTF") >= 0)
                {
                    saveFileContent_UTF8(fileName, infoList);
                }
                else
                {
                    saveFileContent_GB2312(fileName, infoList);
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 从字典中获取相应Section和Key对应的Value值（相当于GetPrivateProfileString方法）
        /// <summary>
        /// 从字典中获取相应Section和Key对应的Value值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string getIniValueFromDic(string section, string key, Dictionary<string, Dictionary<string, string>> content)
        {
            string iniValue = "";

            try
            {
                // Null content, a missing section and a missing key all give "". A key present
                // with an empty value gives the same "", so the two cases cannot be told apart.
                if (content == null)
                {
                    return "";
                }

                Dictionary<string, string> subItem = new Dictionary<string, string>();

                // A null section or key makes TryGetValue throw ArgumentNullException, which the
                // catch below rethrows.
                if (content.TryGetValue(section, out subItem))
                {
                    if (!subItem.TryGetValue(key, out iniValue))
                    {
                        iniValue = "";
                    }
                }
                else
                {
                    iniValue = "";
                }

                return iniValue;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        #endregion
    }
}
