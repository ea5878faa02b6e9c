namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志级别: bits, so an operator's writeLevel is a mask of the levels it writes ("-l 7": all but
    /// Debug); Detail writes all. The other names are the spellings the callers use for the same levels.
    /// </summary>
    [System.Flags]
    public enum Level
    {
        Error = 1,
        Warning = 2,
        Message = 4,
        Debug = 8,
        Detail = 15,
        ERROR = Error,
        Warn = Warning,
        Info = Message,
        INFO = Message,
        INFOR = Message,
        Information = Message,
        DEBUG = Debug,
    }
}
