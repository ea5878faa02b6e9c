namespace BaseLib
{
    /// <summary>
    /// 交易时间限制类型
    /// </summary>
    public enum ValidDateType
    {
        /// <summary>
        /// 当日有效
        /// </summary>
        Day = 1,

        /// <summary>
        /// 长期有效
        /// </summary>
        GTC,

        /// <summary>
        /// 快速撤单
        /// </summary>
        IOC = 4,
    }
}
