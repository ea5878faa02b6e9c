/*
 * Holds login credentials and client machine details as strings and moves them as one
 * '@'-separated line. MyToString always emits all five fields. MyReadString needs only the first
 * two and fills userType, macAddress and computerName only when the line has enough segments.
 * Lines with two to four fields therefore still parse, and the missing properties keep whatever
 * values they had.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 登录管理类
    /// </summary>
    [Serializable()]
    public class LoginInfo:NetParent
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string userId { get; set; }

        
        /// <summary>
        /// 用户密码
        /// </summary>
        public string userPwd { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        public string userType { get; set; }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string macAddress { get; set; }

        
        /// <summary>
        /// 计算机名称
        /// </summary>
        public string computerName { get; set; }        

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {

            // Null properties become empty segments, so a reread object holds "" where the sender
            // had null.
            return userId + "@" + userPwd + "@" + userType + "@" + macAddress + "@" + computerName;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // A line with fewer than two segments, such as "u1" with no '@', throws
            // IndexOutOfRangeException at the userPwd read.
            string[] strArray = temp.Split('@');
            userId = strArray[0];
            userPwd = strArray[1];
            // Example: "u1@p1@2" splits into three parts, so userType becomes "2" while macAddress
            // and computerName stay unchanged.
            if (strArray.Length > 2)  // 兼容校验
            {
                userType = strArray[2];
            }
            if (strArray.Length > 3)  // 兼容校验
            {
                macAddress = strArray[3];
            }
            if (strArray.Length > 4)  // 兼容校验
            {
                computerName = strArray[4];
            } 

        }

        public static string MyPropToString()
        {
            return "userId@userPwd@userType@macAddress@computerName";

        }
    }

    
}
