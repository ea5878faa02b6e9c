namespace BaseLib
{
    /// <summary>
    /// 全局窗体编号（FormInterface.GetFromKey）
    /// </summary>
    public static class GlobalFormIDDefine
    {
        /// <summary>
        /// 系统异常信息窗体
        /// </summary>
        public const int SystemAbnormalMessageForm = 1099;
    }
}
