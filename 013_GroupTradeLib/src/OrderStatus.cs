namespace GroupTradeLib
{
    /// <summary>
    /// These integer values are compared as strings against OrderSimple.Status, so renumbering them
    /// would change how orders are classified.
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// 已报入
        /// </summary>
        Submitted = 1,
        /// <summary>
        /// 排队中
        /// </summary>
        Queued = 2,
        /// <summary>
        /// 部分成交
        /// </summary>
        PartTraded = 3,
        /// <summary>
        /// 全部成交
        /// </summary>
        AllTraded = 4,
        /// <summary>
        /// 部撤
        /// </summary>
        PartCancelled = 5,
        /// <summary>
        /// 全撤
        /// </summary>
        AllCancelled = 6,
        /// <summary>
        /// 不可见
        /// </summary>
        Failed =7,
    }
}
