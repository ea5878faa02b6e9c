/*
 * Pairs an account number with an integer sysNo and a login code, written as three '@'-separated
 * fields and read back by position. sysNo is the only field parsed, through
 * CommonFunction.StringToInt.
 */
using System;

namespace CommonClassLib
{
    [Serializable]
    public class ClientSysNo : NetParent
    {
        public string accountNo { get; set; }
        public int sysNo { get; set; }
        public string logInCode { get; set; }

        public override string MyToString()
        {
            return this.accountNo + '@' + this.sysNo.ToString() + '@' + this.logInCode;
        }

        public override void MyReadString(string temp)
        {
            string[] strArray = temp.Split('@');
            this.accountNo = strArray[0];
            this.sysNo = CommonFunction.StringToInt(strArray[1]);
            this.logInCode = strArray[2];

        }

        public static string MyPropToString()
        {
            return "accountNo" + "@" + "sysNo" + "@" + "logInCode";
        }
    }
}
