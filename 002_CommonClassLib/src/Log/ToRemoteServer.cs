/*
 * Write accepts the log entries that pass the base filters and then discards them, so this
 * operator produces no output.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;


namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志到远程日志管理服务器
    /// </summary>
    class ToRemoteServer : OperatorBase
    {
        protected override void Write(IEnumerable<LogModel> logs)
        {
        }
    }
}
