/*
 * Carries a client's terminal-count record as five string fields, all kept as text with no
 * parsing, joined by '@' and split back by position.
 */
using System;

namespace CommonClassLib
{
    public class ClientOverTerminal : NetParent
    {
        public string FClientNo { get; set; }
        // 允许最大登录数量
        public string FMaxTerminal { get; set; }
        // 当前登录数量
        public string FNowTerminal { get; set; }
        public string FMoney { get; set; }
        public string FExchangeNo { get; set; }

        public override string MyToString()
        {
            return FClientNo + '@' + FMaxTerminal + '@' + FNowTerminal + '@' + FMoney + '@' + FExchangeNo;
        }

        public override void MyReadString(string temp)
        {
            // A string with fewer than five parts throws IndexOutOfRangeException. FMaxTerminal
            // and FNowTerminal stay strings, so comparing them as numbers needs parsing first.
            string[] strArray = temp.Split('@');
            FClientNo = strArray[0];
            FMaxTerminal = strArray[1];
            FNowTerminal = strArray[2];
            FMoney = strArray[3];
            FExchangeNo = strArray[4];
        }

        public static string MyPropToString()
        {
            return "FClientNo" + '@' + "FMaxTerminal" + '@' + "FNowTerminal" + '@' + "FMoney" + '@' + "FExchangeNo";

        }
    }
}
