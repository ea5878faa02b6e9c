namespace BaseLib
{
    /// <summary>
    /// 一键挂单划价类型
    /// </summary>
    public enum ClickOrderRangeType
    {
        /// <summary>
        /// 正常下单
        /// </summary>
        Noraml = 1,

        /// <summary>
        /// 开启跟随对手价止损
        /// </summary>
        Stop = 2,
    }
}
