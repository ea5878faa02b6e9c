namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志级别: bits, so an operator's writeLevel is a mask of the levels it writes; Detail writes all.
    /// </summary>
    [System.Flags]
    public enum Level
    {
        Error = 1,
        Warning = 2,
        Message = 4,
        Detail = 7,
    }
}
