/*
 * Holds a client's pre-cancel confirmation flag as two positional fields. MyToString, MyReadString
 * and the MyPropToString header all use the same order.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 预撤单控制信息
    /// </summary>
    public class PreMarketInfo:NetParent
    {
        /// <summary>
        /// 客户号
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 是否确认
        /// </summary>
        public string isConfirm { get; set; }

        public override string MyToString()
        {
            return clientNo + AIODefines.Split + isConfirm ;
        }

        public override void MyReadString(string temp)
        {
            // Needs at least two parts; a single-part input throws IndexOutOfRangeException.
            string[] strArr = temp.Split(AIODefines.Split);
            this.clientNo = strArr[0];
            this.isConfirm = strArr[1];
        }

        public static string MyPropToString()
        {
            return "clientNo" + AIODefines.Split + "isConfirm" ;
        }

    }
}
