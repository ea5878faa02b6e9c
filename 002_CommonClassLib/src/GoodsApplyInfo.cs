/*
 * Holds a goods application of nine string fields and converts it to and from an '@'-separated
 * line. Reading tolerates lines that stop after the sixth field, so shorter messages still parse.
 */
using System;

namespace CommonClassLib
{
    public class GoodsApplyInfo : NetParent
    {
        public string clientNo { get; set; }
        public string type { get; set; }
        public string accountNo { get; set; }
        public string code { get; set; }
        public string quantity { get; set; }
        public string memo { get; set; }
        public string payWay { get; set; }
        public string settleMoney { get; set; }
        public string opponentInfo { get; set; }

        public override string MyToString()
        {
            // Always writes all nine fields. A null becomes an empty segment, so a round trip
            // yields empty strings rather than null.
            return clientNo + "@" + type + "@" + accountNo + "@" + code + "@" + quantity + "@" + memo + "@" + payWay + "@" + settleMoney + "@" + opponentInfo;
        }
        public override void MyReadString(string temp)
        {
            string[] temps = temp.Split('@');
            int i = 0;
            this.clientNo = temps[i++];
            this.type = temps[i++];
            this.accountNo = temps[i++];
            this.code = temps[i++];
            this.quantity = temps[i++];
            this.memo = temps[i++];
            // The last three fields are read only if present, and in order. With seven parts, only
            // payWay is set, and settleMoney and opponentInfo keep their current values.
            if ( temps.Length > i )
            {
                this.payWay = temps[i++];
            }
            if (temps.Length > i)
            {
                this.settleMoney = temps[i++];
            }
            if (temps.Length > i)
            {
                this.opponentInfo = temps[i++];
            }
        }

        public static string MyPropToString()
        {
            return "clientNo@type@accountNo@code@quantity@memo@payWay@settleMoney@opponentInfo";
        }
    }
}
