/*
 * Carries one login history record as four strings, IpPort, IpPortLan, LoginDateTime and
 * LoginType, which travel as one '@'-joined line. MyToString writes the fields in a fixed order
 * and MyReadString reads them back by position, so both must keep that same order, which
 * MyPropToString also spells out as a header line.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 登录历史IP信息
    /// </summary>
    [Serializable()]
    public class LoginHistoryIpInfo : NetParent
    {
        /// <summary>
        /// ipport
        /// </summary>
        public string IpPort { get; set; }

        /// <summary>
        /// 内网ipport
        /// </summary>
        public string IpPortLan { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public string LoginDateTime { get; set; }

        /// <summary>
        /// 登录类型
        /// </summary>
        public string LoginType { get; set; }

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // A field that contains '@' adds an extra segment and shifts every later field on
            // reading; a null field joins as an empty string.
            string abcsde = IpPort + "@" + IpPortLan + "@" + LoginDateTime
                + "@" + LoginType;

            return abcsde;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Fewer than four segments throws IndexOutOfRangeException, and any segments past the
            // fourth are ignored.
            string[] strArray = temp.Split('@');

            int offset = 0;
            IpPort = strArray[offset++];
            IpPortLan = strArray[offset++];
            LoginDateTime = strArray[offset++];
            LoginType = strArray[offset++];

        }

        public static string MyPropToString()
        {
            return "IpPort@IpPortLan@LoginDateTime@LoginType";

        }


    }
}
