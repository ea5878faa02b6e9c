/*
 * Holds integer log levels ordered from SYSTEMERROR at 0 up to ALL at 15.
 */
namespace CommonClassLib
{
    public class LogLevel
    {
        public static int SYSTEMERROR = 0;
        public static int IMPORTANT = 4;
        public static int INFO = 7;
        public static int DEBUG = 11;
        public static int ALL = 15;
        
       

    }
}
