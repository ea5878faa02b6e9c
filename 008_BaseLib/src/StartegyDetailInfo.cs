using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 策略明细信息（策略的一条腿）：服务器下发的策略明细按 MyPropToString 的顺序以 '@' 分隔；
    /// ContractNo 收到后补上品种前缀
    /// </summary>
    public class StartegyDetailInfo : NetParent
    {
        public string StartegyCommodityNo { get; set; }
        public string StartegyContractNo { get; set; }
        public int SeqId { get; set; }
        public string CommodityNo { get; set; }
        public string ContractNo { get; set; }
        public string LastTradeDate { get; set; }
        /// <summary>
        /// 买卖方向、主动/被动、下单方式
        /// </summary>
        public string Direct { get; set; }
        public string Model { get; set; }
        public string orderMethod { get; set; }
        public string Price { get; set; }
        public decimal Quantity { get; set; }
        public decimal priceParam { get; set; }
        public decimal priceTolerance { get; set; }
        public int SuportQuantity { get; set; }
        public int MinMove { get; set; }
        public int safeDeep { get; set; }
        public int mainRange { get; set; }
        public int TimerOrder { get; set; }
        public string TimerOrderBeyondNum { get; set; }
        public int TimerOrderPrice { get; set; }
        public string TimerOrderPriceBeyondNum { get; set; }
        public string TimerOrderPriceTriggerNum { get; set; }
        public int TimerPingCang { get; set; }
        public string TimerPingCangBeyondNum { get; set; }
        public int ZhiSunOrder { get; set; }
        public string ZhiSunOrderBeyondNum { get; set; }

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
            return "StartegyCommodityNo@StartegyContractNo@SeqId@CommodityNo@ContractNo@LastTradeDate@Direct@Model@orderMethod@Price@Quantity@priceParam@priceTolerance"
                + "@SuportQuantity@MinMove@safeDeep@mainRange@TimerOrder@TimerOrderBeyondNum@TimerOrderPrice@TimerOrderPriceBeyondNum@TimerOrderPriceTriggerNum"
                + "@TimerPingCang@TimerPingCangBeyondNum@ZhiSunOrder@ZhiSunOrderBeyondNum";
        }
    }
}
