namespace BaseLib
{
    /// <summary>
    /// 策略触发底层动作
    /// </summary>
    public enum StrategyTriggerAction
    {
        /// <summary>
        /// 不执行
        /// </summary>
        None = 0,

        /// <summary>
        /// 下单
        /// </summary>
        DoOrder = 1,

        /// <summary>
        /// 改单
        /// </summary>
        Modify = 2,

        /// <summary>
        /// 撤单
        /// </summary>
        Cancel = 3,

        /// <summary>
        /// 其他
        /// </summary>
        Other = 4,
    }
}
