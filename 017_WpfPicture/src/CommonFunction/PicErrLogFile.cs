namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 图形日志: the error logs of the chart controls (each canvas opens its own), and the last
    /// screen point the mouse was seen at.
    /// </summary>
    public static class PicErrLogFile
    {
        public enum LogLevel { DEBUG = 1, INFO = 2, WARN = 3, ERR = 5 }

        /// <summary>
        /// Writes nothing until a K-line chart opens its own file (the quote panels log here too).
        /// </summary>
        public static WritePicLog picErrorLog = new WritePicLog("", 11);
        public static WritePicLog picMinuteErrorLog;
        public static WritePicLog picTicketErrorLog;

        public static double XPoint;
        public static double YPoint;
    }

    public enum EnumErrLevel { DEBUG = 1, INFO = 2, WARN = 3, ERROR = 5 }

    /// <summary>
    /// Codes that CloseWindows returns for the header buttons (as getFormButtonReturn maps them).
    /// </summary>
    public enum enumPicClick { Close = 1, Full = 2, Up = 3, Down = 4, AccountStart = 7 }

    /// <summary>
    /// 图标缩放: 1 缩小, 2 放大, 3 恢复.
    /// </summary>
    public enum enumPicZoom { Down = 1, Up = 2, Back = 3 }

    /// <summary>
    /// Header button size handed to CloseWindows.
    /// </summary>
    public enum EnumFormButton { all = 10 }
}
