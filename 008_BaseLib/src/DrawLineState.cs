namespace BaseLib
{
    /// <summary>
    /// 画线状态
    /// </summary>
    public enum DrawLineState
    {
        /// <summary>
        /// 无状态
        /// </summary>
        None = 0,

        /// <summary>
        /// 新建
        /// </summary>
        Create = 2,

        /// <summary>
        /// 修改
        /// </summary>
        Modify = 4
    }
}
