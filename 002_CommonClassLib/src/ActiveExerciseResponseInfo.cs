/*
 * Carries one active-exercise response as ten fields and converts it to and from an '@'-separated
 * string. MyToString writes the fields in the order given by MyPropToString, and MyReadString
 * assigns them back by position, so all three must change together.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 主动行权应答信息
    /// </summary>
    public class ActiveExerciseResponseInfo : NetParent
    {
        public string userId { get; set; }

        public string accountNo { get; set; }

        public string exerciseVol { get; set; }

        public decimal exerciseCommision { get; set; }

        public string buySale { get; set; }

        public string code { get; set; }

        public string exchangeNo { get; set; }

        public string exerciseNo { get; set; }

        public string date { get; set; }

        public string time { get; set; }

        public override string MyToString()
        {
            return userId + "@" + accountNo + "@" + exerciseVol + "@" + exerciseCommision.ToString() + "@" + buySale + "@" + code + "@" + exchangeNo + "@" + exerciseNo + "@" + date + "@" + time;
        }

        public override void MyReadString(string temp)
        {
            // Fewer than ten parts throws IndexOutOfRangeException, and a field that itself
            // contains '@' shifts every later field by one.
            string[] arr = temp.Split('@');
            userId = arr[0];
            accountNo = arr[1];
            exerciseVol = arr[2];
            // An empty commission slot reads as 0; any other text goes through
            // CommonFunction.PaseDecimal.
            exerciseCommision = arr[3] == "" ? 0m : CommonFunction.PaseDecimal(arr[3]);
            buySale = arr[4];
            code = arr[5];
            exchangeNo = arr[6];
            exerciseNo = arr[7];
            date = arr[8];
            time = arr[9];
        }

        public static string MyPropToString()
        {
            return "userId@accountNo@exerciseVol@exerciseCommision@buySale@code@exchangeNo@exerciseNo@date@time";
        }
    }
}
