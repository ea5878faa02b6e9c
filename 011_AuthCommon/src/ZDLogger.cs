/*
 * Defines the logging interface shared by the library: four severity levels, plus log overloads
 * for plain text, text tagged with class and method names, and byte ranges.
 */
using System;

namespace AuthCommon
{
    public abstract class ZDLogger : IDisposable
    {
        //定义日志级别
        public const int LVL_DEBUG = 4;
        /// <summary>
        /// A lower number means a more severe level.
        /// </summary>
        public const int LVL_TRACE = 3;
        public const int LVL_CRITCAL = 2;
        public const int LVL_ERROR = 1;

        public abstract void log(int logLvl, String content);
        public abstract void log(int logLvl, String classN, String method, String content);
        /// <summary>
        /// The byte overloads take a buffer range given by offset and count, with or without
        /// accompanying text.
        /// </summary>
        public abstract void log(int logLvl, byte[] buffer, int offset, int count, String content);
        public abstract void log(int logLvl, byte[] buffer, int offset, int count);

        public abstract void setLogLevel(int logLvl);

        /// <summary>
        /// 执行类似于close的操作
        /// </summary>
        public abstract void Dispose();
    }
}
