namespace BaseLib
{
    /// <summary>
    /// 涨跌颜色设置
    /// </summary>
    public enum UpDownColorMode
    {
        /// <summary>
        /// 红涨绿跌
        /// </summary>
        RedUp_GreenDown = 1,

        /// <summary>
        /// 绿涨红跌
        /// </summary>
        GreenUp_RedDown = 2
    }
}
