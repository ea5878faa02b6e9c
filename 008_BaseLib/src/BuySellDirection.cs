namespace BaseLib
{
    /// <summary>
    /// 委托买卖方向
    /// </summary>
    public enum BuySellDirection
    {
        /// <summary>
        /// 无委托
        /// </summary>
        None,

        /// <summary>
        /// 买委托
        /// </summary>
        Buy,

        /// <summary>
        /// 卖委托
        /// </summary>
        Sell,

        /// <summary>
        /// 买卖委托
        /// </summary>
        Both
    }
}
