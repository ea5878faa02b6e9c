
namespace BaseLib.Bean
{
    /// <summary>
    /// 挂单下单参数
    /// </summary>
    public partial class MakerSetDeatil
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 做市商id
        /// </summary>
        public string MakerCode { get; set; }

        /// <summary>
        /// 首页的key
        /// </summary>
        public string KeyId { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 做市品种交易所
        /// </summary>
        public string exchangeNo { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType { get; set; }

        /// <summary>
        /// 手数
        /// </summary>
        public decimal quantity { get; set; }

        /// <summary>
        /// 触发价差
        /// </summary>
        public decimal priceTolerance { get; set; }

    }



    /// <summary>
    /// Contract terms, margin and leverage for one traded product. Nothing here checks the values:
    /// an unset decimal stays 0 and an unset string stays null, so any caller dividing by
    /// ContractSize, UpperTick or Leverage has to check for zero first. DotProfit, DipositMoney,
    /// DipositMoneyKeep and Leverage each have a separate *Default property. Nothing in this class
    /// keeps a value in step with its default, so a change to one leaves the other as it was.
    /// Recommend is held as a string, not a bool, so callers compare its text.
    /// </summary>
    public partial class ProductInfo
    {

        /// <summary>
        /// 品种所属交易所   
        /// </summary>
        public string ExchangeNo { get; set; }

        /// <summary>
        ///  币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string CommodityNo { get; set; }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string CommodityName { get; set; }

        /// <summary>
        /// 是否推荐
        /// </summary>
        public string Recommend { get; set; }

        /// <summary>
        ///  每手合约量
        /// </summary>
        public decimal ContractSize { get; set; }

        /// <summary>
        /// 最小报价单位
        /// </summary>
        public decimal UpperTick { get; set; }

        /// <summary>
        ///  最小变动单位数
        /// </summary>
        public decimal ProductDot { get; set; }

        /// <summary>
        /// 保证金 万分之
        /// </summary>
        public decimal DipositMoney { get; set; }

        /// <summary>
        /// 维持金 万分之
        /// </summary>
        public decimal DipositMoneyKeep { get; set; }

        /// <summary>
        /// 品种类型 
        /// </summary>
        public string CommodityType { get; set; }

        /// <summary>
        ///  每个点的收益
        /// </summary>
        public decimal DotProfit { get; set; }

        /// <summary>
        /// 杠杆倍数
        /// </summary>
        public decimal Leverage { get; set; }

        /// <summary>
        /// 做市商商数量
        /// </summary>
        public int FilledTotal { get; set; }

        /// <summary>
        /// 每个点的收益 默认
        /// </summary>
        public decimal DotProfitDefault { get; set; }

        /// <summary>
        /// 初始保证金 默认
        /// </summary>
        public decimal DipositMoneyDefault { get; set; }

        /// <summary>
        /// 维持保证金比例 默认
        /// </summary>
        public decimal DipositMoneyKeepDefault { get; set; }

        /// <summary>
        ///  杠杆倍数 默认
        /// </summary>
        public decimal LeverageDefault { get; set; }
    }
    /// <summary>
    /// 同步界面的本地化信息
    /// </summary>
    public partial class SynchroFormInfo
    {
        /// <summary>
        /// action 指定的code
        /// </summary>
        public string actionCode { get; set; }
        /// <summary>
        /// action 指定的subCode
        /// </summary>
        public string actionSubCode { get; set; }
        /// <summary>
        /// action 指定的类型
        /// </summary>
        public string actionType { get; set; }
        /// <summary>
        /// 搜索界面默认的tab
        /// </summary>
        public string searchSelectTab { get; set; }
        /// <summary>
        /// 搜索界面默认的subtab
        /// </summary>
        public string searchSelectSubTab { get; set; }
    }
}
