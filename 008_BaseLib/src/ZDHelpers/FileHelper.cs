/*
 * Static file utilities: IsUsed probes whether an existing file can be opened through the Win32
 * _lopen call, GetContent reads a whole file as text in its detected encoding and DES-decrypts it
 * when its path is in a global list, and DeleteDir removes a directory tree recursively. The
 * methods share no state but read global settings from GlobalValues and GlobalFunctions. Each
 * catches every exception and reports it as a return value instead: true from IsUsed, null from
 * GetContent, false from DeleteDir.
 */
using BaseLib.ZDHelpers;
using TelnoRio.Common.WinAPI;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace BaseLib.ZDHelpers
{
    /// <summary>
    /// 文件操作帮助类
    /// </summary>
    public class FileHelper
    {
        #region 判断文件是否被使用 static bool IsUsed(string fileName)
        /// <summary>
        /// 
        /// 判断文件是否被使用
        /// 
        /// </summary>
        public static bool IsUsed(string fileName)
        {
            try
            {
                // A missing file is reported as not in use, so a true result always refers to an
                // existing file.
                if (!File.Exists(fileName))
                {
                    return false;
                }
                // The open uses the flag value 66; a handle equal to HFILE_ERROR (-1) means the
                // open was refused, and that refusal is what counts as "in use".
                IntPtr intPtr = WinFunction._lopen(fileName, 66);
                if (intPtr == HFILE_ERROR)
                {
                    return true;
                }
                // The probe handle must be closed, otherwise the check itself would leave the file
                // open.
                WinFunction.CloseHandle(intPtr);
                return false;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

            // Reached only after an exception has been logged, so a failed probe reports the file
            // as in use.
            return true;
        }
        #endregion
        #region 读取文件正文信息 static String GetContent(string fileName)
        public static string GetContent(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }

                // When system settings are loaded the path may be replaced; the encoding
                // detection, the read and the encrypted-list lookup below all use the replaced
                // path.
                if (GlobalValues.SystemSetConfig.Count > 0)
                {
                    fileName = GlobalFunctions.checkSelfPathModifyTime(fileName);
                }

                Encoding fileEncod = GlobalFunctions.getFileEncoding(fileName);

                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // The buffer is sized from the stream length, and the single Read call is relied
                // on to fill it.
                int fsLen = (int)fs.Length;
                byte[] heByte = new byte[fsLen];
                fs.Read(heByte, 0, fsLen);
                string context = "";
                using (MemoryStream ms = new MemoryStream(heByte))
                {
                    context = fileEncod.GetString(ms.ToArray()); 
                }
                // The list is matched on the exact path string, and decryption runs on the already
                // decoded text.
                if (GlobalValues.EncryptFileLst != null && GlobalValues.EncryptFileLst.Contains(fileName) && context != null)
                {
                    context = GlobalFunctions.DecryptDES(context);
                }
                fs.Close();
                return context;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            // Reached only after an exception has been logged, so null means either a missing file
            // or a failed read.
            return null;
        }
        #endregion
        #region 删除文件和文件夹
        /// <summary>
        /// 删除文件和文件夹
        /// </summary>
        public static bool DeleteDir(string file)
        {
            // Any exception, including one from a path that does not exist, makes the method
            // return false.
            try
            {
                //去除文件夹和子文件的只读属性
                //去除文件夹的只读属性
                System.IO.DirectoryInfo fileInfo = new DirectoryInfo(file);
                fileInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;

                //去除文件的只读属性
                System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);

                //判断文件夹是否还存在
                if (Directory.Exists(file))
                {
                    // Files are deleted directly and subfolders recursively; a recursive call's
                    // false result is ignored here, but the final Directory.Delete then throws on
                    // the non-empty folder, so the failure still surfaces as false.
                    foreach (string f in Directory.GetFileSystemEntries(file))
                    {
                        if (File.Exists(f))
                        {
                            //如果有子文件删除文件
                            File.Delete(f);
                        }
                        else
                        {
                            //循环递归删除子文件夹
                            DeleteDir(f);
                        }
                    }
                    //删除空文件夹
                    Directory.Delete(file);
                }
                // Also returned when the path is no longer a directory after the attribute steps,
                // in which case nothing is deleted.
                return true; //删除成功
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion


        // 基于kernel32.dll的，Win32的CreateFile函数的返回值定义
        // kernel32.dll位于C:\WINDOWS\system32，是系统中的底层程序，
        // 与内存管理有关。
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
    }
}
