/*
 * Carries one currency row as five '@'-separated slots in the order MyPropToString lists, with
 * isBase and rate converted through CommonFunction. MyReadString requires the first three slots
 * and reads the two name fields only when they are present. So a record such as "USD@1@1" parses
 * and leaves both names as they were; fewer than three slots throws.
 */
using System;
namespace CommonClassLib
{
    public class CurrencyInfo : NetParent
    {
        public string currencyNo { get; set; }
        public int isBase { get; set; }
        public decimal rate { get; set; }
        /// <summary>
        /// 币种名称中文
        /// </summary>
        public string currencyName { get; set; }
        /// <summary>
        /// 币种名称英文
        /// </summary>
        public string currencyNameEN { get; set; }
        public override string MyToString()
        {
            return currencyNo
                + "@" + isBase.ToString()
                + "@" + rate.ToString()
                + "@" + currencyName
                + "@" + currencyNameEN;
        }
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            int i = 0;
            currencyNo = tempArr[i++];
            isBase = CommonFunction.StringToInt(tempArr[i++]);
            rate = CommonFunction.StringToDecimal(tempArr[i++]);
            if (tempArr.Length > i)
            {
                currencyName = tempArr[i++];
            }
            if (tempArr.Length > i)
            {
                currencyNameEN = tempArr[i++];
            }
        }
        public static string MyPropToString()
        {
            return "currencyNo@isBase@rate@currencyName@currencyNameEN";
        }
    }
}
