/*
 * Pairs a contract code with its previous settle price and converts the pair to and from a
 * two-part '@' record.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 更改结算价的结算价
    /// </summary>
    [Serializable]
    public class SettlePriceInfo : NetParent
    {
        public string code { get; set; }
        public decimal oldSettlePrice { get; set; }

        public override string MyToString()
        {
            return this.code + "@" + this.oldSettlePrice.ToString();
        }

        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.code = tempArr[0];
            // Parsed with CommonFunction.PaseDecimal, not the StringToDecimal used by the other
            // settle records.
            this.oldSettlePrice = CommonFunction.PaseDecimal(tempArr[1]);
        }

        public static string MyPropToString()
        {
            return "code@oldSettlePrice";
        }
    }
}
