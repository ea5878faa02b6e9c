/*
 * Provides the shared filtering for log outputs. Each operator keeps a level mask plus include and
 * exclude module signs. Log drops entries that fail these tests, and each subclass's Write sends
 * the rest to its own target. The setters only replace fields, and Log reads them again on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志操作器基类
    /// </summary>
    abstract class OperatorBase
    {
        /// <summary>
        /// 设置待写入的日志级别
        /// </summary>
        internal void SetLevel(Level newLevel)
        {
            writeLevel = newLevel;
        }
        /// <summary>
        /// A trimmed "*" selects Level.Detail. Any other text must be an integer, which is cast to
        /// Level, so "3" gives (Level)3. Non-numeric text makes int.Parse throw a FormatException.
        /// </summary>
        internal void SetLevel(string levelStr)
        {
            if (levelStr.Trim() == "*")
            {
                writeLevel = Level.Detail;
            }
            else
            {
                writeLevel = (Level)int.Parse(levelStr.Trim());
            }
        }
        /// <summary>
        /// 设置待写入的日志的来源标识
        /// </summary>
        internal void SetWriteModule(string sign)
        {
            writeModuleSign = sign;
        }
        /// <summary>
        /// 设置不写入日志的来源标识
        /// </summary>
        internal void SetExceptModule(string sign)
        {
            // An empty sign would match every module, because every string contains the empty
            // string, and so it would block all output.
            exceptModuleSign = sign;
        }
        /// <summary>
        /// 将指定的日志数据写入到指定的输出对象
        /// </summary>
        /// <param name="logs">需要输出的日志数据集</param>
        internal void Log(LogModel[] logs)
        {
            // Module matching is a case-insensitive substring test, and an exclusion wins over an
            // inclusion, while "*" includes all modules. The level test treats Level as bit flags
            // and passes a log only if all of its bits are set in writeLevel. With a mask of
            // 0b011, level 0b010 passes and 0b100 is dropped. A null ModuleSign would throw at
            // ToLower.
            var temp = from log in logs
                       where !log.ModuleSign.ToLower().Contains(exceptModuleSign.ToLower())
                       where writeModuleSign == "*" || log.ModuleSign.ToLower().Contains(writeModuleSign.ToLower())
                       where (writeLevel & log.LogLevel) == log.LogLevel
                       select log;
            // Log calls Write only when at least one entry passed the filters.
            if (temp.Count() > 0)
            {
                Write(temp);
            }
        }
        /// <summary>
        /// 将输入日志内容，输出到对应位置
        /// </summary>
        protected abstract void Write(IEnumerable<LogModel> logs);

        #region 参数

        protected Level writeLevel = Level.Detail;
        /// <summary>
        /// 有效的日志来源（任何不包含此字符串的来源都将不输出）
        /// </summary>
        protected string writeModuleSign = "*";
        /// <summary>
        /// The default of two spaces excludes only those sources whose sign contains two
        /// consecutive spaces.
        /// </summary>
        protected string exceptModuleSign = "  ";

        #endregion
    }

    /// <summary>
    /// （富文本框）的日志输出操作器基类
    /// </summary>
    abstract class OperatorRichBase : OperatorBase
    {
        public OperatorRichBase(object obj)
        {
            this.richObj = obj;
        }
        /// <summary>
        /// Stored as a plain object; ToTextBox keeps its own cast of the same argument.
        /// </summary>
        protected object richObj;
    }
}
