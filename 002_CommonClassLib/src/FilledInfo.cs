/*
 * Represents one fill record of nine fields and round-trips it through an '@'-separated line, with
 * MyPropToString listing the field names in the same order. Prices and volume are written with
 * ToString and read back through CommonFunction converters.
 */
using System;

namespace CommonClassLib
{
    public class FilledInfo : NetParent
    {
        public string clientNo { get; set; }
        public string exchangeNo { get; set; }
        public string code { get; set; }
        public string index { get; set; }
        public decimal matchPrice { get; set; }
        public decimal settlePrice { get; set; }
        public int matchVol { get; set; }
        public string type { get; set; }
        public string expiryDate { get; set; }

        public override string MyToString()
        {
            // The field order here must match the indexes in MyReadString and the names in
            // MyPropToString.
            return clientNo + "@" + exchangeNo + "@" + code + "@" + index + "@" + matchPrice.ToString() +
                "@" + settlePrice.ToString() + "@" + matchVol.ToString() + "@" + type + "@" + expiryDate;
        }
        public override void MyReadString(string temp)
        {
            // All nine parts are required; a shorter line throws on indexing.
            string[] temps = temp.Split('@');
            this.clientNo = temps[0];
            this.exchangeNo = temps[1];
            this.code = temps[2];
            this.index = temps[3];
            this.matchPrice = CommonFunction.StringToDecimal(temps[4]);
            this.settlePrice = CommonFunction.StringToDecimal(temps[5]);
            this.matchVol = CommonFunction.StringToInt(temps[6]);
            this.type = temps[7];
            this.expiryDate = temps[8];
        }
        public static string MyPropToString()
        {
            return "clientNo@exchangeNo@code@index@matchPrice@settlePrice@matchVol@type@expiryDate";
        }
    }
}
