using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 策略单腿委托的下单顺序（策略服务器下发，字段顺序见 MyPropToString）
    /// </summary>
    public class StrategyOrderSeqInfo : NetParent
    {
        /// <summary>
        /// 策略委托的系统号
        /// </summary>
        public string systemCode { get; set; }
        public string code { get; set; }
        public string exchangeNo { get; set; }
        public string orderLocalNo { get; set; }
        /// <summary>
        /// 下单顺序
        /// </summary>
        public int orderSeq { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public static new string MyPropToString()
        {
            return "systemCode@code@exchangeNo@orderLocalNo@orderSeq";
        }
    }
}
