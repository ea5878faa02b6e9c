/*
 * Describes a login response as seven strings packed into one '@'-joined line: user identity,
 * state, message, and main and sub client codes. MyToString and MyReadString share the field
 * order, and MyPropToString gives the matching header names. Unlike LoginInfo, reading has no
 * optional tail, so every one of the seven positions must be present.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 登录工具响应结构
    /// </summary>
    [Serializable()]
    public class LoginToosResponseInfo:NetParent
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        public string userType { get; set; }


        /// <summary>
        /// 状态 
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 登录信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 主客户代码
        /// </summary>
        public string mainclientno { get; set; }

        /// <summary>
        /// 子客户代码
        /// </summary>
        public string subclientno { get; set; }
        
        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // msg is free text in the middle of the line; an '@' inside it shifts mainclientno and
            // subclientno one slot on reading.
            string abcsde = userId + "@" + userName + "@" + userType + "@"  +  state + "@" + msg
                + "@" + mainclientno + "@" + subclientno;

            return abcsde;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // A line with fewer than seven segments throws IndexOutOfRangeException partway
            // through, after the earlier properties are already assigned.
            string[] strArray = temp.Split('@');

            userId = strArray[0];
            userName = strArray[1];
            userType = strArray[2];
            state = strArray[3];
            msg = strArray[4];
            mainclientno = strArray[5];
            subclientno = strArray[6];

        }

        public static string MyPropToString()
        {
            return "userId@userName@userType@state@msg@mainclientno@subclientno";

        }
    }
}
