/*
 * Holds one exchange record and converts it to and from a delimited string by passing the same
 * field list to NetParent's PropsToString and ReadProps.
 */
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 交易所信息（服务器下发，字段顺序见 MyPropToString）
    /// </summary>
    public class Exchange : NetParent
    {
        public string FExchangeNo { get; set; }
        public string FName { get; set; }
        public string FNameEN { get; set; }
        public string FSettleType { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public new static string MyPropToString()
        {
            // This list sets both the write order and the read order.
            return "FExchangeNo@FName@FNameEN@FSettleType";
        }
    }
}
