namespace BaseLib
{
    /// <summary>
    /// 布局类型 0 行情 1 传统 2 一价  3 简易4 现代
    /// </summary>
    public enum LayoutType 
    {
        /// <summary>
        /// 行情布局
        /// </summary>
        Market = 0,

        /// <summary>
        /// 传统布局
        /// </summary>
        Classic = 1,

        /// <summary>
        /// 一价布局
        /// </summary>
        ClickPrice = 2,

        /// <summary>
        /// 简易
        /// </summary>
        Easy = 3,
        /// <summary>
        /// 现代布局
        /// </summary>
        Modern = 4
    }
}
