using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 商品信息：one commodity of the product list (GetCommondityInfoList) or its user fees
    /// (GetUserCommondityFeeList), read field by field in the order MyPropToString names.
    /// </summary>
    [Serializable]
    public class CommodityInfo : NetParent
    {
        public string FExchangeNo { get; set; }
        public string FCommodityNo { get; set; }
        public string FSize { get; set; }
        public string FFuturesType { get; set; }
        public decimal FDotProfit { get; set; }
        public decimal FDipositMoney { get; set; }
        public decimal FDipositMoneyKeep { get; set; }
        public decimal FLeverage { get; set; }
        public int FFilledTotal { get; set; }
        public string FRecommend { get; set; }

        public static new string MyPropToString()
        {
            return "FExchangeNo@FCommodityNo@FSize@FFuturesType@FDotProfit@FDipositMoney@FDipositMoneyKeep@FLeverage@FFilledTotal@FRecommend";
        }
    }
}
