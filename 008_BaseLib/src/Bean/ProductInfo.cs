namespace BaseLib.Bean
{
    /// <summary>
    /// 商品，可以理解为合约
    /// </summary>
    public class ProductInfo
    {
        /// <summary>
        /// 交易所
        /// </summary>
        public string ExchangeNo { get; set; }

        /// <summary>
        /// 货币
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string CommodityNo { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName { get; set; }

        /// <summary>
        /// 点位成本   默认
        /// </summary>
        public decimal DotProfit { get; set; }

        /// <summary>
        /// 合约单位
        /// </summary>
        public decimal ContractSize { get; set; }

        /// <summary>
        /// 浮动价格
        /// </summary>
        public decimal UpperTick { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public decimal ProductDot { get; set; }

        /// <summary>
        /// 交易保证金
        /// </summary>
        public decimal DipositMoney { get; set; }

        /// <summary>
        /// 持仓保证金
        /// </summary>
        public decimal DipositMoneyKeep { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public string CommodityType { get; set; }

        /// <summary>
        /// 杠杆比例
        /// </summary>
        public decimal Leverage { get; set; }

        /// <summary>
        /// 价格排序位置
        /// </summary>
        public int FilledTotal { get; set; }

        /// <summary>
        /// 点位成本
        /// </summary>
        public decimal DotProfitDefault { get; set; }

        /// <summary>
        /// 交易保证金
        /// </summary>
        public decimal DipositMoneyDefault { get; set; }

        /// <summary>
        /// 持仓保证金
        /// </summary>
        public decimal DipositMoneyKeepDefault { get; set; }

        /// <summary>
        /// 杠杆比例
        /// </summary>        
        public decimal LeverageDefault { get; set; }

        /// <summary>
        /// 是否推荐品种的标识
        /// 推荐品种标识
        /// 1表示推荐品种代码
        /// 0表示非推荐品种代码
        /// </summary>
        public string Recommend { get; set; }

    }
}
