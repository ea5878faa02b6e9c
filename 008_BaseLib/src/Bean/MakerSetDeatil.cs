namespace BaseLib.Bean
{
    /// <summary>
    /// 子合约基础信息
    /// </summary>
    public class MakerSetDeatil
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 做市商代码
        /// </summary>
        public string MakerCode { get; set; }

        #region KEY：二级菜单：做市状态监控（做市商子合约）
        /// <summary>
        /// KeyId
        /// </summary>
        public string KeyId { get; set; }
        #endregion

        /// <summary>
        /// 合约代码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// EXCHANGE_NO
        /// </summary>
        public string exchangeNo { get; set; }

        /// <summary>
        /// 交易操作方向
        /// </summary>
        public TradeType TradeType { get; set; }

        /// <summary>
        /// 最小“头寸”下单量
        /// </summary>
        public decimal quantity { get; set; }

        /// <summary>
        /// 最小价格变动
        /// </summary>
        public decimal priceTolerance { get; set; }
    }
}
