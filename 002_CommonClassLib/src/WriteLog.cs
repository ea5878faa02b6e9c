/*
 * Appends timestamped, level-filtered text lines to a log file that is opened once per instance,
 * inside a subfolder named after the current day. A constructor stores the path, level and
 * encoding, then calls initFile. initFile builds the folder, uses resetFileName to append tick
 * counts until it finds an unused file name, and keeps the FileStream s and StreamWriter sw in
 * fields. The log overloads write only when both are non-null and the level is below the
 * threshold, flushing after every line under a lock on sw. close flushes and closes both, and
 * write errors inside the log methods are caught and dropped.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;

namespace CommonClassLib
{
    public class WriteLog
    {
        //文件定义
        public string logFile = null;
        /// <summary>
        /// Threshold for the two-argument and methodName overloads: a line is written only when its
        /// level is strictly lower. The default of 0 therefore writes nothing, while a threshold of
        /// 5 writes levels 0 to 4.
        /// </summary>
        public int configLogLevel = 0;
        /// <summary>
        /// Both s and sw stay null when initFile returns early, which turns every log call into a
        /// no-op.
        /// </summary>
        public Stream s = null;
        public StreamWriter sw = null;

        //logger使用的编码
        public System.Text.Encoding encoding = System.Text.Encoding.Default;

        /// <summary>
        /// 构造函数调用
        /// </summary>
        protected WriteLog()
        {
        }

        /// <summary>
        /// Opens the file at once but keeps the threshold at 0, so until configLogLevel is raised
        /// only the overload taking an explicit configLevel writes anything.
        /// </summary>
        public WriteLog(string logFile)
        {
            this.logFile = logFile;
            initFile();
        }

        public WriteLog(string logFile, int configLevel)
        {
            this.logFile = logFile;
            configLogLevel = configLevel;
            initFile();
        }

        public WriteLog(string logFile, int configLevel, Encoding encode)
        {
            this.logFile = logFile;
            configLogLevel = configLevel;
            this.encoding = encode;
            initFile();
        }

        ~WriteLog()
        {
        }

        /// <summary>
        /// 获取新的文件名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string resetFileName(string fileName)
        {
            // Default extension used when the name has none. Any existing '_part' after the file
            // name's last underscore is then dropped, and '_' plus DateTime.Now.Ticks is inserted
            // before the extension. For example, "d\app.txt" becomes "d\app_<ticks>.txt", and
            // passing that result in again replaces the old ticks instead of stacking a second
            // suffix.
            string suff = ".txt";

            string newFileName = fileName;

            int index = newFileName.LastIndexOf("_");
            // An underscore that sits before the last path separator belongs to a folder name, so
            // it is ignored.
            if (index < Math.Max(newFileName.LastIndexOf('\\'), newFileName.LastIndexOf('/')))
            {
                index = -1;
            }

            int suffIndex = newFileName.LastIndexOf(".");

            if (suffIndex > 0)
            {
                suff = newFileName.Substring(suffIndex);
            }

            //把.txt删除
            newFileName = newFileName.Replace(suff, "");

            string times = "";

            if (suffIndex > index && index > 0)
            {
                times = newFileName.Substring(index, suffIndex - index);
            }

            if (times != "")
            {
                newFileName = newFileName.Replace(times, "");
            }

            string t = System.DateTime.Now.Ticks.ToString();

            times = "_" + t;

            newFileName = newFileName + times + suff;

            return newFileName;
        }


        /// <summary>
        /// 初始化logger文件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void initFile()
        {

            try
            {
                //如果文件名为空或空字符串则直接退出
                if (logFile == null || logFile == "")
                {
                    return;
                }

                //文件路径
                string logPath = "";

                //文件名称
                string fileName = "";
                //判断
                if (logFile.IndexOf(@"\") >= 0)
                {
                    logPath = logFile.Substring(0, logFile.LastIndexOf(@"\") + 1);
                    fileName = logFile.Substring(logFile.LastIndexOf(@"\") + 1);
                }
                else if (logFile.IndexOf("/") >= 0)
                {
                    logPath = logFile.Substring(0, logFile.LastIndexOf("/") + 1);
                    fileName = logFile.Substring(logFile.LastIndexOf("/") + 1);
                }
                else
                {
                    // A bare name without a separator opens no file, so s and sw stay null and
                    // logging silently does nothing.
                    return;
                }

                string dateStr = DateTime.Now.ToString("yyyyMMdd");

                // Logs go into a folder named with the yyyyMMdd-formatted day under the given
                // path. For example, "logs\app.txt" uses "logs\" followed by that day string, and
                // CreateDirectory also builds any missing parents.
                logPath = logPath + dateStr;

                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }

                // Joins with a backslash even when the input path used '/'.
                fileName = logPath + "\\" + fileName;

                //如果文件存在需要重命名
                while (System.IO.File.Exists(fileName))
                {
                    // Waits a millisecond so the tick value, and with it the generated name,
                    // differs from the previous attempt.
                    System.Threading.Thread.Sleep(1);
                    fileName = this.resetFileName(fileName);

                }

                //如果文件已存在导致打开失败，继续重命名，直到成功
                while (true)
                {
                    try
                    {
                        // CreateNew fails if the file appeared since the check above. The file is
                        // created and closed, then reopened in Append mode, and that reopened
                        // stream is the one kept in s.
                        s = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                        s.Flush();
                        s.Close();

                        s = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                        break;
                    }
                    catch (Exception)
                    {
                        // A failure while the file still does not exist is not a name clash, so it
                        // propagates; otherwise a new name is tried.
                        if (!System.IO.File.Exists(fileName))
                        {
                            throw;
                        }
                        fileName = this.resetFileName(fileName);
                    }

                }

                sw = new StreamWriter(s, encoding);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 记录log
        /// </summary>
        /// <param name="logLevel: 0最高级，9最低级">日志级别</param>
        /// <param name="logContent">日志内容</param>
        public void log(int logLevel, int configLevel, string logContent)
        {
            //log级别高才输出
            if (logLevel < configLevel && sw != null && s != null)
            {
                // Uses the configLevel argument instead of the field, so the caller chooses the
                // threshold per call, and the line records both values.
                try
                {
                    //满足要求就显示
                    string strTime = System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString();
                    // Locking sw serializes the write and flush of concurrent callers sharing this
                    // instance, so lines do not interleave.
                    lock (sw)
                    {
                        sw.WriteLine(strTime + "：" + "logLevel=" + logLevel.ToString() + " ;configLevel=" + configLevel.ToString() + " ;" + logContent);
                        sw.Flush();
                    }
                }
                catch (Exception e1)
                {
                    e1.ToString();
                    //可能电脑关机或者文件已经关闭
                }
            }
        }

        /// <summary>
        /// 记录log
        /// </summary>
        /// <param name="logLevel: 0最高级，9最低级">日志级别</param>
        /// <param name="logContent">日志内容</param>
        public void log(int logLevel, string logContent)
        {
            //log级别高才输出
            if (logLevel < this.configLogLevel && sw != null && s != null)
            {
                try
                {
                    //满足要求就显示
                    string strTime = System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString();
                    lock (sw)
                    {
                        sw.WriteLine(strTime + "：" + "logLevel=" + logLevel.ToString() + " ;configLevel=" + this.configLogLevel.ToString() + " ;" + logContent);
                        sw.Flush();
                    }
                }
                catch (Exception e1)
                {
                    e1.ToString();
                    //可能电脑关机或者文件已经关闭
                }
            }
        }

        /// <summary>
        /// 记录数据对象的log（网络数据对象按其报文格式）
        /// </summary>
        public void log(int logLevel, object logContent)
        {
            // NetParent objects are logged in their '@'-separated MyToString form. A null object
            // becomes a null string, which the concatenation writes as empty content.
            log(logLevel, logContent is NetParent ? ((NetParent)logContent).MyToString() : logContent?.ToString());
        }

        public void log(int logLevel, string logContent, string methodName)
        {
            //log级别高才输出
            if (logLevel < this.configLogLevel && sw != null && s != null)
            {
                try
                {
                    //满足要求就显示
                    string strTime = System.DateTime.Now.ToString() + "." + System.DateTime.Now.Millisecond.ToString();
                    lock (sw)
                    {
                        // Applies the same filtering as the two-argument overload, with methodName
                        // added to the line.
                        sw.WriteLine(strTime + "：" + "logLevel=" + logLevel.ToString() + " ;configLevel=" + this.configLogLevel.ToString() + " ;method=" + methodName + ";content=" + logContent);
                        sw.Flush();
                    }
                }
                catch (Exception e1)
                {
                    e1.ToString();
                    //可能电脑关机或者文件已经关闭
                }
            }
        }


        /// <summary>
        /// 关闭log
        /// </summary>
        public void close()
        {
            try
            {

                // close leaves s and sw assigned, so later log calls still reach the write, and
                // its exception is swallowed.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
                if (s != null)
                {
                    s.Flush();
                    s.Close();
                }
            }
            catch (Exception e)
            {
                e.ToString();
                //可能电脑关机或者文件已经关闭
            }

        }


    }
}
