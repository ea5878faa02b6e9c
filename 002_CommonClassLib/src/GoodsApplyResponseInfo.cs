/*
 * Extends the goods application layout with sequence number, status and application time, and
 * converts the twelve string fields to and from an '@'-separated line. The first nine positions
 * match GoodsApplyInfo, so its line parses here too and leaves the last three fields untouched.
 */
using System;

namespace CommonClassLib
{
    public class GoodsApplyResponseInfo : NetParent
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
        public string seqNo { get; set; }
        public string status { get; set; }
        public string applyDateTime { get; set; }

        public override string MyToString()
        {
            // Writes all twelve fields every time; null values become empty segments.
            return clientNo + "@" + type + "@" + accountNo + "@" + code + "@" + quantity + "@" + memo + "@" + payWay + "@" + settleMoney + "@" + opponentInfo + "@" +
                   seqNo + "@" + status + "@" + applyDateTime;
        }
        public override void MyReadString(string temp)
        {
            // The first six parts are required and throw on a shorter line. Each later field is
            // taken only while parts remain.
            string[] temps = temp.Split('@');
            int i = 0;
            this.clientNo = temps[i++];
            this.type = temps[i++];
            this.accountNo = temps[i++];
            this.code = temps[i++];
            this.quantity = temps[i++];
            this.memo = temps[i++];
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
            // Fields after opponentInfo are optional in order: an eleven-part line sets seqNo and
            // status but leaves applyDateTime as it was.
            if (temps.Length > i)
            {
                this.seqNo = temps[i++];
            }
            if (temps.Length > i)
            {
                this.status = temps[i++];
            }
            if (temps.Length > i)
            {
                this.applyDateTime = temps[i++];
            }
        }

        public static string MyPropToString()
        {
            return "clientNo@type@accountNo@code@quantity@memo@payWay@settleMoney@opponentInfo@seqNo@status@applyDateTime";
        }
    }
}
