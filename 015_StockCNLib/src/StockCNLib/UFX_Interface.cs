using System;


namespace StockCNLib
{
    /// <summary>
    /// 字段类型
    /// </summary>
    internal enum UFX_FieldType:sbyte
    {
        /// <summary>
        /// The underlying type is sbyte, so each value stores one ASCII letter code.
        /// </summary>
        String = (sbyte)'S',
        Interger = (sbyte)'I',
        Float = (sbyte)'F'
    }

    /// <summary>
    /// 外围市场代码
    /// </summary>
    internal enum UFX_Market
    {
        SSE = 1, /*上交所*/
        SZSE = 2, /*深交所*/
        NEEQ = 10 /*股转*/
    }

    /// <summary>
    /// 委托状态
    /// </summary>
    internal enum UFX_OrderStatus
    {
        /// <summary>
        /// Codes are chars and case-sensitive: 'a' (WaitToCancel) and 'A' (NotCancel) are different
        /// states.
        /// </summary>
        NotSubmit = '1', /*未报*/
        WaitToSubmit = '2', /*待报*/
        Submiting = '3', /*报送中*/
        Submitted = '4', /*已报*/
        Failed = '5', /*废单*/
        PartTraded = '6', /*部成*/
        AllTraded = '7', /*全成*/
        PartCancelled = '8', /*部撤*/
        AllCancelled = '9', /*已撤*/
        WaitToCancel = 'a', /*待撤*/
        NotApprove = 'b', /*未审批*/
        Disapproval = 'c', /*审批未通过*/
        CancelBeforeApprove = 'd', /*审批前撤销*/
        NotCancel = 'A',  /*未撤*/
        /// <summary>
        /// WaitToCancel2 and AllCancelled2 use upper-case letters, so they sit apart from
        /// WaitToCancel 'a' and AllCancelled '9'.
        /// </summary>
        WaitToCancel2 = 'B', /*等待撤消　 非交易时间的不必要状态 ，只在FOUNDA环境中使用*/
        Canceling = 'C', /*正在撤消*/
        ConfirmForCancel = 'D', /*交易所已经确认　FOUNDA不存在 OTE可用在非交易日时*/
        CancelFailed = 'E', /*交易所已经取消失败 FOUNDA不存在 OTE可用在非交易日时*/
        AllCancelled2 = 'F', /*完全被撤消*/
    }

    //价格模式
    internal enum UFX_PriceType
    {
        /// <summary>
        /// Limit is '0' here but '1' in STKCN_PriceType, so values must be mapped, never cast
        /// across.
        /// </summary>
        Limit = '0',
        SSE_五档即成剩撤 = 'a',/* a-上证最优五档即时成交剩余撤销市价申报*/
        SSE_五档即成剩转 = 'b',/* b-上证最优五档即时成交剩余转限价市价申报*/
        SZSE_五档即成剩撤 = 'A', /* A-深证最优五档即时成交剩余撤销市价申报 */
        SZSE_即成剩撤 = 'C', /* C-深证即时成交剩余撤销市价申报 */
        SZSE_对手方最优 = 'D', /* D-深证对方最优价格市价申报 */
        SZSE_本方最优 = 'E', /* E-深证本方最优价格市价申报*/
        SZSE_全额成或撤_FOK市价 = 'F', /* F-深证全额成交或撤销市价申报*/
        NEEQ_定价申报 = 'k', /* k-股转市价申报-定价申报 */
        NEEQ_协议转让成交确认申报 = 'l', /* l-股转市价申报-协议转让成交确认申报*/
        NEEQ_协议转让互报成交确认申报 = 'm',   /* m-股转市价申报-协议转让互报成交确认申报 */
    }

    /// <summary>
    /// 买卖类别
    /// </summary>
    internal enum UFX_Direction
    {
        /// <summary>
        /// Buy and Sell match STKCN_BuySale numerically; codes 3 to 6 have no STKCN counterpart.
        /// </summary>
        Buy = 1,
        Sell = 2,
        BuyBond = 3,   //债券买入
        SellBond = 4,  //债券卖出
        BuyRepo = 5,    //买券
        SellRepo = 6,  //卖券
    }

    /// <summary>
    /// 发送选项(同步异步)
    /// </summary>
    internal enum UFX_SendOption
    {
        /// <summary>
        /// Sync is 0, the default value of this enum.
        /// </summary>
        Sync = 0,    // 发送同步
        Async,       // 发送异步
    }
}
