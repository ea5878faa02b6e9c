/*
 * Describes a sub-account result for a main client as five strings exchanged as one '@'-joined
 * line: fund account, state, message and client type alongside the client code. MyToString,
 * MyReadString and MyPropToString all use the order clientNo, subClientNo, state, msg, type.
 */
using System;


namespace CommonClassLib
{
    /// <summary>
    /// 客子账户类型
    /// </summary>
    [Serializable()]
    public class SubCashInfo : NetParent
    {

        /// <summary>
        /// 主客户代码
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 资金账号
        /// </summary>
        public string subClientNo { get; set; }

        /// <summary>
        /// 状态 
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // type comes last, after the free-text msg, so an '@' in msg moves part of the message
            // into type on reading.
            string abcsde = clientNo + "@" + subClientNo + "@" + state + "@" + msg
                + "@" + type;

            return abcsde;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Fewer than five segments throws. For "C1@S1@0@ok", the type read fails after four
            // fields are set.
            string[] strArray = temp.Split('@');

            clientNo = strArray[0];
            subClientNo = strArray[1];
            state = strArray[2];
            msg = strArray[3];
            type = strArray[4];

        }

        public static string MyPropToString()
        {
            return "clientNo@subClientNo@state@msg@type";

        }


    }
}
