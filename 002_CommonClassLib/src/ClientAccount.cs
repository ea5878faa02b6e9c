/*
 * Holds one client account's balance figures and converts them to and from a single '@'-separated
 * string. MyToString writes the 19 properties in a fixed order. MyReadString splits such a string
 * and assigns the parts back by position. MyPropToString returns the property names in that same
 * order, so a header line built from it lines up with value lines. The three orders must stay
 * identical, because only position ties a value to its property.
 */
using System;

namespace CommonClassLib
{
    [Serializable]
    public class ClientAccount : NetParent
    {
        public string userId { get; set; }
        public string accountNo { get; set; }
        public string currencyNo { get; set; }
        public decimal todayCanUse { get; set; }
        public decimal todayBalance { get; set; }
        public decimal todayCanOut { get; set; }
        public decimal todayAmount { get; set; }
        public decimal frozenMoney { get; set; }
        public decimal deposit { get; set; }
        public decimal keepDeposit { get; set; }
        public decimal fee { get; set; }
        public decimal expiredProfit { get; set; }
        public decimal yestdayCanOut { get; set; }

        /// <summary>
        /// netProfit is the only figure kept as a string, so it is written and read back verbatim
        /// with no decimal conversion.
        /// </summary>
        public string netProfit { get; set; }
        public int status { get; set; }
        public decimal inMoney { get; set; }
        public decimal outMoney { get; set; }
        public decimal unExpiredProfit { get; set; }
        public decimal unAccountProfit { get; set; }

        public override string MyToString()
        {
            // Numbers use ToString() in the current culture and strings go in as they are. A null
            // string property becomes an empty field, and a value containing '@' would split into
            // extra fields when read back.
            return this.userId + '@' + this.accountNo + '@' + this.currencyNo + '@' + this.todayCanUse.ToString() + '@' + this.todayBalance.ToString() + '@' + this.todayCanOut.ToString() + '@' + this.todayAmount.ToString() + '@' + this.frozenMoney.ToString() + '@'
                + this.deposit.ToString() + '@'
                + this.keepDeposit.ToString() + '@'
                + this.fee.ToString() + '@'
                + this.expiredProfit.ToString() + '@'
                + this.yestdayCanOut.ToString() + '@'
                + this.netProfit + '@'
                + this.status.ToString() + '@'
                + this.inMoney.ToString() + '@'
                + this.outMoney.ToString() + '@'
                + this.unExpiredProfit.ToString() + '@'
                + this.unAccountProfit.ToString();
        }


        public override void MyReadString(string temp)
        {
            // Parts are taken by index 0 to 18. A string with fewer than 19 parts throws
            // IndexOutOfRangeException after the earlier properties are already assigned, and
            // parts beyond index 18 are ignored.
            string[] strArray = temp.Split('@');
            this.userId = strArray[0];
            this.accountNo = strArray[1];
            this.currencyNo = strArray[2];
            this.todayCanUse = CommonFunction.StringToDecimal(strArray[3]);
            this.todayBalance = CommonFunction.StringToDecimal(strArray[4]);
            this.todayCanOut = CommonFunction.StringToDecimal(strArray[5]);
            this.todayAmount = CommonFunction.StringToDecimal(strArray[6]);
            this.frozenMoney = CommonFunction.StringToDecimal(strArray[7]);
            this.deposit = CommonFunction.StringToDecimal(strArray[8]);
            this.keepDeposit = CommonFunction.StringToDecimal(strArray[9]);
            this.fee = CommonFunction.StringToDecimal(strArray[10]);
            this.expiredProfit = CommonFunction.StringToDecimal(strArray[11]);
            this.yestdayCanOut = CommonFunction.StringToDecimal(strArray[12]);
            this.netProfit = strArray[13];
            this.status = CommonFunction.StringToInt(strArray[14]);
            this.inMoney = CommonFunction.StringToDecimal(strArray[15]);
            this.outMoney = CommonFunction.StringToDecimal(strArray[16]);
            this.unExpiredProfit = CommonFunction.StringToDecimal(strArray[17]);
            this.unAccountProfit = CommonFunction.StringToDecimal(strArray[18]);
        }

        public static string MyPropToString()
        {
            return "userId" + "@" + "accountNo" + "@" + "currencyNo" + "@" + "todayCanUse" + "@" + "todayBalance" + "@" + "todayCanOut" + "@" + "todayAmount" + "@" + "frozenMoney" + "@" + "deposit" + "@" + "keepDeposit" + "@" + "fee" + "@" + "expiredProfit" + "@"
            + "yestdayCanOut" + "@" + "netProfit" + "@" + "status" + "@" + "inMoney" + "@" + "outMoney" + "@" + "unExpiredProfit" + "@" + "unAccountProfit";
        }

    }
}
