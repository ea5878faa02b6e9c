namespace BaseLib
{
    /// <summary>
    /// 调整窗口大小
    /// </summary>
    public interface IResetSize
    {
        /// <summary>
        /// 需要调整size
        /// </summary>
        bool NeedResetSize { get; set; }

        /// <summary>
        /// 调整size
        /// </summary>
        void ResetSize();
    }
}
