/*
 * Holds a daily settlement query for one client, with begin and end trade dates kept as plain
 * strings, and converts it to and from a four-part '@' record whose field names MyPropToString
 * lists in order.
 */
using System;

namespace CommonClassLib
{
    public class SettleDailyReqInfo : NetParent
    {
        public string FClientNo { get; set; }
        public string TradeDateBegin { get; set; }
        public string TradeDateEnd { get; set; }
        public string ReqType { get; set; }="0";
        public override string MyToString()
        {
            return this.FClientNo + "@" + this.TradeDateBegin + "@" + this.TradeDateEnd + "@" + this.ReqType;
        }

        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FClientNo = tempArr[0];
            this.TradeDateBegin = tempArr[1];
            this.TradeDateEnd = tempArr[2];
            // ReqType starts as "0", and a three-part record does not overwrite it, so such a
            // request reads back with "0" on a fresh instance.
            if (tempArr.Length > 3)
                this.ReqType = tempArr[3];
        }

        public static string MyPropToString()
        {
            return "FClientNo@TradeDateBegin@TradeDateEnd@ReqType";
        }
    }
}
