namespace BaseLib
{
    /// <summary>
    /// 获取前台登入请求进度
    /// </summary>
    public enum LoginProgress
    {
        /// <summary>
        /// 空白
        /// </summary>
        None=0,
        /// <summary>
        /// （1）请求登入
        /// </summary>
        RequestLogin,
        /// <summary>
        /// （2）请求认证
        /// </summary>
        RequesValidate,
        /// <summary>
        /// （3）请求账户
        /// </summary>
        RequestAccount,
        /// <summary>
        /// （4）挂单查询
        /// </summary>
        RequestOrder,
        /// <summary>
        /// （5）成交查询
        /// </summary>
        RequestFilled,
        /// <summary>
        /// （6）持仓查询
        /// </summary>
        RequestHoldDetail,
        /// <summary>
        /// （7）盈损查询
        /// </summary>
        RequestYingSunSet,
        /// <summary>
        /// （8）止损止盈查询
        /// </summary>
        RequestConditionSet,
        /// <summary>
        /// （9）账户确认单查询
        /// </summary>
        RequestQuerySettlementInfoConfirm,
        /// <summary>
        /// （10）账户结算单查询
        /// </summary>
        RequestSettlement,
        /// <summary>
        /// （11）账户确认状态查询
        /// </summary>
        RequestSettlementConfirm,
        /// <summary>
        /// （12）合约查询
        /// </summary>
        RequestContract, 
    }
}
