using CommonClassLib;
using System.Collections.Generic;

namespace BaseLib.Bean
{
    /// <summary>
    /// Holds one contract's orders, fills and positions. Futures holdings and stock holdings have
    /// separate lists, and type stays -1 (other) until it is set.
    /// </summary>
    public class ContractTradeDataInfo
    {
        /// <summary>
        /// 交易所代码 01沪 02深
        /// </summary>
	    public string exchangeNo = "";

        /// <summary>
        /// 合约代码
        /// </summary>
        public string contractNo = "";

        /// <summary>
        /// 期货 0 股票 1 其他 -1
        /// </summary>
        public int type = -1;

/// <summary>
/// 委托单列表
/// </summary>
public List<OrderResponseInfo> listOrder = new List<OrderResponseInfo>();

        /// <summary>
        /// 成交单列表
        /// </summary>
        public List<FilledResponseInfo> listFill = new List<FilledResponseInfo>();


/// <summary>
/// 持有期货单列表
/// </summary>
public List<HoldDetailResponseInfo> listHoldFuture = new List<HoldDetailResponseInfo>();


/// <summary>
/// 持有股票单列表
/// </summary>
public List<HoldResponseInfoStock> listHoldStock = new List<HoldResponseInfoStock>();




    }
}
