/*
 * Holds a client's match-control state and type as three positional fields. MyToString,
 * MyReadString and the MyPropToString header all use the same order.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 客户撮合控制信息
    /// </summary>
    public class MatchClientInfo:NetParent
    {
        /// <summary>
        /// 客户号
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }

        public override string MyToString()
        {
            return clientNo + AIODefines.Split + state + AIODefines.Split + type;
        }

        public override void MyReadString(string temp)
        {
            // Fewer than three parts throws IndexOutOfRangeException, and extra parts are ignored.
            // A value that contains the separator shifts the fields after it.
            string[] strArr = temp.Split(AIODefines.Split);
            this.clientNo = strArr[0];
            this.state = strArr[1];
            this.type = strArr[2];
        }

        public static string MyPropToString()
        {
            return "clientNo" + AIODefines.Split + "state" + AIODefines.Split + "type";
        }
    }
}
