/*
 * Internal enums for stock orders: price type, exchange, side, order status and acceptance state.
 */
namespace StockCNLib
{
    internal enum STKCN_PriceType
    {
        /// <summary>
        /// Each value is a character code, so the stored integer is that character's code point;
        /// '1' is 49.
        /// </summary>
        Limit = '1',
        SH_最优五档余撤 = '5',
        SH_最优五档余挂 = '6',
        SZ_对价最优 = '7',
        SZ_挂盘价最优 = '8',
        SZ_即时成交余撤 = '9',
        SZ_最优五档余撤 = 'A',
        SZ_全部成交或撤 = 'B',
    }

    internal enum STKCN_Exchange
    {
        SH=1,
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        SZ,
    }

    //买卖方向
    internal enum STKCN_BuySale
    {
        Buy=1,
        Sell=2,
    }

    internal enum STKCN_OrderStatus
    {
        /// <summary>
        /// Later members count up from 1, so Failed is 7.
        /// </summary>
        Submitted = 1,
        Queued,  //已排队
        PartTraded,
        AllTraded,
        PartCancelled,
        AllCancelled,
        Failed,  //已废单
    }

    internal enum STKCN_AcceptType
    {
        /// <summary>
        /// Starts at 0, so NotAccept is the default value.
        /// </summary>
        NotAccept,
        Accepted,
        Refused,  //已拒绝
        Cancelled, //已撤单
    }
}
