namespace BaseLib
{
    /// <summary>
    /// 撤单方式
    /// </summary>
    public enum CancelOrderOption
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 1,
        /// <summary>
        /// 最早一笔
        /// </summary>
        Earliest = 2,
        /// <summary>
        /// 最后一笔
        /// </summary>
        Last = 3,

    }
}
