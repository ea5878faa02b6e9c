/*
 * Converts a DateTime to whole seconds since a 1970-01-01 epoch taken through the local time zone,
 * and seconds back to a DateTime eight hours past the plain epoch; getCurrentUTCTimeEast8 chains
 * both on DateTime.Now.
 */
using System;

namespace BaseLib
{
    public class UTCTime
    {
        /** 
        * 获取UTC 标准时间秒值
        * @param time: DateTime
        * @returns 秒   
        */
        public static int ConvertDateTimeInt(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }

        /** 
        * 将UTC时戳 转成 标准北京时间
        * @param utc  
        * @returns 北京时间   
        */  
        public static DateTime ConvertIntDatetime(double utc)
       {
            DateTime startTime = new DateTime(1970, 1, 1);
            startTime = startTime.AddSeconds(utc);
            // Example: utc 0 gives 1970-01-01 08:00:00 and 90 gives 08:01:30.
            startTime = startTime.AddHours(8);
            return startTime;
       }


        /** 
        * 获取当前的东8区时间
        * @returns DateTime  
        */
        public static DateTime getCurrentUTCTimeEast8()
       {
            return ConvertIntDatetime(ConvertDateTimeInt(DateTime.Now));
       }
       

    }
}
