namespace IxviVel.ParameterSetting
{
    /// <summary>
    /// 保存接口
    /// </summary>
    interface ISave
    {
        /// <summary>
        /// 参数保存检查
        /// </summary>
        /// <returns></returns>
        bool Check();
        /// <summary>
        /// 保存参数
        /// </summary>
        void Save();
    }
}
