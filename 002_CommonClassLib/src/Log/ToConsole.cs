/*
 * Writes filtered log entries to the console and colors each level's batch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志到控制台输出
    /// </summary>
    class ToConsole : OperatorBase
    {
        protected override void Write(IEnumerable<LogModel> logs)
        {
            // GroupBy keeps groups in the order in which each level first appears, so entries can
            // be reordered. For example, Message, Warning, Message prints both Messages first and
            // then the Warning.
            logs.GroupBy(log => log.LogLevel).ToList().ForEach(group =>
            {
                var levelMold = group.First().LogLevel;
                switch (levelMold)
                {
                    // Levels not listed here print in whatever color was last set, and the color
                    // is not restored afterward.
                    case Level.Message: Console.ForegroundColor = ConsoleColor.White; break;
                    case Level.Warning: Console.ForegroundColor = ConsoleColor.Yellow; break;
                    case Level.Error: Console.ForegroundColor = ConsoleColor.Red; break;
                }
                // Each formatted entry already ends in CRLF, so joining with CRLF and then calling
                // WriteLine leaves a blank line between entries.
                Console.WriteLine(String.Join("\r\n", group.Select(l => l.GetLogString())));
            });
        }
    }
}
