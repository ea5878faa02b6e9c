/*
 * Appends batches of log records to one text file per module sign. The files sit in a folder under
 * the application's Log directory, named by date, an optional user folder, and a time captured
 * when the class's statics were initialized. Open FileStreams are cached by sign in a static
 * dictionary and reused across batches. RemoveLogFile deletes a given day's log folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace CommonClassLib.Log
{
    class ToTxtFile:OperatorBase
    {
        
        
        private static Dictionary<string, FileStream> Buffer = new Dictionary<string,FileStream>();
        

        /// <summary>
        /// Both values are computed once per process at type initialization, so every instance
        /// shares the same date and time stamp.
        /// </summary>
        private static string LOGPATH = AppDomain.CurrentDomain.BaseDirectory + "Log\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
        private static string TIMEFIX = DateTime.Now.ToString("HH_mm_ss_fff");

        private static string USER;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ToTxtFile()
        {
            // LOGPATH is static, so each construction appends to the path left by earlier ones. A
            // first instance gives Log\yyyyMMdd\HH_mm_ss_fff\.
            LOGPATH = LOGPATH + TIMEFIX + "\\";
            if (!System.IO.Directory.Exists(LOGPATH))
            {
                System.IO.Directory.CreateDirectory(LOGPATH);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        internal ToTxtFile(string userFolder)
        {
            USER = userFolder;
            LOGPATH = LOGPATH + USER + "\\";
            LOGPATH = LOGPATH + TIMEFIX + "\\";
            if (!System.IO.Directory.Exists(LOGPATH))
            {
                System.IO.Directory.CreateDirectory(LOGPATH);
            }
        }

        /// <summary>
        /// 写入方法
        /// </summary>
        protected override void Write(IEnumerable<LogModel> logs)
        {
            //按日志来源分类批量写入
            logs.GroupBy(x => x.ModuleSign).ToList().ForEach(group =>
            {
                var sign = group.First().ModuleSign;
                // The sign with '<' and '>' removed names the file, while the unstripped sign keys
                // the stream cache.
                var logPath = LOGPATH + sign.Replace("<", "").Replace(">", "") + ".txt";

                
                //缓存字典中凡事没有这个类型的文件，则新生成一个文件句柄
                if (!Buffer.ContainsKey(sign))
                    Buffer.Add(sign, new FileStream(logPath, FileMode.Append, FileAccess.Write));
                  

                // Records "a" and "b" in one group are written as "a\r\nb\r\n", encoded with
                // Encoding.Default.
                string log = string.Join("\r\n", group.Select(l => l.GetLogString()));
                byte[] temp = System.Text.Encoding.Default.GetBytes(log + "\r\n");
                // Streams stay open in Buffer after writing, so later batches append without
                // reopening; Flush pushes each batch to the file at once.
                FileStream stream = Buffer[sign];
                stream.Write(temp, 0, temp.Length);
                stream.Flush();
            });
        }

        /// <summary>
        /// remove log file
        /// </summary>
        internal void RemoveLogFile(DateTime date)
        {
          // This path has no time stamp, so the recursive delete removes the whole day's folder,
          // including every run's subfolder.
          string logpath = AppDomain.CurrentDomain.BaseDirectory + "Log\\" + date.ToString("yyyyMMdd") + "\\";
          if (!string.IsNullOrWhiteSpace(USER)) logpath += USER + "\\";

          DirectoryInfo dinf = new DirectoryInfo(Path.GetDirectoryName(logpath));
          if (Directory.Exists(logpath))
          {
            var dinfsecurity=dinf.GetAccessControl();
            // Full control is granted to the current user before the recursive delete. This
            // changes the folder's ACL on disk, and that change fails if the process may not alter
            // permissions.
            dinfsecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().User, System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
            dinf.SetAccessControl(dinfsecurity);
            Directory.Delete(logpath, true);
          }
        }
    }
}
