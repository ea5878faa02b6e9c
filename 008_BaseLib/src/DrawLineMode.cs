namespace BaseLib
{
    /// <summary>
    /// 画线模式
    /// </summary>
    public enum DrawLineMode
    {
        /// <summary>
        /// 删除
        /// </summary>
        Remove = -1,

        /// <summary>
        /// 无选择
        /// </summary>
        None = 0,

        /// <summary>
        /// 买开仓
        /// </summary>
        Buy = 2,

        /// <summary>
        /// 卖开仓
        /// </summary>
        Sell = 4,

        /// <summary>
        /// 平仓
        /// </summary>
        Close = 8,

        /// <summary>
        /// 对冲
        /// </summary>
        Oppo = 16,
    }
}
