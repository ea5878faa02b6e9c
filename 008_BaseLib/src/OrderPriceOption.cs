namespace BaseLib
{
    /// <summary>
    /// 价格类型
    /// </summary>
    public enum OrderPriceOption
    {
        /// <summary>
        /// 对手价
        /// </summary>
        Rival = 1,
        /// <summary>
        /// 挂单价
        /// </summary>
        Pending = 2,
        /// <summary>
        /// 即时价
        /// </summary>
        Latest = 3,
        /// <summary>
        /// 市价
        /// </summary>
        Market = 4,
    }
}
