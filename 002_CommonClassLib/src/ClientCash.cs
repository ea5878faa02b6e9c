/*
 * Carries one client cash record and turns it into an '@'-joined string of eight fields and back,
 * by position. MyPropToString lists the field names joined by '@' in that order. MyProperty lists
 * the same names joined by the multi-character separator "[^@^]" instead.
 */
using System;

namespace CommonClassLib
{
    public class ClientCash : NetParent
    {
        public int FSerialID { get; set; }
        // 业务清算日期
        public DateTime FDate { get; set; }
        public string FClientNo { get; set; }
        public char FType { get; set; }
        public char FMode { get; set; }
        // 币种
        public string FCurrencyNo { get; set; }
        public decimal FMoney { get; set; }
        public string FRemark { get; set; }


        public override string MyToString()
        {

            // FDate is written with DateTime.ToString() in the current culture, so MyReadString
            // restores it only if StringToDateTime accepts that format. FType and FMode each
            // travel as a single character.
            return this.FSerialID.ToString() + '@' + this.FDate.ToString()
                 + '@' + this.FClientNo + '@' + this.FType.ToString()
                + '@' + this.FMode.ToString() + '@' + this.FCurrencyNo
                + '@' + this.FMoney.ToString() + '@' + this.FRemark;
        }


        public override void MyReadString(string temp)
        {
            // FRemark is the last part, so an '@' inside it shifts no earlier field, but the text
            // after that '@' lands in an ignored part and is lost.
            string[] strArray = temp.Split('@');
            this.FSerialID = CommonFunction.StringToInt(strArray[0]);
            this.FDate = CommonFunction.StringToDateTime(strArray[1]);
            this.FClientNo = strArray[2];
            this.FType = CommonFunction.StringToChar(strArray[3]);
            this.FMode = CommonFunction.StringToChar(strArray[4]);
            this.FCurrencyNo = strArray[5];
            this.FMoney = CommonFunction.StringToDecimal(strArray[6]);
            this.FRemark = strArray[7];
        }

        public static string MyPropToString()
        {
            return "FSerialID" + '@' + "FDate" + '@' + "FClientNo"
                + '@' + "FType"
                + '@' + "FMode" + '@' + "FCurrencyNo"
                + '@' + "FMoney" + '@' + "FRemark";
        }

        public static string MyProperty()
        {
            return "FSerialID" + "[^@^]" + "FDate" + "[^@^]" + "FClientNo"
                + "[^@^]" + "FType"
                + "[^@^]" + "FMode" + "[^@^]" + "FCurrencyNo"
                + "[^@^]" + "FMoney" + "[^@^]" + "FRemark";
        }
    }
}
