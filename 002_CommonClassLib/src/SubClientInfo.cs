using System;


namespace CommonClassLib
{
    /// <summary>
    /// 子用户信息
    /// </summary>
    [Serializable()]
    public class SubClientInfo:NetParent
    {

        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 状态 
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 子用户代码
        /// </summary>
        public string subclientno {get; set;}

        /// <summary>
        /// 子用户类型
        /// </summary>
        public string type { get; set; }




        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // Only four fields are joined. type is not sent, so MyReadString leaves it unchanged.
                
            return userId  + "@" + state + "@" + msg + "@"+ subclientno;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Exactly four '@' parts are read, and fewer throws IndexOutOfRangeException. A '@' in
            // msg moves part of it into subclientno.
            string[] strArray = temp.Split('@');
            
            userId = strArray[0];
            state = strArray[1];
            msg = strArray[2];
            subclientno = strArray[3];

        }

        public static string MyPropToString()
        {
            return "userId@state@msg@subclientno";

        }


    }
}
