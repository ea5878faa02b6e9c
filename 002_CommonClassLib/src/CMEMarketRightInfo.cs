/*
 * Holds a user's CME market-right flags as six strings and converts them to and from an
 * '@'-separated string. The order is userId, then the four market fields, then userType, and it is
 * the same in MyToString, MyReadString and MyPropToString.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// CME市场权限信息
    /// </summary>
    [Serializable]
    public class CMEMarketRightInfo : NetParent
    {
        public string userId { get; set; }

        public string FCMEMarket { get; set; }

        public string FCMECOMEXMarket { get; set; }

        public string FCMENYMEXMarket { get; set; }

        public string FCMECBTMarket { get; set; }

        public string userType { get; set; }

        public override string MyToString()
        {
            return userId + "@" + FCMEMarket + "@" + FCMECOMEXMarket + "@" + FCMENYMEXMarket + "@" + FCMECBTMarket + "@" + userType;
        }

        public override void MyReadString(string temp)
        {
            string[] arr = temp.Split('@');
            // index advances after each read, so the order of these assignments is the wire order.
            // A new field needs a line at the matching spot in MyToString and MyPropToString, and
            // input with fewer than six parts throws.
            int index = 0;
            userId = arr[index++];
            FCMEMarket = arr[index++];
            FCMECOMEXMarket = arr[index++];
            FCMENYMEXMarket = arr[index++];
            FCMECBTMarket = arr[index++];
            userType = arr[index++];
        }

        public static string MyPropToString()
        {
            return "userId@FCMEMarket@FCMECOMEXMarket@FCMENYMEXMarket@FCMECBTMarket@userType";
        }
    }
}
