namespace BaseLib
{
    /// <summary>
    /// 样式刷新
    /// </summary>
    public interface IRefreshStyle
    {
        /// <summary>
        /// 自定义样式
        /// </summary>
        bool UseCustomerStyle { get; set; }

        /// <summary>
        /// 刷新样式样式
        /// </summary>
        void RefreshStyle(bool isTradeForm = false);
    }
}
