/*
 * Carries a client funds-detail request as three '@'-joined strings: clientNo, type and detail.
 * Writing and reading use the same order, and reading throws IndexOutOfRangeException when there
 * are fewer than three segments.
 */
using System;


namespace CommonClassLib
{
    /// <summary>
    /// 客户资金明细请求
    /// </summary>
    [Serializable()]
    public class SubCashDetailRequestInfo : NetParent
    {
        public string clientNo { get; set; }

        public string type { get; set; }

        public string detail { get; set; }
        

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {


            return clientNo + "@" + type + "@" + detail;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Segments beyond the third are ignored, so an '@' inside detail cuts it short on
            // reading.
            string[] strArray = temp.Split('@');

            clientNo = strArray[0];
            type = strArray[1];
            detail = strArray[2];

        }

        public static string MyPropToString()
        {
            return "clientNo@type@detail";

        }


    }
}
