/*
 * Holds one exchange's summer and winter start values for a year and converts them to and from an
 * '@'-separated line of five fields in a fixed order.
 */
using System;

namespace CommonClassLib
{
    public class ExchangeSummerWinter:NetParent
    {
        public string FYear { get; set; }

        public string FSummerBegin { get; set; }

        public string FWinterBegin { get; set; }

        public string FExchangeNo { get; set; }

        public string FName { get; set; }


        public override string MyToString()
        {
            return FYear + "@" + FSummerBegin + "@" + FWinterBegin + "@" + FExchangeNo + "@" + FName;
        }
        public override void MyReadString(string temp)
        {
            // There is no length check here: fewer than five parts throws IndexOutOfRangeException
            // straight to the caller.
            string[] temps = temp.Split('@');
            FYear = temps[0];
            FSummerBegin = temps[1];
            FWinterBegin = temps[2];
            FExchangeNo = temps[3];
            FName = temps[4];
        }
    }
}
