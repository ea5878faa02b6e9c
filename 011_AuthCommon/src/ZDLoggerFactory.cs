/*
 * Keeps one logger per file path, so all callers that name the same file share one instance and
 * its log level. Access to the cache is locked, and new loggers start at LVL_DEBUG. resetAllLogger
 * swaps every cached logger for a fresh one on the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AuthCommon
{
    public class ZDLoggerFactory
    {
        private static Object myLock = new Object();
        private static Dictionary<string, ZDLogger> loggerDict = new Dictionary<string, ZDLogger>();

        public static ZDLogger getSynWriteLogger(string logFile)
        {
            // A null or empty name returns null instead of a logger. The name is used as given, so
            // a relative path and an absolute path to the same file get separate entries.
            if (string.IsNullOrEmpty(logFile)) return null;
            
            lock (myLock)
            {

                ZDLogger logger = null;
                if (!loggerDict.TryGetValue(logFile, out logger))
                {
                    logger = new SynWriteLogger(logFile);
                    // The level is set only on creation. A later caller that changes it, as
                    // AuthenticatorImpl does with LVL_TRACE, changes it for everyone holding this
                    // logger.
                    logger.setLogLevel(ZDLogger.LVL_DEBUG);
                    loggerDict.Add(logFile, logger);
                }
                return logger;
            }
        }

        public static ZDLogger getSynWriteLogger(string logPath, string logFile)
        {
            if (string.IsNullOrEmpty(logFile)) return null;
            // With logPath "logs" and logFile "a.log" the key is the combined path. An empty
            // logPath falls back to the bare file name, matching the key the other overload uses.
            string fullPath = string.IsNullOrEmpty(logPath) ? logFile : System.IO.Path.Combine(logPath, logFile);
            lock (myLock)
            {

                ZDLogger logger = null;
                if (!loggerDict.TryGetValue(fullPath, out logger))
                {
                    // The folder is created only when the logger for this path is first made.
                    if (!string.IsNullOrEmpty(logPath)) System.IO.Directory.CreateDirectory(logPath);
                    logger = new SynWriteLogger(fullPath);
                    logger.setLogLevel(ZDLogger.LVL_DEBUG);
                    loggerDict.Add(fullPath, logger);
                }
                return logger;
            }
        }

        /// <summary>
        /// 清除所有的loger
        /// </summary>
        public static void resetAllLogger()
        {
            lock (myLock)
            {
                // Keys are copied first because entries are removed and added again inside the
                // loop.
                foreach (String key in loggerDict.Keys.ToArray())
                {
                    try
                    {
                        ZDLogger zdLogger = null;
                        if (loggerDict.TryGetValue(key, out zdLogger))
                        {
                            //换马甲
                            zdLogger.Dispose();
                            // The replacement starts at LVL_DEBUG, so any level set earlier is
                            // lost. Callers still holding the old object keep the disposed one;
                            // only later get calls return the new logger.
                            zdLogger = new SynWriteLogger(key);
                            zdLogger.setLogLevel(ZDLogger.LVL_DEBUG);
                            loggerDict.Remove(key);
                            loggerDict.Add(key, zdLogger);
                        }

                    }
                    catch (Exception e)
                    {
                        // A failure on one path is printed and the remaining paths are still
                        // reset. If Dispose threw, the old logger stays in the cache.
                        Console.WriteLine(e.ToString());
                    }
                }
            }
        }
    }
}
