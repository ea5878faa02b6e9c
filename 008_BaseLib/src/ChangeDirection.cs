namespace BaseLib
{
    /// <summary>
    /// 加减方向
    /// </summary>
    public enum ChangeDirection
    {
        /// <summary>
        /// 加仓
        /// </summary>
        Add = 1,

        /// <summary>
        /// 减仓
        /// </summary>
        Reduce = 2,
    }
}
