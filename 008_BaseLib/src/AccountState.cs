namespace BaseLib
{
    /// <summary>
    /// 用户状态定义
    /// </summary>
    public enum AccountState
    {
        /// <summary>
        /// 未登陆
        /// </summary>
        UnLogin,

        /// <summary>
        /// 登陆中
        /// </summary>
        Logining,

        /// <summary>
        /// 掉线
        /// </summary>
        Disconnection,

        /// <summary>
        /// 超时未操作
        /// </summary>
        Timeout,

        /// <summary>
        /// 加载数据
        /// </summary>
        LoadingData,

        /// <summary>
        /// 登录错误
        /// </summary>
        LoginError,

        /// <summary>
        /// 已登陆 
        /// </summary>
        Login,
    }
}
