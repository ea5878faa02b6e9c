/*
 * Holds one log entry, made of a source sign, a level and its text, and formats it as a single
 * timestamped line for the output operators.
 */
using System;

namespace CommonClassLib.Log
{

    internal class LogModel
    {
        /// <summary>
        /// 日志的来源标识
        /// </summary>
        public string ModuleSign { get; set; }
        /// <summary>
        /// 日志内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 日志级别
        /// </summary>
        public Level LogLevel { get; set; }
        /// <summary>
        /// 得到格式化后的日志内容String
        /// </summary>
        public string GetLogString()
        {
            // The timestamp is taken when this method runs, not when the entry was created, and it
            // has no date. For example, a Warning from module Quote with text x formats as
            // [14:05:09_123][Quote][Warning]x, followed by CRLF.
            return string.Concat("[", DateTime.Now.ToString("HH:mm:ss_fff"), "]",
                        "[", this.ModuleSign, "]",
                        "[", this.LogLevel.ToString(), "]",
                        this.Content, "\r\n");
        }
    }
}
