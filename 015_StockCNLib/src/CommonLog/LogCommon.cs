/*
 * Log destination and severity enums, each value a distinct power of two so several can be
 * combined with bitwise OR.
 */
namespace CommonLog
{
    /// <summary>
    /// 日志保存位置标志
    /// </summary>
    public enum Target
    {
        WriteToFile=1,
        PrintToScreen =2,
        SendToRemote =4,
        PrintToControl =8,
    }

    /// <summary>
    /// 日志级别
    /// </summary>
    public enum Level
    {
        Error= 1,
        Warning = 2,
        Message = 4,
    }
}
