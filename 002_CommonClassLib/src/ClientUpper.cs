/*
 * Holds FClientNo and FAccountNo plus three sets of FUpperNo, FUpperAccountNo and FTradePwd
 * values: the plain set and the Bak1 and Bak2 sets. All eleven string fields are joined with '@'
 * and split back by position. MyPropToString lists the names in that order.
 */
using System;

namespace CommonClassLib
{
    public class ClientUpper : NetParent
    {
        public string FClientNo { get; set; }
        public string FAccountNo { get; set; }
        public string FUpperNo { get; set; }
        public string FUpperAccountNo { get; set; }
        public string FTradePwd { get; set; }
        public string FUpperNoBak1 { get; set; }
        public string FUpperAccountNoBak1 { get; set; }
        public string FTradePwdBak1 { get; set; }
        public string FUpperNoBak2 { get; set; }
        public string FUpperAccountNoBak2 { get; set; }
        public string FTradePwdBak2 { get; set; }

        public override string MyToString()
        {
            // A null field becomes an empty part, which MyReadString returns as an empty string
            // rather than null.
            return FClientNo + '@' + FAccountNo + '@' + FUpperNo + '@' + FUpperAccountNo + '@' + FTradePwd + '@' +
                 FUpperNoBak1 + '@' + FUpperAccountNoBak1 + '@' + FTradePwdBak1 + '@' +
                 FUpperNoBak2 + '@' + FUpperAccountNoBak2 + '@' + FTradePwdBak2;
        }

        public override void MyReadString(string temp)
        {
            // Needs at least 11 parts. Fewer throws IndexOutOfRangeException with the earlier
            // fields already overwritten.
            string[] strArray = temp.Split('@');
            this.FClientNo = strArray[0];
            this.FAccountNo = strArray[1];
            this.FUpperNo = strArray[2];
            this.FUpperAccountNo = strArray[3];
            this.FTradePwd = strArray[4];
            this.FUpperNoBak1 = strArray[5];
            this.FUpperAccountNoBak1 = strArray[6];
            this.FTradePwdBak1 = strArray[7];
            this.FUpperNoBak2 = strArray[8];
            this.FUpperAccountNoBak2 = strArray[9];
            this.FTradePwdBak2 = strArray[10];
        }

        public static string MyPropToString()
        {
            return "FClientNo" + '@' + "FAccountNo" + '@' + "FUpperNo" + '@' + "FUpperAccountNo" + '@' + "FTradePwd"
                   + '@' +
                 "FUpperNoBak1" + '@' + "FUpperAccountNoBak1" + '@' + "FTradePwdBak1" + '@' +
                 "FUpperNoBak2" + '@' + "FUpperAccountNoBak2" + '@' + "FTradePwdBak2";
        }
    }
}
