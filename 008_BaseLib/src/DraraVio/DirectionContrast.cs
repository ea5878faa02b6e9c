namespace BaseLib.DraraVio
{
    /// <summary>
    /// 方向对比
    /// </summary>
    public enum DirectionContrast
    {
        /// <summary>
        /// None (0) means unset; Both equals Same | Opposite (1 | 2 = 3).
        /// </summary>
        None = 0,
        /// <summary>
        /// 方向相同
        /// </summary>
        Same = 1,

        /// <summary>
        /// 方向相反
        /// </summary>
        Opposite = 2,

        /// <summary>
        /// 都可
        /// </summary>
        Both = 3
    }
}
