namespace BaseLib
{
    /// <summary>
    /// 日志信息级别
    /// </summary>
    public class LogLevel
    {
        /// <summary>
        /// 系统级
        /// </summary>
        public static int SYSTEMERROR = 0;

        /// <summary>
        /// 错误级
        /// </summary>
        public static int IMPORTANT = 4;

        /// <summary>
        /// 消息级
        /// </summary>
        public static int INFO = 7;

        /// <summary>
        /// 调试级
        /// </summary>
        public static int DEBUG = 11;

        /// <summary>
        /// 监视级
        /// </summary>
        public static int ALL = 15;
    }
}
