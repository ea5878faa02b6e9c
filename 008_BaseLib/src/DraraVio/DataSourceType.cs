namespace BaseLib.DraraVio
{
    /// <summary>
    /// 数据来源类型
    /// </summary>
    public enum DataSourceType
    {

        /// <summary>
        /// NONE (0) is what an unset field holds and means no source. The later members number on
        /// from 1 in order, so inserting one shifts every value after it.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 委托
        /// </summary>
        Weituo,

        /// <summary>
        /// 挂单
        /// </summary>
        Guadan,

        /// <summary>
        /// 成交
        /// </summary>
        Filled,

        /// <summary>
        /// 持仓
        /// </summary>
        Hold,

        /// <summary>
        /// 账户
        /// </summary>
        Account,

        /// <summary>
        /// 外盘期货明细
        /// </summary>
        FUTURE_DETAIL,

        /// <summary>
        /// 外盘期货条齐
        /// </summary>
        FUTURE_TIAOQI,

        /// <summary>
        /// 内盘期货明细
        /// </summary>
        FUTURE_CN_DETAIL,

        /// <summary>
        /// 止损止盈
        /// </summary>
        FUTURE_STOPLOSS,

        /// <summary>
        /// 策略条件单
        /// </summary>
        Condition,

        /// <summary>
        /// 期权
        /// </summary>
        FUTURE_OPTION
    }
}
