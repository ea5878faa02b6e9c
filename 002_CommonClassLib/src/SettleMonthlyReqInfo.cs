/*
 * Holds a monthly settlement query, a client number and a trade month as text, and converts it to
 * and from a two-part '@' record.
 */
using System;

namespace CommonClassLib
{
    public class SettleMonthlyReqInfo : NetParent
    {
        public string FClientNo { get; set; }
        public string TradeMonth { get; set; }
        public override string MyToString()
        {
            return this.FClientNo + "@" + this.TradeMonth;
        }

        public override void MyReadString(string temp)
        {
            // Both parts are required; text without an '@' throws IndexOutOfRangeException at
            // index 1.
            string[] tempArr = temp.Split('@');
            this.FClientNo = tempArr[0];
            this.TradeMonth = tempArr[1];
        }

        public static string MyPropToString()
        {
            return "FClientNo@TradeMonth";
        }
    }
}
