/*
 * Names the stage of remote communication at which an error occurred.
 */
using System.Collections.Concurrent;
using CommonLog;

namespace StockCNLib.Remote
{
    public enum ErrorAt
    {
        OnPing,
        OnConnecting,
        OnSending,
        OnReceiving,
    }
}
