namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// Groups start at 1; zero is not a defined group.
    /// </summary>
    public enum StyleGroupType
    {
        /// <summary>
        /// 行情
        /// </summary>
        Mraket=1,

        /// <summary>
        /// 分时/k
        /// </summary>
        Chart=2,

        /// <summary>
        /// 下单
        /// </summary>
        Trade=3,
    }
}
